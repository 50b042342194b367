/*
 * Reads and writes rows of the eti_form_def table over a caller-supplied SQLite connection, which
 * no method opens or closes. QueryDef maps every row to a FormDef whose Category holds only the
 * category id, and GetFormCode returns only form codes. Both return null instead of throwing when
 * any step fails, after printing the exception message to the console; InsertDef writes one row
 * and likewise only prints on failure.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using Model;

namespace DAL
{
    public class FormDefDAL
    {
        /// <summary>
        /// select form defs
        /// </summary>
        public List<FormDef> QueryDef(SQLiteConnection con)
        {
            string sql = "select * from eti_form_def";
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(sql, con);
                SQLiteDataReader dr = cmd.ExecuteReader();
                List<FormDef> list = new List<FormDef>();
                while (dr.Read())
                {
                    FormDef formdef = new FormDef();
                    FormCategory formcate = new FormCategory();
                    
                    // Only the category id is filled in, so the other FormCategory properties keep
                    // their defaults. int.Parse works on the column's text, so a NULL or
                    // non-numeric value throws, and the whole call returns null rather than a
                    // partial list.
                    formcate.CatId = int.Parse(dr["cat_id"].ToString());
                    
                    formdef.FormId = int.Parse(dr["form_id"].ToString());
                    formdef.FiscalYear = int.Parse(dr["fiscal_year"].ToString());
                    formdef.FormCode = dr["form_code"].ToString();
                    formdef.FormName = dr["form_name"].ToString();
                    formdef.InternalId = int.Parse(dr["internal_id"].ToString());
                    formdef.FormTitle = dr["form_title"].ToString();
                    formdef.FormComment = dr["form_comment"].ToString();
                    formdef.Category = formcate;
                    list.Add(formdef);
                }
                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }
        
        /// <summary>
        /// select form codes
        /// </summary>
        public List<string> GetFormCode(SQLiteConnection con)
        {
            // The strict bounds keep rows with form_id 2 through 43, so ids 1 and 44 are left out.
            string sql = "select d.form_code from eti_form_def d where d.form_id>1 and d.form_id<44";
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(sql, con);
                SQLiteDataReader dr = cmd.ExecuteReader();
                List<string> list = new List<string>();
                while (dr.Read())
                {
                    // Column 0 is form_code, the only column selected.
                    string code = dr[0].ToString() ;
                    list.Add(code);
                }
                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }

        /// <summary>
        /// insert form def
        /// </summary>
        public void InsertDef(SQLiteConnection con,FormDef def)
        {
            // form_id is not in the column list, so def.FormId is neither written nor set from the
            // new row.
            string sql = "insert into eti_form_def(fiscal_year,form_code,form_name,internal_id,cat_id,form_comment) values(@fiscalYear,@formCode,@formName,@internalId,@catId,@formComment)";
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(sql, con);
                cmd.Parameters.Add(new SQLiteParameter("@fiscalYear",def.FiscalYear));
                cmd.Parameters.Add(new SQLiteParameter("@formCode", def.FormCode));
                cmd.Parameters.Add(new SQLiteParameter("@formName", def.FormName));
                cmd.Parameters.Add(new SQLiteParameter("@internalId", def.InternalId));
                // def.Category must be non-null; otherwise the exception is caught below and
                // nothing is inserted.
                cmd.Parameters.Add(new SQLiteParameter("@catId", def.Category.CatId));
                cmd.Parameters.Add(new SQLiteParameter("@formComment", def.FormComment));
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Failures are only printed, so callers get no sign that the insert did not
                // happen.
                Console.WriteLine(e.Message);
            }
        }
    }
}
