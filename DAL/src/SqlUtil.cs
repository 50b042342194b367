/*
 * Reads the XML export mapping in eti_xml_column_map and shapes stored entry values into tables
 * whose columns are XML element names. GetValues lays out a form's value items in row and column
 * order, wraps after every n columns, and trims trailing empty rows. GetFormValid reuses that
 * table and appends one row of 1/0 flags keyed by form code. The caller supplies the connection.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace DAL
{
    /// <summary>
    /// 导出XML用：各表单各部分对应的数据类别和XML列名（eti_xml_column_map），及该部分的录入值
    /// </summary>
    public class SqlUtil
    {
        /// <summary>
        /// 第order部分：列0为数据类别名，列1为逗号分隔的XML列名
        /// </summary>
        public DataSet GetColumn(SQLiteConnection con, int order, string formCode)
        {
            // Returns every row for the form and section; the table is empty if none match.
            SQLiteCommand cmd = new SQLiteCommand("select corres_cat_name,column_list from eti_xml_column_map where form_code=@formCode and section_order=@order", con);
            cmd.Parameters.Add(new SQLiteParameter("@formCode", formCode));
            cmd.Parameters.Add(new SQLiteParameter("@order", order));
            DataSet ds = new DataSet();
            new SQLiteDataAdapter(cmd).Fill(ds);
            return ds;
        }

        /// <summary>
        /// 数据类别的录入值：表单有值栏目按行、列顺序依次填入各XML列，列满换下一行；
        /// 只取该类别的行次范围，末尾没有录入值的行不返回
        /// </summary>
        public DataSet GetValues(SQLiteConnection con, int datasetId, string catName)
        {
            DataSet ds = new DataSet();
            DataTable dt = ds.Tables.Add();
            // Missing row_from and row_to values default to 1 and 9999.
            SQLiteCommand cmd = new SQLiteCommand("select form_code,column_list,ifnull(row_from,1),ifnull(row_to,9999) from eti_xml_column_map where corres_cat_name=@catName", con);
            cmd.Parameters.Add(new SQLiteParameter("@catName", catName));
            string formCode = null;
            long rowFrom = 0, rowTo = 0;
            using (SQLiteDataReader dr = cmd.ExecuteReader())
            {
                // Only the first mapping row for the category is used. If there is none, formCode
                // stays null, the second query's d.form_code=@formCode matches nothing, and an
                // empty table is returned.
                if (dr.Read())
                {
                    formCode = dr.GetString(0);
                    foreach (string column in dr.GetString(1).Split(','))
                        dt.Columns.Add(column);
                    rowFrom = dr.GetInt64(2);
                    rowTo = dr.GetInt64(3);
                }
            }
            // For each value item, the subquery picks this dataset's value with the smallest
            // retrieve_type. Items without a value give NULL but still take a slot.
            cmd = new SQLiteCommand("select i.value_form_row,(select e.item_value from eti_user_data_entry e where e.item_id=i.item_id and e.dataset_id=@datasetId order by e.retrieve_type limit 1) from eti_form_item i,eti_form_def d where i.form_id=d.form_id and d.form_code=@formCode and i.value_flag=1 order by i.value_form_row,i.value_form_col", con);
            cmd.Parameters.Add(new SQLiteParameter("@datasetId", datasetId));
            cmd.Parameters.Add(new SQLiteParameter("@formCode", formCode));
            int n = dt.Columns.Count, k = 0, filled = 0;
            long line = 0, lastRow = -1;
            using (SQLiteDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    // 行次：表单中第几个有值的行
                    if (dr.GetInt64(0) != lastRow)
                    {
                        line++;
                        lastRow = dr.GetInt64(0);
                    }
                    // Items outside rowFrom..rowTo are skipped without advancing k.
                    if (line < rowFrom || line > rowTo)
                        continue;
                    // k counts kept items, and a new output row starts every n items. Filling
                    // therefore follows the item count, not form rows: a form row with fewer than
                    // n items shares an output row with the next one.
                    if (k % n == 0)
                        dt.Rows.Add(dt.NewRow());
                    if (!dr.IsDBNull(1))
                    {
                        dt.Rows[k / n][k % n] = dr.GetValue(1);
                        // filled is one past the last output row holding a value. Example: with n
                        // 3 and kept items a, b, c, d, a to c go into row 0 and d goes into row 1,
                        // column 0.
                        filled = k / n + 1;
                    }
                    k++;
                }
            }
            // Removes trailing rows that contain only NULLs; for example, if d above is NULL,
            // filled stays 1 and row 1 is removed.
            while (dt.Rows.Count > filled)
                dt.Rows.RemoveAt(filled);
            return ds;
        }

        /// <summary>
        /// 申报表填报表单：各列（表单编号）在eti_user_form_valid中有效或已保存的为1，忽略或不适用的为0
        /// </summary>
        public DataSet GetFormValid(SQLiteConnection con, int datasetId, string catName)
        {
            // Starts from the category's value table and appends one extra row for the flags.
            DataSet ds = GetValues(con, datasetId, catName);
            DataRow row = ds.Tables[0].Rows.Add();
            // form_valid in (1,2) evaluates to 1 or 0 in SQLite.
            SQLiteCommand cmd = new SQLiteCommand("select d.form_code,v.form_valid in (1,2) from eti_form_def d,eti_user_form_valid v where v.form_id=d.form_id and v.dataset_id=@datasetId", con);
            cmd.Parameters.Add(new SQLiteParameter("@datasetId", datasetId));
            // Only form codes that are columns of the table are set; forms with no
            // eti_user_form_valid record for the dataset stay DBNull.
            using (SQLiteDataReader dr = cmd.ExecuteReader())
                while (dr.Read())
                    if (ds.Tables[0].Columns.Contains(dr.GetString(0)))
                        row[dr.GetString(0)] = dr.GetInt64(1);
            return ds;
        }
    }
}
