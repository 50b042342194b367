/*
 * Copies values from one sheet into user data entries. The sheet name doubles as the form name,
 * and FormItemDAL supplies each value item's 1-based position. Each non-blank cell is saved
 * through UserDataEntryDAL under the given dataset. Returns a short status text with the saved
 * count, or the error message.
 */
using System;
using System.Data.SQLite;
using Model;
using NPOI.SS.UserModel;

namespace DAL
{
    /// <summary>
    /// 把一个sheet中表单栏目的值导入录入表（已有则更新）
    /// </summary>
    public class ExcelToSqlite
    {
        public string ExlToSqlite(IWorkbook wb, string sheetName, int datasetId, SQLiteConnection con)
        {
            try
            {
                ISheet sheet = wb.GetSheet(sheetName);
                UserDataEntryDAL entryDAL = new UserDataEntryDAL();
                int count = 0;
                foreach (FormItem item in new FormItemDAL().GetItemByFormName(con, sheetName))
                {
                    // Positions are 1-based, so they are shifted for NPOI. Missing rows, missing
                    // cells and blank text are skipped.
                    IRow row = sheet.GetRow(item.ValueFormRow - 1);
                    ICell cell = row == null ? null : row.GetCell(item.ValueFormCol - 1);
                    if (cell == null || cell.ToString().Trim().Equals(""))
                        continue;
                    UserDataEntry entry = new UserDataEntry();
                    entry.Dataset = new UserDataset();
                    entry.Dataset.DatasetId = datasetId;
                    entry.Item = item;
                    entry.ItemValue = cell.ToString().Trim();
                    // Entries read from a sheet are stored with RetrieveType 1.
                    entry.RetrieveType = 1;
                    // An entry is counted only when the insert returns a positive number.
                    if (entryDAL.InsertDataEntryByAccess(con, entry) > 0)
                        count++;
                }
                return sheetName + "导入" + count + "项";
            }
            catch (Exception e)
            {
                return sheetName + "导入失败:" + e.Message;
            }
        }
    }
}
