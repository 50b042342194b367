/*
 * Reads and writes eti_user_data_entry, the per-dataset item values, through a SQLite connection
 * that the caller supplies and opens. The query methods map rows into Model objects whose
 * UserDataset and FormItem parts carry only their ids. GetDataEntryByFormName instead joins the
 * form definition and form item tables to get cell positions. InsertItemValue resolves a form cell
 * to an item id and hands off to InsertDataEntryByAccess, which calls checkDataByAccess to choose
 * between update and insert. Errors are written to the console and returned as null, false or -1
 * rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Data.SqlClient;
using Model;

namespace DAL
{
    public class UserDataEntryDAL
    {
        /// <summary>
        /// 查询数据录入表
        /// </summary>
        /// <returns></returns>
        public List<UserDataEntry> QueryDataEntry(SQLiteConnection con)
        {
            //定义查询sql
            string querySql = "select * from eti_user_data_entry";
            try
            {
                //执行查询语句，创建datareader对象
                SQLiteCommand cmd = new SQLiteCommand(querySql, con);
                // A null or non-numeric id column makes int.Parse throw. The exception is caught
                // below, so one bad row turns the whole result into null rather than a shorter
                // list.
                SQLiteDataReader reader = cmd.ExecuteReader();
                List<UserDataEntry> entryList = new List<UserDataEntry>();
                //循环读取
                while (reader.Read())
                {
                    UserDataEntry entryObj = new UserDataEntry();
                    // The dataset and item are stubs that hold only their ids.
                    UserDataset dataset = new UserDataset();
                    FormItem item = new FormItem();
                    dataset.DatasetId = int.Parse(reader["dataset_id"].ToString());
                    item.ItemId = int.Parse(reader["item_id"].ToString());
                    entryObj.EntryId = int.Parse(reader["entry_id"].ToString());
                    entryObj.Dataset = dataset;
                    entryObj.Item = item;
                    entryObj.ItemValue = reader["item_value"].ToString();
                    entryObj.RetrieveType = int.Parse(reader["retrieve_type"].ToString());
                    entryList.Add(entryObj);
              }
                return entryList;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // An empty table gives an empty list, while a failure gives null.
                return null;
            }
        }

        /// <summary>
        /// 根据itemid查询项目填报的值
        /// </summary>
        /// <param name="con"></param>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public UserDataEntry GetDataEntryByItemId(SQLiteConnection con,int itemId)
        {
            //定义查询sql
            string querySql = "select * from eti_user_data_entry where item_id=@itemId";
            try
            {
                //执行查询语句，创建datareader对象
                SQLiteCommand cmd = new SQLiteCommand(querySql, con);
                cmd.Parameters.Add(new SQLiteParameter("@itemId", itemId));
                SQLiteDataReader reader = cmd.ExecuteReader();
                // One object is reused for every row, so if several entries share the item id, the
                // last row read wins. With no match, the object is returned with none of its
                // fields assigned.
                UserDataEntry entryObj = new UserDataEntry();
                //循环读取
                while (reader.Read())
                {
                    UserDataset dataset = new UserDataset();
                    FormItem item = new FormItem();
                    // The item id is taken from the argument, because the where clause makes it
                    // equal to the row's value.
                    item.ItemId = itemId;
                    dataset.DatasetId = int.Parse(reader["dataset_id"].ToString());
                    entryObj.EntryId = int.Parse(reader["entry_id"].ToString());
                    entryObj.Dataset = dataset;
                    entryObj.Item = item;
                    entryObj.ItemValue = reader["item_value"].ToString();
                    entryObj.RetrieveType = int.Parse(reader["retrieve_type"].ToString());
                }
                return entryObj;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 根据表名称查询数据录入表
        /// </summary>
        /// <returns></returns>
        public List<ExcelCellInfo> GetDataEntryByFormName(SQLiteConnection con, string formName,int dataSetId)
        {
            //定义查询sql
            string querySql = "select d.form_name,i.item_id,i.value_form_col,i.value_form_row,i.item_data_type,e.item_value from eti_user_data_entry e,eti_form_def d,eti_form_item i where i.form_id=d.form_id and e.item_id=i.item_id and d.form_name=@formName and e.dataset_id=@dataSetId and i.value_flag=1";
            try
            {
                //执行查询语句，创建datareader对象
                SQLiteCommand cmd = new SQLiteCommand(querySql, con);
                // The query joins entry, form definition and form item on form_id and item_id. It
                // keeps only items with value_flag=1 and filters by form name and dataset, so each
                // row gives one value with its column and row position in the form.
                cmd.Parameters.Add(new SQLiteParameter("@formName", formName));
                cmd.Parameters.Add(new SQLiteParameter("@dataSetId", dataSetId));
                SQLiteDataReader reader = cmd.ExecuteReader();
                List<ExcelCellInfo> entryList = new List<ExcelCellInfo>();
                //循环读取
                while (reader.Read())
                {
                    ExcelCellInfo entryObj = new ExcelCellInfo();
                    entryObj.TableName = reader["form_name"].ToString();
                    entryObj.ItemId = int.Parse(reader["item_id"].ToString());
                    entryObj.ValueCol = int.Parse(reader["value_form_col"].ToString());
                    entryObj.ValueRow = int.Parse(reader["value_form_row"].ToString());
                    entryObj.CellValue = reader["item_value"].ToString();
                    entryObj.ItemDataType = reader["item_data_type"].ToString();
                    entryList.Add(entryObj);
                }
                return entryList;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 录入数据
        /// </summary>
        /// <param name="con"></param>
        /// <param name="entry"></param>
        public void InsertDataEntry(SQLiteConnection con, UserDataEntry entry)
        {
            //定义查询sql
            string querySql = "insert into eti_user_data_entry(dataset_id,item_id,item_value,retrieve_type) values(@datasetId,@itemId,@itemValue,@retriverType)";
            try
            {
                //执行查询语句，创建datareader对象
                SQLiteCommand cmd = new SQLiteCommand(querySql, con);
                //将参数信息添加到对象中
                cmd.Parameters.Add(new SQLiteParameter("@datasetId", entry.Dataset.DatasetId));
                // entry.Dataset and entry.Item are dereferenced while the parameters are built. If
                // either is null, the exception is caught and nothing is inserted.
                cmd.Parameters.Add(new SQLiteParameter("@itemId", entry.Item.ItemId));
                cmd.Parameters.Add(new SQLiteParameter("@itemValue", entry.ItemValue));
                cmd.Parameters.Add(new SQLiteParameter("@retriverType", entry.RetrieveType));
                // entry_id is not supplied. The void return and console-only error reporting give
                // the caller no result to check, whereas InsertDataEntryByAccess returns the
                // affected count.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// Stores content for the cell at (valueCol, valueRow) of the form with formCode, in the
        /// given dataset. It looks up the form item by form code and position, then saves through
        /// InsertDataEntryByAccess with retrieve type 3, so a second call for the same cell updates
        /// the value rather than adding a row. It returns the rows affected, 0 when no item sits at
        /// that position, or -1 on error.
        /// </summary>
        public int InsertItemValue(SQLiteConnection con,string formCode,int valueCol,int valueRow,string content,int datasetId)
        {
            //定义查询sql
            string querySql = @"select t.* from eti_form_item t,eti_form_def d where d.form_id=t.form_id and d.form_code=@formCode and t.value_form_col=@valueCol and t.value_form_row=@valueRow";
            try
            {
                //执行查询语句，创建datareader对象
                SQLiteCommand cmd = new SQLiteCommand(querySql, con);
                //将参数信息添加到对象中
                cmd.Parameters.Add(new SQLiteParameter("@formCode", formCode));
                cmd.Parameters.Add(new SQLiteParameter("@valueCol", valueCol));
                cmd.Parameters.Add(new SQLiteParameter("@valueRow", valueRow));
                SQLiteDataReader reader = cmd.ExecuteReader();
                // The Dataset check after the loop relies on this object having no Dataset until a
                // matching row is read.
                UserDataEntry entryObj = new UserDataEntry();
                //循环读取
                while (reader.Read())
                {
                    UserDataset dataset = new UserDataset();
                    FormItem item = new FormItem();
                    dataset.DatasetId = datasetId;
                    // If several items share the position, the last one read is the one saved.
                    item.ItemId = int.Parse(reader["item_id"].ToString());
                    entryObj.Dataset = dataset;
                    entryObj.Item = item;
                    entryObj.ItemValue = content;
                    // checkDataByAccess matches on retrieve type, so entries with another retrieve
                    // type for the same item are left untouched.
                    entryObj.RetrieveType = 3;
                }
                if (entryObj.Dataset != null)
                {
                    return InsertDataEntryByAccess(con, entryObj);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 录入数据,使用access方式
        /// </summary>
        /// <param name="con"></param>
        /// <param name="entry"></param>
        public int InsertDataEntryByAccess(SQLiteConnection con, UserDataEntry entry)
        {
            //定义查询sql
            string querySql = @"insert into eti_user_data_entry(dataset_id,item_id,item_value,retrieve_type) values(@datasetId,@itemId,@itemValue,@retriverType)";
            // A row with the same dataset, item and retrieve type is updated in place, so repeated
            // saves do not add rows; otherwise a new row is inserted. checkDataByAccess also
            // returns false on its own errors, which sends those cases to the insert path.
            if (checkDataByAccess(con, entry))
            {
                querySql = @"update eti_user_data_entry set item_value=@itemValue where dataset_id=@datasetId and item_id=@itemId and retrieve_type=@retriverType";
            }
            try
            {
                //执行查询语句，创建datareader对象
                SQLiteCommand cmd = new SQLiteCommand(querySql, con);
                //将参数信息添加到对象中
                cmd.Parameters.Add(new SQLiteParameter("@datasetId", entry.Dataset.DatasetId));
                cmd.Parameters.Add(new SQLiteParameter("@itemId", entry.Item.ItemId));
                cmd.Parameters.Add(new SQLiteParameter("@itemValue", entry.ItemValue));
                cmd.Parameters.Add(new SQLiteParameter("@retriverType", entry.RetrieveType));
                // Returns the affected row count, which is 1 for an insert or the number of
                // matching rows for an update, and -1 on exception.
                return  cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 检查entry是否存在
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        public bool checkDataByAccess(SQLiteConnection con,UserDataEntry entry)
        {
            bool isDataBaseExit = false;
            //定义查询sql
            string querySql = @"select  * from eti_user_data_entry where dataset_id=@datasetId and item_id=@itemId and retrieve_type=@retriverType";
            try
            {
                //执行查询语句，创建datareader对象
                SQLiteCommand cmd = new SQLiteCommand(querySql, con);
                //将参数信息添加到对象中
                cmd.Parameters.Add(new SQLiteParameter("@datasetId", entry.Dataset.DatasetId));
                cmd.Parameters.Add(new SQLiteParameter("@itemId", entry.Item.ItemId));
                cmd.Parameters.Add(new SQLiteParameter("@retriverType", entry.RetrieveType));
                SQLiteDataReader reader = cmd.ExecuteReader();
                // The loop only records that at least one row came back, so any number of matches
                // gives true. An exception leaves the result false.
                while (reader.Read())
                {
                    isDataBaseExit = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return isDataBaseExit;
        }
    }
}
