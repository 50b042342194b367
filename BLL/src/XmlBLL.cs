/*
 * Exports one dataset from SQLite into per-form XML files and zips them. SqliteToXml reads the
 * list of form codes. For each code, CopyFile copies the form's XML template from the source
 * folder into destPath, the head section is written, and the body is filled by the DAL class for
 * that code, or by the generic XmlDAL otherwise. Failures collect as lines in a message string,
 * and destPath is zipped by CreateZipFile only when no line was added. SetDataset supplies one
 * all-zero row when a form has no stored values, so those templates are still filled in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DAL;
using System.Data;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace BLL
{
    /// <summary>
    /// Xml数据部分
    /// </summary>
    public class XmlBLL
    {
        /// <summary>
        /// 数据库导出XML接口
        /// </summary>
        /// <param name="sourceFilePath">原始文件存放文件夹</param>
        /// <param name="sqlitePath">SQlite数据库文件存放文件夹</param>
        /// <param name="datasetId">数据包ID</param>
        /// <param name="destPath">导出XML文件存放路径</param>
        /// <param name="zipPath">导出压缩文件存放路径：包含文件名.zip</param>
        /// <returns></returns>
        public string SqliteToXml(string sourceFilePath, string sqlitePath, int datasetId,string destPath,string zipPath)
        {
            // message starts as the failure text and is only cleared when a connection exists and
            // at least one form code was found. The empty check at the end, and with it the zip
            // step, therefore runs only when every form succeeded.
            string message = "导出XML失败";
            XmlDAL xmlDAL = new XmlDAL();
            SqliteConnection sqlite = new SqliteConnection();
            System.Data.SQLite.SQLiteConnection connection = sqlite.GetConnection(sqlitePath);
            SqlUtil sqlUtil = new SqlUtil();
            FormDefDAL formDefDAL = new FormDefDAL();
            List<string> formCodes = formDefDAL.GetFormCode(connection);
            if (connection != null && formCodes.Count > 0)
            {
                try
                {
                    message = "";
                    foreach (var formCode in formCodes)
                    {
                        // 把对应的XML文件COPY到导出对应文件路径
                        string xmlPath = CopyFile(destPath, formCode, sourceFilePath);
                        //导出head
                        HeadDAL head = new HeadDAL();
                        // The head section is written into the copied template before the body,
                        // using the same dataset and connection. A failure adds a line but does
                        // not stop the body export for that form.
                        if (!head.InsertXml("2015-A", sqlUtil, datasetId, connection, xmlPath))
                        {
                            message += "head部分导入失败\n";
                        }
                        //A109010：要调用2次
                        if (formCode.Equals("A109010"))
                        {
                            // Multi-section forms start with flag true and clear it when any
                            // section fails. The single-section forms below start with false and
                            // only become true when a mapping row exists and InsertXml succeeds.
                            bool flag = true;
                            // i selects the section. It goes to GetColumn to fetch that section's
                            // mapping and to InsertXml as the section index, so this form is
                            // written in two passes, i = 1 and i = 2, into the same file.
                            for (int i = 1; i <= 2; i++)
                            {
                                // GetColumn's first row holds the category name in column 0 and a
                                // comma-separated column list in column 1. A section with no
                                // mapping row is skipped without clearing flag.
                                DataSet dataSet = sqlUtil.GetColumn(connection, i, "A109010");
                                if (dataSet.Tables[0].Rows.Count > 0)
                                {
                                    string corresCatName = dataSet.Tables[0].Rows[0][0].ToString();
                                    DataSet values = sqlUtil.GetValues(connection, datasetId, corresCatName);
                                    string columns = dataSet.Tables[0].Rows[0][1].ToString();
                                    // Split yields the column names used both to read the stored
                                    // values and, through SetDataset, to build the all-zero row;
                                    // for example, a,b,c gives three names.
                                    string[] column = columns.Split(',');
                                    // A section with no stored values is still written, using one
                                    // row in which every listed column is 0.
                                    if (values.Tables[0].Rows.Count <= 0)
                                    {
                                        values = SetDataset(values,column);
                                    }
                                    A109010DAL a109010 = new A109010DAL();
                                    if (!a109010.InsertXml(values, column, i, "A109010", xmlPath))
                                    {
                                        flag = false;
                                    }
                                }
                            }
                            if (!flag)
                            {
                                message += "A109010对应的XML导入失败\n";
                            }
                        }
                        else if (formCode.Equals("2015-List"))
                        {
                            // This form reads its values through GetFormValid instead of
                            // GetValues. It is written by TbListDAL with no section index, and a
                            // missing mapping row counts as a failure.
                            bool flag = false;
                            DataSet dataSet = sqlUtil.GetColumn(connection, 1, "2015-List");
                            if (dataSet.Tables[0].Rows.Count > 0)
                            {
                                string corresCatName = dataSet.Tables[0].Rows[0][0].ToString();
                                DataSet values = sqlUtil.GetFormValid(connection, datasetId, corresCatName);
                                string columns = dataSet.Tables[0].Rows[0][1].ToString();
                                string[] column = columns.Split(',');
                                if (values.Tables[0].Rows.Count <= 0)
                                {
                                    values = SetDataset(values, column);
                                }
                                TbListDAL tbList = new TbListDAL();
                                flag = tbList.InsertXml(values, column, "2015-List", xmlPath);
                            }
                            if (!flag)
                            {
                                message += "申报表填报表单填写失败\n";
                            }
                        }
                        else if (formCode.Equals("A100000"))
                        {
                            // Single-section form written by A100000DAL; a missing mapping row
                            // leaves flag false and adds a failure line.
                            bool flag = false;
                            DataSet dataSet = sqlUtil.GetColumn(connection, 1, "A100000");
                            if (dataSet.Tables[0].Rows.Count > 0)
                            {
                                string corresCatName = dataSet.Tables[0].Rows[0][0].ToString();
                                DataSet values = sqlUtil.GetValues(connection, datasetId, corresCatName);
                                string columns = dataSet.Tables[0].Rows[0][1].ToString();
                                string[] column = columns.Split(',');
                                if (values.Tables[0].Rows.Count <= 0)
                                {
                                    values = SetDataset(values, column);
                                }
                                A100000DAL a100000 = new A100000DAL();
                                flag = a100000.InsertXml(values, column, "A100000", xmlPath);
                            }
                            if (!flag)
                            {
                                message += "A100000对应XML文档导入失败\n";
                            }
                        }
                        else if (formCode.Equals("A105070"))
                        {
                            // Same section loop as A109010, run for sections 1 and 2 and written
                            // by A105070DAL.
                            bool flag = true;
                            for (int i = 1; i <= 2; i++)
                            {
                                DataSet dataSet = sqlUtil.GetColumn(connection, i, "A105070");
                                if (dataSet.Tables[0].Rows.Count > 0)
                                {
                                    string corresCatName = dataSet.Tables[0].Rows[0][0].ToString();
                                    DataSet values = sqlUtil.GetValues(connection, datasetId, corresCatName);
                                    string columns = dataSet.Tables[0].Rows[0][1].ToString();
                                    string[] column = columns.Split(',');
                                //进行初始化
                                    if (values.Tables[0].Rows.Count <= 0)
                                    {
                                        values = SetDataset(values, column);
                                    }
                                    A105070DAL a105070 = new A105070DAL();
                                    if (!a105070.InsertXml(values, column, i, "A105070", xmlPath))
                                    {
                                        flag = false;
                                    }
                                }
                            }
                            if (!flag)
                            {
                                message += "A105070对应的XML文档导出失败\n";
                            }
                        }
                        else if (formCode.Equals("A105091"))
                        {
                            // Same section loop, run for sections 1 through 4 and written by
                            // A105091DAL.
                            bool flag = true;
                            for (int i = 1; i <= 4; i++)
                            {
                                DataSet dataSet = sqlUtil.GetColumn(connection, i, "A105091");
                                if (dataSet.Tables[0].Rows.Count > 0)
                                {
                                    string corresCatName = dataSet.Tables[0].Rows[0][0].ToString();
                                    DataSet values = sqlUtil.GetValues(connection, datasetId, corresCatName);
                                    string columns = dataSet.Tables[0].Rows[0][1].ToString();
                                    string[] column = columns.Split(',');
                                    //进行初始化
                                    if (values.Tables[0].Rows.Count <= 0)
                                    {
                                        values = SetDataset(values, column);
                                    }
                                    A105091DAL a105091 = new A105091DAL();
                                    if (!a105091.InsertXml(values, column, i, "A105091", xmlPath))
                                    {
                                        flag = false;
                                    }
                                }
                            }
                            if (!flag)
                            {
                                message += "A105091对应的XML文档导出失败\n";
                            }
                        }
                        else if (formCode.Equals("A106000"))
                        {
                            // Same section loop, run for sections 1 through 7 and written by
                            // A106000DAL.
                            bool flag = true;
                            for (int i = 1; i <= 7; i++)
                            {
                                DataSet dataSet = sqlUtil.GetColumn(connection, i, "A106000");
                                if (dataSet.Tables[0].Rows.Count > 0)
                                {
                                    string corresCatName = dataSet.Tables[0].Rows[0][0].ToString();
                                    DataSet values = sqlUtil.GetValues(connection, datasetId, corresCatName);
                                    string columns = dataSet.Tables[0].Rows[0][1].ToString();
                                    string[] column = columns.Split(',');
                                    //进行初始化
                                    if (values.Tables[0].Rows.Count <= 0)
                                    {
                                        values = SetDataset(values, column);
                                    }
                                    A106000DAL a106000 = new A106000DAL();
                                    if (!a106000.InsertXml(values, column, i, "A106000", xmlPath))
                                    {
                                        flag = false;
                                    }
                                }
                            }
                            if (!flag)
                            {
                                message += "A106000对应的XML文档导出失败\n";
                            }
                        }
                        else if (formCode.Equals("A000000"))
                        {
                            // Same section loop, run for sections 1 through 3 and written by
                            // A000000DAL.
                            bool flag = true;
                            for (int i = 1; i <= 3; i++)
                            {
                                DataSet dataSet = sqlUtil.GetColumn(connection, i, "A000000");
                                if (dataSet.Tables[0].Rows.Count > 0)
                                {
                                    string corresCatName = dataSet.Tables[0].Rows[0][0].ToString();
                                    DataSet values = sqlUtil.GetValues(connection, datasetId, corresCatName);
                                    string columns = dataSet.Tables[0].Rows[0][1].ToString();
                                    string[] column = columns.Split(',');
                                    //进行初始化
                                    if (values.Tables[0].Rows.Count <= 0)
                                    {
                                        values = SetDataset(values, column);
                                    }
                                    A000000DAL a000000 = new A000000DAL();
                                    if (!a000000.InsertXml(values, column, i, "A000000", xmlPath))
                                    {
                                        flag = false;
                                    }
                                }
                            }
                            if (!flag)
                            {
                                message += "A000000对应的XML文档导出失败\n";
                            }
                        }
                        else
                        {
                            // Any other form code is handled as one section and written by the
                            // generic XmlDAL. The failure line names the form code itself.
                            bool flag = false;
                            DataSet dataSet = sqlUtil.GetColumn(connection, 1, formCode);
                            if (dataSet.Tables[0].Rows.Count > 0)
                            {
                                string corresCatName = dataSet.Tables[0].Rows[0][0].ToString();
                                DataSet values = sqlUtil.GetValues(connection, datasetId, corresCatName);
                                string columns = dataSet.Tables[0].Rows[0][1].ToString();
                                string[] column = columns.Split(',');
                                //进行初始化
                                if (values.Tables[0].Rows.Count <= 0)
                                {
                                    values = SetDataset(values, column);
                                }
                                flag = xmlDAL.InsertXml(values, column, formCode, xmlPath);
                            }
                            if (!flag)
                            {
                                message = message + formCode + "对应的XML文档导出失败\n";
                            }
                        }
                    }
                }
                catch(Exception e)
                {
                    // Any exception in the loop replaces all collected lines with the single
                    // failure text, so the zip step is skipped.
                    message = "导出失败";
                    Console.WriteLine(e.Message);
                }
            }
            if (message.Equals(""))
            {
                // Zipping happens only when no form reported a failure, and its result decides the
                // final success or failure text.
                message = CreateZipFile(destPath, zipPath) ? "导出成功" : "导出失败";
            }
            return message;
        }

        /// <summary>
        /// 压缩文件
        /// </summary>
        /// <param name="sourcePath">原文件路径</param>
        /// <param name="destPath">目标文件路径</param>
        /// <returns>false when the zip could not be written</returns>
        public bool CreateZipFile(string sourcePath, string destPath) //创建压缩文件
        {
            try
            {
                // Only files directly in sourcePath are zipped, not subfolders. Entries use bare
                // file names, so the archive is flat.
                string[]
                    filenames = Directory.GetFiles(sourcePath);   //被压缩的文件

                // File.Create overwrites any existing file at destPath.
                using (ZipOutputStream
                    s = new ZipOutputStream(File.Create(destPath)))   //压缩输出文件
                {
                    // Level 9 selects the strongest compression SharpZipLib offers.
                    s.SetLevel(9);        //压缩文件
                    byte[] buffer = new byte[4096];    //缓冲大小
                    foreach (string
                        file in filenames)    //将文件循环压缩到文件中
                    {
                        ZipEntry entry = new ZipEntry(Path.GetFileName(file));    //创建压缩文件
                        // Each entry is stamped with the time of zipping, not the file's own
                        // modified time.
                        entry.DateTime = DateTime.Now;
                        s.PutNextEntry(entry);
                        using (
                            FileStream
                                fs = File.OpenRead(file))     //读取文件
                        {
                            int
                                sourceBytes;
                            // The loop copies 4096-byte chunks until Read returns 0. For example,
                            // a 10000-byte file is written as 4096, 4096 and 1808 bytes, and then
                            // a final zero-byte write that adds nothing.
                            do
                            {
                                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                s.Write(buffer, 0, sourceBytes);
                            } while (sourceBytes > 0);
                        }
                    }
                    // Finish writes the archive's closing directory; Close then also closes the
                    // underlying file stream.
                    s.Finish();
                    s.Close();
                }
                return true;
            }
            catch (Exception
                ex)
            {
                // Zip failures are printed and returned, so SqliteToXml reports failure.
                Console.WriteLine("压缩文件产生异常{0}", ex);
                return false;
            }
        }


        /// <summary>
        /// 把原始Excel文件复制到目标文件，并且创建导出XML文件存放文件夹
        /// </summary>
        /// <param name="destFilePath">目标文件路径</param>
        /// <param name="formCode"></param>
        /// <param name="sourceFilePath">源文件存放路径</param>
        /// <returns></returns>
        public string CopyFile(string destFilePath, string formCode, string sourceFilePath)
        {
            // copyXML stays null when no file in the folder matches and is set back to null on any
            // exception, so SqliteToXml can pass a null path to the DAL calls.
            string copyXML = null;   //存放copy的xml文件路径
            try
            {
                // destFilePath is a folder here, created when absent, unlike the file path taken
                // by ExcelBLL.CopyFile.
                if (!Directory.Exists(destFilePath))
                {
                    Directory.CreateDirectory(destFilePath);
                }
                string[] filePaths = Directory.GetFiles(sourceFilePath);
                foreach (var filePath in filePaths)
                {
                    // A file matches when its full path contains both the form code and .xml
                    // anywhere. Every match is copied, and copyXML ends up as the last match in
                    // GetFiles order.
                    if (filePath.Contains(formCode) && filePath.Contains(".xml"))
                    {
                        // The substring from the last backslash keeps the leading backslash. For
                        // example, src\A100000.xml yields \A100000.xml, so copyXML is destFilePath
                        // followed directly by that name.
                        copyXML = destFilePath + filePath.Substring(filePath.LastIndexOf("\\"));
                        File.Copy(filePath, destFilePath + "\\" + filePath.Substring(filePath.LastIndexOf("\\")), true);
                    }
                    else if (formCode.Equals("2015-List") && filePath.Contains("企业所得税年度纳税申报表填报表单(002)") && filePath.Contains(".xml"))
                    {
                        copyXML = destFilePath + filePath.Substring(filePath.LastIndexOf("\\"));
                        File.Copy(filePath, destFilePath + "\\" + filePath.Substring(filePath.LastIndexOf("\\")), true);
                    }
                }
            }
            catch (Exception e)
            {
                copyXML = null;
                Console.WriteLine(e.Message);
            }
            return copyXML;
        }

        ///// <summary>
        ///// 数据集为空的实行初始化，变为值为0的表
        ///// </summary>
        ///// <param name="columns">数据列名</param>
        ///// <returns>初始化的列</returns>
        public DataSet SetDataset(DataSet dataset, string[] columns)
        {
            // NewRow follows the first table's schema, so every name in columns must already be a
            // column of that table, or the assignment throws. For example, columns a and b give
            // one added row with a = 0 and b = 0. Unlisted columns keep their defaults, and the
            // same DataSet is modified and returned.
            DataRow dataRow = dataset.Tables[0].NewRow();
            foreach (var column in columns)
            {
                dataRow[column] = 0;
                
            }
            dataset.Tables[0].Rows.Add(dataRow);
            return dataset;
        }
    }
}
