/*
 * Updates the XML element found for formCode. Each bd child whose bdbh names one of the given
 * columns gets that column's value, from the first row of the dataset's first table, written into
 * its sftb child. The file is then saved in place. Returns false when no element is found or when
 * anything throws.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace DAL
{
    /// <summary>
    /// 填写申报表填报表单：每个bd元素按其表单编号bdbh取同名列的值写入sftb（是否填报）
    /// </summary>
    public class TbListDAL
    {
        public bool InsertXml(DataSet dataset, string[] columns, string formCode, string xmlPath)
        {
            try
            {
                XDocument xDoc = XDocument.Load(xmlPath);
                XElement root1 = new ElementsUtil().GetElement(xDoc, formCode);
                if (root1 == null)
                    return false;
                foreach (XElement bd in root1.Elements("bd"))
                {
                    string column = bd.Element("bdbh").Value;
                    if (columns.Contains(column))
                    {
                        string value = dataset.Tables[0].Rows[0][column].ToString().Trim();
                        // A value that is empty or only whitespace is stored as "0", so sftb is
                        // never left blank for a listed column.
                        bd.Element("sftb").SetValue(value.Equals("") ? "0" : value);
                    }
                }
                xDoc.Save(xmlPath);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }
    }
}
