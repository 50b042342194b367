/*
 * Loads every row of eti_kmdy_corres in id order and turns each row into an ExcelDataTable.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Model;

namespace DAL
{
    /// <summary>
    /// 科目与申报表单元格的对应关系（eti_kmdy_corres）。
    /// </summary>
    public class ExcelDatatable
    {
        /// <summary>
        /// 按id顺序读出全部对应关系；前13列按位置交给ExcelDataTable.initData。
        /// </summary>
        public List<ExcelDataTable> GetCorresData(SQLiteConnection con)
        {
            // The column order must stay as listed because initData reads by position. "desc" is
            // quoted because desc is an SQL keyword.
            string querySql = @"select ybzkmbm,xbzkmbm,bzkmmc,qj,jdfx,jc,sfkmbm,sfkmmc,sbbhmc,hc,lc,real_xy,""desc"",id from eti_kmdy_corres order by id";
            DataTable dt = new DataTable();
            new SQLiteDataAdapter(new SQLiteCommand(querySql, con)).Fill(dt);
            List<ExcelDataTable> list = new List<ExcelDataTable>();
            foreach (DataRow row in dt.Rows)
            {
                ExcelDataTable item = ExcelDataTable.initData(row);
                // id is set here from the last column, separately from initData.
                item.Id = int.Parse(row["id"].ToString());
                list.Add(item);
            }
            return list;
        }
    }
}
