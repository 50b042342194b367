/*
 * Lists the form names, which double as sheet names, that belong to one category, by joining
 * eti_form_def to eti_form_category on cat_id.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace DAL
{
    /// <summary>
    /// 报表类别（eti_form_category）
    /// </summary>
    public class FormCategoryDAL
    {
        /// <summary>
        /// 某类别下各表单的表名（sheet名），按form_id排序
        /// </summary>
        public List<string> GetFormName(SQLiteConnection con, string catName)
        {
            // Ordered by form_id, so names come out in the defined form order.
            string sql = "select d.form_name from eti_form_def d,eti_form_category c where d.cat_id=c.cat_id and c.cat_name=@catName order by d.form_id";
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(sql, con);
                // catName is bound as a parameter, not spliced into the SQL.
                cmd.Parameters.Add(new SQLiteParameter("@catName", catName));
                SQLiteDataReader dr = cmd.ExecuteReader();
                List<string> list = new List<string>();
                while (dr.Read())
                {
                    list.Add(dr[0].ToString());
                }
                return list;
            }
            catch (Exception e)
            {
                // Any failure prints the message and returns null instead of an empty list.
                Console.WriteLine(e.Message);
                return null;
            }
        }
    }
}
