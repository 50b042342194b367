/*
 * Wraps NPOI to load a workbook from disk, read or write one cell by 1-based row and column, and
 * list sheet names. Reading and writing work on a workbook obtained from LoadExcel, and
 * InsertExcelByxy writes the whole workbook back to a path on every call. Load and write failures
 * are printed and turned into null or false; ReadExcelByxy has no handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;

namespace DAL
{
    /// <summary>
    /// Excel读写（NPOI），行列号从1开始
    /// </summary>
    public class ExcelDAL
    {
        /// <summary>
        /// 加载Excel，读不了返回null
        /// </summary>
        public IWorkbook LoadExcel(string path)
        {
            // WorkbookFactory.Create picks the format from the file content. Any exception, such
            // as a missing file, returns null, so callers must check the result.
            try
            {
                using (FileStream fs = File.OpenRead(path))
                {
                    return WorkbookFactory.Create(fs);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }

        /// <summary>
        /// 读取单元格内容
        /// </summary>
        public string ReadExcelByxy(int row, int col, string sheetName, IWorkbook wb)
        {
            // Converts 1-based coordinates to NPOI's 0-based ones; a missing row or cell reads as
            // an empty string.
            IRow r = wb.GetSheet(sheetName).GetRow(row - 1);
            ICell cell = r == null ? null : r.GetCell(col - 1);
            return cell == null ? "" : cell.ToString();
        }

        /// <summary>
        /// 写入单元格内容并保存到path
        /// </summary>
        public bool InsertExcelByxy(string path, IWorkbook wb, int row, int col, string sheetName, string content)
        {
            try
            {
                ISheet sheet = wb.GetSheet(sheetName);
                // Missing rows and cells are created, so writing to a blank position works.
                IRow r = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
                (r.GetCell(col - 1) ?? r.CreateCell(col - 1)).SetCellValue(content);
                // File.Create replaces any existing file at path with the full workbook; any
                // exception returns false.
                using (FileStream fs = File.Create(path))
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

        /// <summary>
        /// 所有sheet名称
        /// </summary>
        public List<string> GetAllSheetNames(IWorkbook wb)
        {
            List<string> names = new List<string>();
            for (int i = 0; i < wb.NumberOfSheets; i++)
            {
                names.Add(wb.GetSheetName(i));
            }
            return names;
        }
    }
}
