/*
 * Copies row 0 of table 0 of a DataSet into an XML file. It loads the file, gets the section for
 * formCode from ElementsUtil.GetElement, and writes each column value into the elements that share
 * the column's name. It then saves over the same path. It returns true after saving, and false
 * when no section is found or any exception occurs.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Data;

namespace DAL
{
    public class A100000DAL
    {
        public bool InsertXml(DataSet dataset, string[] columns, string formCode, string xmlPath)
        {
            try
            {
                XDocument xDoc = XDocument.Load(xmlPath);
                ElementsUtil elementUtil = new ElementsUtil();
                XElement root1 = elementUtil.GetElement(xDoc, formCode);
                if (root1 != null)
                {
                    // Only the descendants of each direct child are scanned, not the children
                    // themselves. A column name that appears in several places sets each of those
                    // elements to the same value.
                    var childNodes = from node in root1.Elements().Descendants() select node;

                    foreach (var item in childNodes)
                    {
                        foreach (string column in columns)
                        {
                            if (item.Name == column)
                            {
                                // A cell of "" or " " is written as 0. Any other value, such as
                                // "12.5", is written as it is.
                                if (dataset.Tables[0].Rows[0][column].ToString().Equals(" ") || dataset.Tables[0].Rows[0][column].ToString().Equals(""))
                                {
                                    item.SetValue(0);
                                }
                                else
                                {
                                    item.SetValue(dataset.Tables[0].Rows[0][column]);
                                }
                            }
                        }

                    }
                    xDoc.Save(xmlPath);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }
    }
}
