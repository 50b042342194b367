/*
 * Reads every row of eti_user_data_entry_sup, the supplementary-form entries, into
 * UserDataEntrySup objects through a SQLite connection that the caller supplies. Each entry gets
 * UserDataset, FormItem, SupForm, SupFormColumn and SupFormRow objects that carry only their ids,
 * which place the value at a form, column and row. Anything that throws, including int.Parse on a
 * null or non-numeric id in any row, makes the method return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Data.SqlClient;
using Model;

namespace DAL
{
    public class UserDataEntrySupDAL
    {
        /// <summary>
        /// 查询附表填报数据录入表
        /// </summary>
        /// <returns></returns>
        public List<UserDataEntrySup> QueryEntrySup(SQLiteConnection con)
        {
            //定义查询sql
            string querySql = "select * from eti_user_data_entry_sup";
            try
            {
                //执行查询语句，创建datareader对象
                SQLiteCommand cmd = new SQLiteCommand(querySql, con);
                SQLiteDataReader reader = cmd.ExecuteReader();
                List<UserDataEntrySup> entryList = new List<UserDataEntrySup>();
                //循环读取
                while (reader.Read())
                {
                    UserDataEntrySup entryObj = new UserDataEntrySup();
                    UserDataset dataset = new UserDataset();
                    FormItem item = new FormItem();
                    SupForm form = new SupForm();
                    SupFormColumn column = new SupFormColumn();
                    SupFormRow row = new SupFormRow();
                    dataset.DatasetId = int.Parse(reader["dataset_id"].ToString());
                    item.ItemId = int.Parse(reader["item_id"].ToString());
                    form.FormId = int.Parse(reader["form_id"].ToString());
                    column.ColumnId = int.Parse(reader["column_id"].ToString());
                    row.RowId = int.Parse(reader["row_id"].ToString());
                    entryObj.EntryId = int.Parse(reader["entry_id"].ToString());
                    entryObj.Dataset = dataset;
                    entryObj.Item = item;
                    entryObj.Form = form;
                    entryObj.Column = column;
                    entryObj.Row = row;
                    // This table names its columns entry_value and retrieval_type, unlike
                    // item_value and retrieve_type in eti_user_data_entry.
                    entryObj.EntryValue = reader["entry_value"].ToString();
                    entryObj.RetrievalType = int.Parse(reader["retrieval_type"].ToString());
                    entryList.Add(entryObj);
              }
                return entryList;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // An empty list means the table has no rows, while null means the read failed.
                return null;
            }
        }
    }
}
