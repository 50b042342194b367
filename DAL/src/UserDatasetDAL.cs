/*
 * Lists and adds taxpayer datasets in eti_user_dataset, each holding a fiscal year, tax number,
 * tax id and taxpayer name, through a SQLite connection that the caller supplies. QueryDataset
 * reports errors to the console and returns null. InsertDataset lets exceptions reach its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Data.SqlClient;
using Model;

namespace DAL
{
    public class UserDatasetDAL
    {
        /// <summary>
        /// 查询数据集
        /// </summary>
        /// <returns></returns>
        public List<UserDataset> QueryDataset(SQLiteConnection con)
        {
            //定义查询sql
            string querySql = "select * from eti_user_dataset";
            try
            {
                //执行查询语句，创建datareader对象
                SQLiteCommand cmd = new SQLiteCommand(querySql, con);
                SQLiteDataReader reader = cmd.ExecuteReader();
                List<UserDataset> datasetList = new List<UserDataset>();
                //循环读取
                while (reader.Read())
                {
                    UserDataset dataset = new UserDataset();
                    dataset.DatasetId = int.Parse(reader["dataset_id"].ToString());
                    // fiscal_year must parse as an integer, so a null or text value in any row
                    // makes the whole query return null.
                    dataset.FiscalYear = int.Parse(reader["fiscal_year"].ToString());
                    dataset.TaxNumber = reader["tax_number"].ToString();
                    dataset.TaxId = reader["tax_id"].ToString();
                    dataset.TaxpayerName = reader["taxpayer_name"].ToString();
                    datasetList.Add(dataset);
                }
                // The rows are returned in the order the reader yields them; the query has no
                // ORDER BY.
                return datasetList;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 插入数据集
        /// </summary>
        /// <param name="con"></param>
        /// <param name="data"></param>
        public void InsertDataset(SQLiteConnection con,UserDataset data)
        {
            //定义查询sql
            string querySql = "insert into eti_user_dataset(fiscal_year,tax_number,tax_id,taxpayer_name) values(@fiscalYear,@taxNumber,@taxId,@taxpayerName)";
            //执行查询语句，创建datareader对象
            SQLiteCommand cmd = new SQLiteCommand(querySql, con);
            //将参数信息添加到对象中
            cmd.Parameters.Add(new SQLiteParameter("@fiscalYear", data.FiscalYear));
            cmd.Parameters.Add(new SQLiteParameter("@taxNumber", data.TaxNumber));
            cmd.Parameters.Add(new SQLiteParameter("@taxId", data.TaxId));
            cmd.Parameters.Add(new SQLiteParameter("@taxpayerName", data.TaxpayerName));
            // dataset_id is not supplied. Unlike the other writers, this call has no try/catch, so
            // a constraint or connection error propagates to the caller.
            cmd.ExecuteNonQuery();
        }
    }
}
