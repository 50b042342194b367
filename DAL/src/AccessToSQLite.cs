/*
 * Moves account balances from an Access database into a SQLite database and reports how many
 * entries each form received. Values read by AccessDAL are matched against correspondence data
 * loaded from the SQLite connection. ExcelDT2SQLiteDAL turns them into form, column and row
 * entries and screens them. Each entry is then written through UserDataEntryDAL under the given
 * dataset ID. A per-form tally, joined with the form definitions, becomes the returned table of
 * form code, title and count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using Model;

namespace DAL
{
    public class AccessToSQLite
    {
        /// <summary>
        /// 将Access数据库中读出的数据，对应写入SQLite数据库
        /// </summary>
        /// <param name="accessPath"></param>
        /// <param name="datasetID"></param>
        public DataTable InsertSQLite(string accessPath, int datasetID, SQLiteConnection con, string accessMDW)
        {
            AccessDAL accessdal = new AccessDAL();
            List<AccessValue> AccessValues = accessdal.QueryAccessValues(accessPath, accessMDW);

            //1.将Access数据库中读出的数据，赋予form_code、item_column、item_row。
            ExcelDatatable exceldt = new ExcelDatatable();
            List<ExcelDataTable> excels = exceldt.GetCorresData(con);

            //2.转化成SQLite的表名
            ExcelDT2SQLiteDAL edt2sdal = new ExcelDT2SQLiteDAL();
            List<ExcelDT2SQLiteForm> edlist = edt2sdal.transForAccess(excels, AccessValues);

            //3.行次大于15的创建新行列明细数据
            edlist = edt2sdal.ScreenDataList(edlist);

            //4.将数据写入SQLite数据库
            UserDataEntryDAL userata = new UserDataEntryDAL();
            Console.WriteLine("准备写入SQLite数据库");
            int i = 0;

            DataTable rightTable = new DataTable();//表单对应填写的数据集统计
            rightTable.Columns.Add("form_code");
            rightTable.Columns.Add("form_title");
            rightTable.Columns.Add("row_count");

            // Keyed by form code and kept sorted, so the summary rows come out in form code order.
            SortedDictionary<string, int> sContainer = new SortedDictionary<string, int>();
            // count_tmp is shared across the loop. It continues from the previous entry when the
            // form code is already known and restarts at 1 for a new one. For entries A, A, B the
            // tally ends as A=2 and B=1.
            int count_tmp = 1;
            foreach (object obj in edlist)
            {
                ExcelDT2SQLiteForm inst = new ExcelDT2SQLiteForm();
                inst = (ExcelDT2SQLiteForm)obj;
                // i adds up what InsertItemValue returns for each entry and is only printed at the
                // end.
                i += userata.InsertItemValue(con, inst.FormCode, inst.ItemColumn, inst.ItemRow, inst.ItemValue, datasetID);

                //行数统计 
                if (sContainer.ContainsKey(inst.FormCode))
                {
                    count_tmp = count_tmp + 1;
                    // Remove followed by Add replaces the stored count for that form code.
                    sContainer.Remove(inst.FormCode);
                    sContainer.Add(inst.FormCode, count_tmp);
                }
                else
                {
                    count_tmp = 1;
                    sContainer.Add(inst.FormCode, count_tmp);

                }
            }

            //行数统计 
            FormDefDAL fdDAL = new FormDefDAL();
            List<FormDef> fd = fdDAL.QueryDef(con);
            SortedDictionary<string, FormDef> tsFormDef = new SortedDictionary<string, FormDef>();
            foreach (FormDef temp in fd)
            {
                // Add throws if two definitions share one form code.
                tsFormDef.Add(temp.FormCode, temp);
            }
            foreach (KeyValuePair<string, int> item in sContainer)
            {
                // Form codes containing "FZ" are written to SQLite but left out of the returned
                // summary.
                if (item.Key.ToString().Contains("FZ") == false)
                {
                    DataRow newRow = rightTable.NewRow();
                    newRow["form_code"] = item.Key.ToString();
                    // The indexer throws KeyNotFoundException when a written form code has no
                    // definition.
                    newRow["form_title"] = tsFormDef[item.Key].FormTitle; ;
                    newRow["row_count"] = item.Value.ToString();
                    rightTable.Rows.Add(newRow);
                    Console.WriteLine("key=" + item.Key.ToString() + "；value=" + item.Value); //取值
                }
            }

            Console.WriteLine("写入数据" + i + "条");
            Console.WriteLine("Access写入SQLite数据完毕");
            return rightTable;
        }
    }
}
