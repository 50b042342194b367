/*
 * Reads and writes rows of the eti_form_instruction table over a caller-supplied SQLite
 * connection. QueryInstruction maps every row to a FormInstruction whose Item carries only the
 * item id, returning null if any row fails to read or parse. InsertInstruction adds one row and
 * only prints the message when it fails.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using Model;

namespace DAL
{
    public class FormInstructionDAL
    {
        /// <summary>
        /// select form instructions
        /// </summary>
        public List<FormInstruction> QueryInstruction(SQLiteConnection con)
        {
            string sql = "select * from eti_form_instruction";
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(sql, con);
                SQLiteDataReader dr = cmd.ExecuteReader();
                List<FormInstruction> list = new List<FormInstruction>();
                while (dr.Read())
                {
                    FormInstruction formins = new FormInstruction();
                    FormItem formitem = new FormItem();
                    
                    // A NULL or non-numeric item_id, instruction_id or province_id makes int.Parse
                    // throw, so the method returns null and drops rows already read.
                    formitem.ItemId = int.Parse(dr["item_id"].ToString()); 
                    formins.InstructionId = int.Parse(dr["instruction_id"].ToString());
                    formins.Item = formitem;
                    formins.InstructionDesc = dr["instruction_desc"].ToString();
                    formins.ProvinceId = int.Parse(dr["province_id"].ToString());
              
                    list.Add(formins);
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
        /// insert instruction
        /// </summary>
        public void InsertInstruction(SQLiteConnection con,FormInstruction ins)
        {
            // instruction_id is not in the column list, so ins.InstructionId is neither written
            // nor updated.
            string sql = "insert into eti_form_instruction(item_id,instruction_desc,province_id) values(@itemId,@desc,@provinceId)";
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(sql, con);
                // ins.Item must be non-null; a null Item throws here and nothing is inserted.
                cmd.Parameters.Add(new SQLiteParameter("@itemId", ins.Item.ItemId));
                cmd.Parameters.Add(new SQLiteParameter("@desc", ins.InstructionDesc));
                cmd.Parameters.Add(new SQLiteParameter("@provinceId", ins.ProvinceId));
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // The exception is swallowed after printing, so the caller cannot tell whether the
                // row was added.
                Console.WriteLine(e.Message);
            }
        }
    }
}
