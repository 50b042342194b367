/*
 * Looks up a form's value items by form name and gives each item's id and its 1-based row and
 * column on the sheet; ExcelToSqlite uses these positions to read cells.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Model;

namespace DAL
{
    /// <summary>
    /// 表单栏目（eti_form_item）
    /// </summary>
    public class FormItemDAL
    {
        /// <summary>
        /// 按表名（sheet名）取有值的栏目及其Excel位置
        /// </summary>
        public List<FormItem> GetItemByFormName(SQLiteConnection con, string formName)
        {
            // Only items with value_flag 1 are returned. There is no ORDER BY, so the order is
            // whatever SQLite yields.
            string sql = "select i.item_id,i.value_form_row,i.value_form_col from eti_form_item i,eti_form_def d where i.form_id=d.form_id and d.form_name=@formName and i.value_flag=1";
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(sql, con);
                cmd.Parameters.Add(new SQLiteParameter("@formName", formName));
                SQLiteDataReader dr = cmd.ExecuteReader();
                List<FormItem> list = new List<FormItem>();
                while (dr.Read())
                {
                    FormItem item = new FormItem();
                    // Each field goes through ToString and int.Parse, so a non-numeric value
                    // throws and lands in the catch.
                    item.ItemId = int.Parse(dr["item_id"].ToString());
                    item.ValueFormRow = int.Parse(dr["value_form_row"].ToString());
                    item.ValueFormCol = int.Parse(dr["value_form_col"].ToString());
                    list.Add(item);
                }
                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Failure returns null rather than an empty list.
                return null;
            }
        }
    }
}
