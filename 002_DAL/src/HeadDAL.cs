using System;
using System.Data;
using System.Data.SQLite;
using System.Xml.Linq;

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
                DataTable map = sqlUtil.GetColumn(con, 1, code).Tables[0];
                SQLiteCommand cmd = new SQLiteCommand("select tax_number nsrsbh,taxpayer_name nsrmc,fiscal_year ssnd from eti_user_dataset where dataset_id=@datasetId", con);
                cmd.Parameters.Add(new SQLiteParameter("@datasetId", datasetId));
                DataTable values = new DataTable();
                new SQLiteDataAdapter(cmd).Fill(values);
                XDocument xDoc = XDocument.Load(xmlPath);
                XElement head = new ElementsUtil().GetElement(xDoc, code);
                foreach (string column in map.Rows[0][1].ToString().Split(','))
                {
                    // 没有录入值的栏目保持模板原值
                    if (values.Rows.Count > 0 && !values.Rows[0][column].ToString().Trim().Equals(""))
                        head.Element(column).SetValue(values.Rows[0][column]);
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
