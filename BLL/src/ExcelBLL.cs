using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;
using Microsoft.Office.Interop.Excel;
using DAL;
using Model;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Data;
using System.Data.SQLite;
using DataTable = System.Data.DataTable;

namespace BLL
{
    /// <summary>
    /// Excel业务逻辑层接口
    /// </summary>
    public class ExcelBLL
    {
        /// <summary>
        /// Excel业务逻辑接口 获取单元格数据内容
        /// </summary>
        /// <param name="exlPath">excel文件路径</param>
        /// <param name="i">行</param>
        /// <param name="j">列</param>
        /// <param name="sheetName">sheet名称</param>
        /// <returns>string</returns>
        public string GetCellValue(string exlPath, int i, int j, string sheetName)
        {
            //加载Excel
            ExcelDAL excel = new ExcelDAL();
            // LoadExcel is expected to return null when the file cannot be read; callers then get
            // the literal "ERROR" rather than an exception.
            IWorkbook xssfWorkbook = excel.LoadExcel(exlPath);
            if (xssfWorkbook != null)
            {
                string message = excel.ReadExcelByxy(i, j, sheetName, xssfWorkbook);
                return message;
            }
            else
                return "ERROR";
        }
        /// <summary>
        /// Excel业务逻辑接口 写入单元格数据内容
        /// </summary>
        /// <param name="exlPath">excel文件路径</param>
        /// <param name="i">行</param>
        /// <param name="j">列</param>
        /// <param name="sheetName">sheet名称</param>
        /// <param name="content">待写入单元格内容</param>
        /// <returns></returns>
        public bool InsertCellValue(string exlPath, int i, int j, string sheetName, string content)
        {
            //加载Excel
            ExcelDAL excel = new ExcelDAL();
            // A null workbook is reported as false, the same result as a failed write, so callers
            // cannot tell a missing file from a rejected cell.
            IWorkbook xssfWorkbook = excel.LoadExcel(exlPath);
            if (xssfWorkbook != null)
            {
                //访问Excel中的指定单元格
                bool message = excel.InsertExcelByxy(exlPath,xssfWorkbook, i, j, sheetName, content);
                return message;
            }
            else
                return false;
        }
        /// <summary>
        /// Excel导入数据库SQLite
        /// </summary>
        /// <param name="exlPath">excel文件路径</param>
        /// <param name="sqlitePath">sqlite数据库路径</param>
        /// <param name="datasetId">数据包id</param>
        public void ExcelToSqlite(string exlPath, string sqlitePath, int datasetId)
        {
            // Nothing is reported when either the workbook or the connection is null; the method
            // simply returns without importing anything.
            ExcelDAL excel = new ExcelDAL();
            IWorkbook xssfWorkbook = excel.LoadExcel(exlPath);
            SqliteConnection sqlite = new SqliteConnection();
            System.Data.SQLite.SQLiteConnection connection = sqlite.GetConnection(sqlitePath);
            if (xssfWorkbook != null && connection != null)
            {
                List<string> allSheetNames = excel.GetAllSheetNames(xssfWorkbook);
                ExcelToSqlite exlToSqlite = new ExcelToSqlite();
                // Each sheet is imported independently under the same datasetId, and a failure
                // message for one sheet does not stop the rest.
                foreach (var sheetName in allSheetNames)
                {
                    string message = exlToSqlite.ExlToSqlite(xssfWorkbook, sheetName, datasetId, connection);
                    Console.WriteLine(message);
                }
            }
        }
        /// <summary>
        /// 数据库导出Excel功能接口
        /// </summary>
        /// <param name="sourceFilePath">原始Excel文件路径</param>
        /// <param name="exlPath">导出文件路径</param>
        /// <param name="sqlitePath">sqlite数据库文件路径</param>
        /// <param name="datasetId">数据集id，备用</param>
        /// <returns>字符串：导出成功，具体错误，导出失败</returns>
        public string SqliteToExcel(string sourceFilePath, string exlPath, string sqlitePath, int datasetId)
        {
            //把源文件copy到目标路径
            CopyFile(exlPath, sourceFilePath);
            
            
            // The workbook is loaded from exlPath after the copy, so any failure inside CopyFile
            // leaves an older file at exlPath or none at all.
            ExcelDAL excel = new ExcelDAL();
            IWorkbook xssfWorkbook = excel.LoadExcel(exlPath);
            SqliteConnection sqlite = new SqliteConnection();
            System.Data.SQLite.SQLiteConnection connection = sqlite.GetConnection(sqlitePath);
            // The message starts as the failure text and is cleared only once both workbook and
            // connection exist; an empty message at the end therefore means every sheet succeeded.
            string message="导出失败";
            if (xssfWorkbook != null && connection != null)
            {
                List<string> allSheetNames = excel.GetAllSheetNames(xssfWorkbook);
                SqliteToExcel sqliteToExcel = new SqliteToExcel();
                List<string> errorCatName = new List<string>();
                message = "";
                foreach (var sheetName in allSheetNames)
                {
                    // The same workbook object is passed for every sheet, so each sheet's writes
                    // build on the previous ones in memory.
                    bool result = sqliteToExcel.SqliteToExl(exlPath, xssfWorkbook, connection, sheetName, datasetId);
                    if (!result)
                    {
                        errorCatName.Add(sheetName);
                        message += sheetName + "导出失败\n";
                    }

                }
            }
            // With no sheets at all the message stays empty and is reported as success.
            if (message.Equals(""))
            {
                message = "导出成功";
            }
            // The workbook is closed even when the connection was null, but only if it was loaded.
            if (xssfWorkbook != null)
            {
                xssfWorkbook.Close();
            }
            return message;
        }
        /// <summary>
        /// 数据库导出Excel。
        /// 增加集团股权激励计划情况表部分员工信息
        /// </summary>
        /// <param name="sourceFilePath">原始Excel文件路径</param>
        /// <param name="exlPath">导出文件路径</param>
        /// <param name="sqlitePath">sqlite数据库文件路径</param>
        /// <param name="datasetId">数据集id，备用</param>
        /// <returns>true once the workbook is saved to exlPath</returns>
        public bool SqlitePartToExcel(string sourceFilePath, string exlPath, string sqlitePath, int datasetId)
        {
            SqliteConnection sqlite = new SqliteConnection();
            System.Data.SQLite.SQLiteConnection connection = sqlite.GetConnection(sqlitePath);
            // Interop objects are held outside the try so they can be released after Quit; an
            // exception quits the application, and false tells the caller nothing was saved.
            Microsoft.Office.Interop.Excel.Application application = null;
            Microsoft.Office.Interop.Excel.Workbook workbook;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
            bool saved = false;
            int[] running = Process.GetProcessesByName("Excel").Select(p => p.Id).ToArray();
            try
            {
                application = new Microsoft.Office.Interop.Excel.Application();

                //打开工作薄  
                string ExcelPath = sourceFilePath;
                workbook = application.Workbooks.Open(ExcelPath);
                // Worksheets is a 1-based COM collection, so index 32 is the thirty-second sheet
                // of the workbook.
                worksheet = (Worksheet)workbook.Worksheets[32];//获取第32个工作表   
                DataTable dataTable = QueryHasFinish2(connection, datasetId);
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    DataRow row = dataTable.Rows[i];
                    // Data rows start at sheet row 31. Each insert pushes the rows below down by
                    // one, so stored row i lands on row 31 + i. For example, three rows fill rows
                    // 31, 32 and 33.
                    int line = i + 31;
                    //插入新行  
                    Range range = (Range)worksheet.Rows[line, Type.Missing];
                    range.EntireRow.Insert(XlDirection.xlDown,
                        XlInsertFormatOrigin.xlFormatFromLeftOrAbove);
                    // Columns B and C of each new row are merged, so column 2 holds the project
                    // text and column 3 is cleared.
                    worksheet.Range["B" + line.ToString(), "C" + line.ToString()].Merge(
                            worksheet.Range["B" + line.ToString(), "C" + line.ToString()].MergeCells);
                    // Columns 2, 3 and 4 of the query, which are no, project and accrual, go to
                    // sheet columns A, B and D.
                    worksheet.Cells[line, 1] = row[2].ToString().Trim();
                    worksheet.Cells[line, 2] = row[3].ToString().Trim();
                    worksheet.Cells[line, 3] = "";
                    worksheet.Cells[line, 4] = row[4].ToString().Trim();
                }
                    //保存工作簿  
          
                 ExcelPath = exlPath;
                // Marking the workbook saved and using SaveCopyAs writes the result to exlPath and
                // leaves the source file unchanged.
                workbook.Saved = true;
                workbook.SaveCopyAs(ExcelPath);
                saved = true;

                application.Quit();//退出应用程序  
                //释放资源  
                System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheet);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(workbook);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(application);
                worksheet = null;
                workbook = null;
                application = null;

