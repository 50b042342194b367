/*
 * Fills the head section of an export XML file in place. SqlUtil.GetColumn with section 1 gives
 * the element names, and the dataset supplies nsrsbh, nsrmc and ssnd. The matching children of the
 * node found by ElementsUtil are set, then the file is saved over xmlPath.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Xml.Linq;
using Model;

namespace DAL
{
    /// <summary>
    /// 填写XML的head部分：栏目取自code对应的第1部分，值取自数据包（纳税人识别号、名称、所属年度）
    /// </summary>
    public class HeadDAL
    {
        public bool InsertXml(string code, SqlUtil sqlUtil, int datasetId, SQLiteConnection con, string xmlPath)
        {
            try
            {
                // If no mapping row exists for the code, Rows[0] below throws and the method
                // returns false.
                DataTable map = sqlUtil.GetColumn(con, 1, code).Tables[0];
                // If no dataset has this id, values stays empty and nothing is changed, but the
                // file is still saved and true is returned.
                UserDataset dataset = new UserDatasetDAL().QueryDataset(con).Find(d => d.DatasetId == datasetId);
                Dictionary<string, string> values = dataset == null ? new Dictionary<string, string>() : new Dictionary<string, string>
                    { { "nsrsbh", dataset.TaxNumber }, { "nsrmc", dataset.TaxpayerName }, { "ssnd", dataset.FiscalYear.ToString() } };
                XDocument xDoc = XDocument.Load(xmlPath);
                XElement head = new ElementsUtil().GetElement(xDoc, code);
                // A name in the column list outside the three keys makes values[column] throw,
                // which ends in the catch and returns false.
                foreach (string column in map.Rows[0][1].ToString().Split(','))
                {
                    // 没有录入值的栏目保持模板原值
                    if (values.Count > 0 && !values[column].Trim().Equals(""))
                        head.Element(column).SetValue(values[column]);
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
