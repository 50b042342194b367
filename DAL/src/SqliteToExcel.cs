/*
 * Writes one sheet's entered values into an NPOI workbook that is already loaded, then saves the
 * whole workbook to exlPath. The cells come from the data-entry records of the form whose name
 * matches the sheet, for one dataset. Each record has a 1-based row and column and is written
 * either as a number or as text. Any exception is printed and gives false.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using Model;
using NPOI.SS.UserModel;

namespace DAL
{
    /// <summary>
    /// 把一个表单（sheet）的录入数据写入Excel并保存
    /// </summary>
    public class SqliteToExcel
    {
        public bool SqliteToExl(string exlPath, IWorkbook wb, SQLiteConnection con, string sheetName, int datasetId)
        {
            try
            {
                ISheet sheet = wb.GetSheet(sheetName);
                List<ExcelCellInfo> cells = new UserDataEntryDAL().GetDataEntryByFormName(con, sheetName, datasetId);
                foreach (ExcelCellInfo info in cells)
                {
                    // Records use 1-based positions and NPOI uses 0-based indexes, so ValueRow 5
                    // lands in row index 4. A missing row or cell is created before it is written.
                    IRow row = sheet.GetRow(info.ValueRow - 1) ?? sheet.CreateRow(info.ValueRow - 1);
                    ICell cell = row.GetCell(info.ValueCol - 1) ?? row.CreateCell(info.ValueCol - 1);
                    double number;
                    // 文字栏目（如行业代码0150）按文字写入
                    if (!info.ItemDataType.Equals("valueStr") && double.TryParse(info.CellValue, out number))
                        cell.SetCellValue(number);
                    else
                        cell.SetCellValue(info.CellValue);
                }
                using (FileStream fs = File.Create(exlPath))
                {
                    wb.Write(fs);
                }
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
        }
    }
}