                // Each process named "Excel" that this export started is asked to close, and it is
                // killed if it refuses. Instances running before it, such as the user's, are left.
                foreach (Process process in Process.GetProcessesByName("Excel").Where(p => !running.Contains(p.Id)))
                {
                    if (!process.CloseMainWindow())
                    {
                        process.Kill();
                    }
                }
            }
            catch (Exception)
            {
                if (application != null)
                    application.Quit();
            }
            return saved;
        }
        public DataTable QueryHasFinish2(System.Data.SQLite.SQLiteConnection con, int datasetId)
        {
            // Only rows for the given dataset are returned, in no guaranteed order, since the
            // query has no ORDER BY.
            string query = "select id, dataset_id, no, project, accrual  from eti_data_assist "
                         + " where dataset_id=@datasetId ";

            SQLiteCommand cmd = new SQLiteCommand(query, con);
            cmd.Parameters.Add(new SQLiteParameter("@datasetId", datasetId));
        
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
            DataSet ds = new DataSet();
            adapter.Fill(ds);
            // Fill always creates at least one table for a select, so Tables[0] holds the result
            // even when no rows match.
            return ds.Tables[0];
        }



        /// <summary>
        /// 按照表名从数据库中导出Excel文件
        /// </summary>
        /// <param name="exlPath">导出Excdel文件路径</param>
        /// <param name="sqlitePath">Sqlite文件路径</param>
        /// <param name="datasetId">数据包Id</param>
        /// <param name="catName">表名</param>
        public void ExportExlByCatName(string sourceFilePath, string exlPath, string sqlitePath, int datasetId,string catName)
        {
            //把源文件copy到目标路径
            CopyFile(exlPath, sourceFilePath);
            ExcelDAL excel = new ExcelDAL();
            IWorkbook xssfWorkbook = excel.LoadExcel(exlPath);
            SqliteConnection sqlite = new SqliteConnection();
            System.Data.SQLite.SQLiteConnection connection = sqlite.GetConnection(sqlitePath);
            if (xssfWorkbook != null && connection != null)
            {
                FormCategoryDAL formCategory = new FormCategoryDAL();
                // The sheets to export are the form names listed under catName in the database,
                // not the workbook's own sheet list.
                List<string> allSheetNames = formCategory.GetFormName(connection, catName);
                SqliteToExcel sqliteToExcel = new SqliteToExcel();
                foreach (var sheetName in allSheetNames)
                {
                    bool result = sqliteToExcel.SqliteToExl(exlPath, xssfWorkbook, connection, sheetName, datasetId);
                    // Per-sheet results are only printed, and the workbook is not closed here.
                    Console.WriteLine(result);
                }
            }
        }

        /// <summary>
        /// Excel表格检查二者的数据是否相等
        /// </summary>
        /// <param name="exlPath1">表格1文件路径</param>
        /// <param name="exlpath2">表格2文件路径</param>
        /// <param name="sqlitePath">Sqlite文件路径</param>
        /// <returns>string</returns>
        public string ExcelCheck(string exlPath1, string exlpath2, string sqlitePath)
        {
            // Console output is redirected to this file until the check returns.
            StreamWriter sw = new StreamWriter("D:\\temp\\Error.txt", false);
            TextWriter console = Console.Out;
            Console.SetOut(sw);
            Console.WriteLine("错误信息的格式为：Excel表名-----错误行号：+ 错误列号------错误内容");
            //两个Excel文件
            ExcelDAL excel = new ExcelDAL();
            IWorkbook workBook1 = excel.LoadExcel(exlPath1);
            IWorkbook workBook2 = excel.LoadExcel(exlpath2);
            //数据库中读取文件
            SqliteConnection sqlite = new SqliteConnection();
            System.Data.SQLite.SQLiteConnection connection = sqlite.GetConnection(sqlitePath);
            FormItemDAL formItem = new FormItemDAL();
            if (workBook1 != null && workBook2 != null && connection != null)
            {
                List<string> allSheetNames = excel.GetAllSheetNames(workBook1);
                foreach (var sheetName in allSheetNames)
                {
                    // Item positions are 1-based in the database, so each is reduced by one to
                    // match NPOI's 0-based row and cell indexes.
                    List<FormItem> allItem = formItem.GetItemByFormName(connection, sheetName);
                    ISheet sheetFrom = workBook1.GetSheet(sheetName);
                    ISheet sheetTo = workBook2.GetSheet(sheetName);
                    // Sheets that exist only in the first workbook are skipped. sheetFrom is
                    // assumed to exist because its name came from workBook1.
                    if (sheetTo != null)
                    {
                        foreach (var item in allItem)
                        {
                            string value1 = "0";
                            // A missing row or cell, "0", a single space or empty text all compare
                            // as "0", so blank and zero cells count as equal.
                            if (sheetFrom.GetRow(item.ValueFormRow - 1)?.GetCell(item.ValueFormCol - 1) != null
                                && !sheetFrom.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).ToString().Equals("0")
                                && !sheetFrom.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).ToString().Equals(" ")
                                && !sheetFrom.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).ToString().Equals(""))
                                switch (sheetFrom.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).CellType)
                                {
                                    case CellType.Numeric:
                                        if (DateUtil.IsCellDateFormatted(sheetFrom.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1)))
                                        {
                                            value1 = sheetFrom.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).DateCellValue.ToLongDateString().ToString().Trim();
                                        }
                                        else
                                        {
                                            value1 = sheetFrom.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).NumericCellValue.ToString().Trim();
                                        }
                                        break;
                                    // For a formula cell the cached numeric result is tried first;
                                    // if that throws, the cached string result is used.
                                    case CellType.Formula:

                                        try
                                        {
                                            value1 = sheetFrom.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).NumericCellValue.ToString().Trim();

                                        }
                                        catch (Exception ex)
                                        {
                                            value1 = sheetFrom.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).StringCellValue.Trim();
                                        }
                                        break;
                                    default:
                                        value1 = sheetFrom.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).ToString().Trim();
                                        break;
                                }

                            string value2 = "0";
                            if (sheetTo.GetRow(item.ValueFormRow - 1)?.GetCell(item.ValueFormCol - 1) != null
                                && !sheetTo.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).ToString().Equals("0")
                                && !sheetTo.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).ToString().Equals(" ")
                                && !sheetTo.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).ToString().Equals(""))
                                switch (sheetTo.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).CellType)
                                {
                                    case CellType.Numeric:
                                        if (DateUtil.IsCellDateFormatted(sheetTo.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1)))
                                        {
                                            value2 = sheetTo.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).DateCellValue.ToLongDateString().ToString().Trim();
                                        }
                                        else
                                        {
                                            value2 = sheetTo.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).NumericCellValue.ToString().Trim();
                                        }
                                        break;
                                    case CellType.Formula:

                                        try
                                        {
                                            value2 = sheetTo.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).NumericCellValue.ToString().Trim();

                                        }
                                        catch (Exception ex)
                                        {
                                            value2 = sheetTo.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).StringCellValue.Trim();
                                        }
                                        break;
                                    default:
                                        value2 = sheetTo.GetRow(item.ValueFormRow - 1).GetCell(item.ValueFormCol - 1).ToString().Trim();
                                        break;
                                }

                            // Only differing cells are written to the error file, one line per
                            // item.
                            if (!value1.Equals(value2))
                            {
                                Console.WriteLine(sheetName + "----" + "行号：" + item.ValueFormRow + ";列号：" + item.ValueFormCol + "；表格1中的内容：" + value1 + "；表格2中的内容：" + value2);
                            }
                        }
                        
                    }
                }
                sw.Flush();
                Console.SetOut(console);
                sw.Close();
                return "检查完毕!";
            }
            else
            {
                Console.SetOut(console);
                sw.Close();
                return "ERROR";
            }
        }
        /// <summary>
        /// 把源文件拷贝到目标文件路径，并且创建导出XML路径
        /// </summary>
        /// <param name="destFilePath">目标文件路径</param>
        /// <param name="sourceFilePath">源文件路径</param>
        public void CopyFile(string destFilePath, string sourceFilePath)
        {
            try
            {
                
                // The destination folder is the part of the path before the last backslash, so
                // destFilePath must contain a backslash.
                if (!Directory.Exists(destFilePath.Substring(0, destFilePath.LastIndexOf("\\"))))
                {
                    Directory.CreateDirectory(destFilePath.Substring(0, destFilePath.LastIndexOf("\\")));
                }
                // Only the file named "Excel样表.xls" at the top level of sourceFilePath is copied,
                // and it overwrites destFilePath. If that file is absent, nothing is copied and no
                // error is raised.
                string[] filePaths = Directory.GetFiles(sourceFilePath, "Excel样表.xls");
                foreach (var filePath in filePaths)
                {
                    File.Copy(filePath, destFilePath, true);
                }
            }
            catch (Exception e)
            {

                // Copy errors are only printed, so callers go on to load whatever is at the
                // destination.
                Console.WriteLine(e.Message);
            }
        }
    }
}
