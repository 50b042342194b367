/*
 * A dialog that manages the uploaded files of one folder number and dataset, backed by a SQLite
 * database whose path comes from GetURL. Loading queries the rows with QueryHasFinish2 and binds
 * them to the grid. The lower button copies a picked file into filepath\folderno and inserts a new
 * row. The row buttons delete, open, replace or fill a row from a template. Every action opens its
 * own connection and then re-runs the same query and rebinds the grid, so the view always reflects
 * the database after a change.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite; 
using ValdaTor.FileManager; 
using System.IO;
using System.Diagnostics;
using ValdaTor.DALs;

namespace ValdaTor.Panels
{
    public partial class FormUpload : XtraForm
    {
         
        /// <summary>
        /// Set once in the constructor; folderno and datasetid select the rows shown, and filepath
        /// is the root under which a folderno subfolder receives the copied files.
        /// </summary>
        private string folderno;
        private string filepath;
        private GetURL url;
        private int datasetid; 
        private string dbPath;
        private string sourcePath;

        /// <summary>
        /// dbPath and sourcePath are read here, so every handler below depends on the constructor
        /// having run before any query or template lookup.
        /// </summary>
        public FormUpload(string folderNo, string filePath, int datasetId)
        {
            InitializeComponent();
            folderno = folderNo;
            filepath = filePath;
            datasetid = datasetId;
            this.url = new GetURL();
            this.dbPath = this.url.getdbPath();
            this.sourcePath = this.url.getsourcesPath();
        }

        ValdaTor.Panels.FileManager.FormSuoDeShui frm_suodeshui = new ValdaTor.Panels.FileManager.FormSuoDeShui();

        /// <summary>
        /// Binds the rows for this folder and dataset. The grid columns take their values from the
        /// subcat_code, file_name, file_time, file_size, id and file_path fields of the returned
        /// table.
        /// </summary>
        public void frm_upload_Load(object sender, EventArgs e)
        {            
            UserFileDAL dal = new UserFileDAL();
            SqliteCon dao = new SqliteCon();
            SQLiteConnection conn = dao.GetConnection(dbPath);
            DataTable dt = dal.QueryHasFinish2(conn,folderno,datasetid);
            gridControl1.DataSource = dt;

            // For folder numbers starting with "BC", index 3 ("使用模板") is hidden. The repository
            // item is shared by every row, so the button disappears from all rows.
            if (folderno.StartsWith("BC"))
            {
                repositoryItemButtonEdit1.Buttons[3].Visible = false;
            }
        }
         
        /// <summary>
        /// Adds a new row rather than replacing one: it copies the chosen file, inserts a record
        /// carrying datasetid and rebinds the grid.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            BaseEdit but = sender as BaseEdit;//点击+号上传文件,保存文件信息
            OpenFileDialog ope = new OpenFileDialog();
            ope.Multiselect = false;
            ope.Filter = "excel表格(*.xls)word文档(*.doc,*.docx)图片（*.png,*.jpg）|*.xls;*.doc;*.docx;*.png;*.jpg|所有文件(*.*)|*.*";

            if (ope.ShowDialog() == DialogResult.OK)
            {
                string folderCode = folderno;
                string file = String.Format("{0}\\{1}\\{2}", filepath, folderCode, ope.SafeFileName);
                // Created outside the try below, so a failure here is not reported through the
                // "文件上传失败" message.
                if (!Directory.Exists(filepath + "\\" + folderCode))
                {
                    Directory.CreateDirectory(filepath + "\\" + folderCode); 
                }
                
                FileInfo source = new FileInfo(ope.FileName);
                FileInfo saveSource = new FileInfo(file);
                try
                {
                    // The whole source is read before the target is written, so a re-upload
                    // replaces the previous copy, and the stored copy picked again keeps its content.
                    File.WriteAllBytes(file, File.ReadAllBytes(source.FullName));//复制文件,覆盖之前的版本
                    //保存文件信息
                    UserFile data = new UserFile();
                    // FileDesc and FileName both hold the file name. The delete branch relies on
                    // this to tell these rows apart.
                    data.FileDesc = ope.SafeFileName;
                    data.FileName = ope.SafeFileName;
                    data.FilePath = file;
                    data.FileTime = DateTime.Now.ToString();
                    // Integer division by 1024 rounds down. For example, 2047 bytes gives "1" and
                    // 500 bytes gives "0".
                    data.FileSize = (saveSource.Length / 1024).ToString();//文件大小除以1024变KB
                    data.FolderNo = folderCode;
                    data.DatasetId = datasetid;

                    UserFileDAL dal = new UserFileDAL();
                    SqliteCon dao = new SqliteCon();
                    SQLiteConnection conn = dao.GetConnection(dbPath);
                    // The insert has to come before the query below, or the rebound table would
                    // not contain the new row.
                    dal.InsertData(conn, data);//插入信息表到数据库

                    //更新
                    DataTable dt = dal.QueryHasFinish2(conn, folderno, datasetid);//查询表信息
                    gridControl1.DataSource = dt;//重新绑定
                }
                catch
                {
                    // Any exception from the copy, insert or query ends up here and shows the
                    // picked path.
                    DevExpress.XtraEditors.XtraMessageBox.Show("文件上传失败！"+ope.FileName);
                }

            }//if(dia.showdialog==ok)
        }

        private void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
        }
        /// <summary>
        /// Disposing the form closes the dialog.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Dispatches on the caption of the pressed button, so the strings compared below must
        /// match the captions set in InitializeComponent. It acts on the focused row, and the row's
        /// id must parse as an int.
        /// </summary>
        public void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {//根据相应button操作
            //获取某行
            UserFileDAL dal = new UserFileDAL();
            SqliteCon dao = new SqliteCon();
            SQLiteConnection conn = dao.GetConnection(dbPath);
            DataRow rw = gridView1.GetDataRow(gridView1.FocusedRowHandle);
            ButtonEdit b = (ButtonEdit)sender;
            string folderId = rw["file_path"].ToString();
            int fileId = int.Parse(rw["id"].ToString());
            #region 删除文件
            if (e.Button.Caption == "删除")
            {
                if (folderId.Length == 0 || folderId == null) { return; }
                if (DevExpress.XtraEditors.XtraMessageBox.Show("确定删除?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    FileInfo file = new FileInfo(folderId);
                    file.Delete();//删除文件
                    // Rows added by the supplementary upload have equal subcat_code and file_name,
                    // and go to DeleteData. Any other row goes to DeleteOrinData instead.
                    if (rw["subcat_code"].Equals(rw["file_name"]))
                    {
                        dal.DeleteData(conn, fileId);//从数据库中mark 删除
                    }
                    else
                    {
                        dal.DeleteOrinData(conn, fileId);
                    }
                    DataTable dt1 = dal.QueryHasFinish2(conn, folderno,datasetid);//重新查询刷新数据
                    gridControl1.DataSource = dt1;
                    gridControl1.RefreshDataSource();
                    // Hides the delete button and enables button 1 ("查看上传资料") on the pressed
                    // button's collection.
                    e.Button.Visible = false;
                    e.Button.Collection[1].Enabled = true;
                    DevExpress.XtraEditors.XtraMessageBox.Show("附件已删除");
                }
                    #endregion
            }
            #region 查看文件
            else if (e.Button.Caption == "查看上传资料")
            {
                if (folderId.Length == 0 || folderId == null)
                { return; }
                // Process.Start with a file path hands the file to whatever program is associated
                // with its type.
                if (DevExpress.XtraEditors.XtraMessageBox.Show("是否打开文件?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        Process.Start(folderId);
                    }
                    catch (System.ComponentModel.Win32Exception ex)
                    {
                        // No program opens the file (Mono's shell execute cannot hand it on); the
                        // dialog stays usable, as after a failed open from 使用模板.
                        Console.WriteLine("FormUpload:VIEW:" + ex.ToString());
                    }
                }
            }
            #endregion
            else if (e.Button.Caption == "上传资料")
            {
                // Replaces the file of the existing row: the copy goes to filepath\folderno and
                // UpdateData rewrites record fileId instead of inserting a new one.
                OpenFileDialog ope = new OpenFileDialog();
                ope.Multiselect = false;
                if (ope.ShowDialog() == DialogResult.OK)
                {
                    string folderCode = folderno;
                    string file = filepath + "\\" + folderCode + "\\" + ope.SafeFileName;

                    if (!Directory.Exists(filepath + "\\" + folderCode))
                    {
                        Directory.CreateDirectory(filepath + "\\" + folderCode);
                    }
                    FileInfo source = new FileInfo(ope.FileName);
                    FileInfo saveSource = new FileInfo(file);
                    try
                    {
                        // Overwrites any earlier file with this name; the source is read whole
                        // first, so picking the stored copy itself keeps its content.
                        File.WriteAllBytes(file, File.ReadAllBytes(source.FullName));//复制文件,覆盖之前的版本
                        //保存文件信息
                        UserFile data = new UserFile();
                        data.FileDesc = ope.SafeFileName;
                        data.FileName = ope.SafeFileName;
                        data.FilePath = file;
                        data.FileTime = DateTime.Now.ToString();
                        // Same rounding down to whole KB as in the supplementary upload.
                        data.FileSize = (saveSource.Length / 1024).ToString();//文件大小除以1024变KB
                        data.FolderNo = folderCode;

                        dal.UpdateData(conn, data, fileId);
                        //更新数据
                        DataTable dt3 = dal.QueryHasFinish2(conn, folderno,datasetid);//查询表信息
                        gridControl1.DataSource = dt3;

                        // Ends editing of the focused cell, so the button editor does not stay
                        // open over the freshly bound data.
                        gridView1.CloseEditor();//close determined row's editor
                    }
                    catch
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("文件上传失败！" + ope.FileName);
                    }
                }//if(dia.showdialog==ok) 
            }
                else if (e.Button.Caption == "使用模板")
            {
                //按照勾选的表格模板内容打开
                string subcat = rw["subcat_code"].ToString();
                // Example: with subcat "A01" and folderno "F1", the copy goes to filepath\F1\A01
                // and the template is read from sourcePath\template\F1\A01. An extension is added
                // below.
                string tempFilePath = filepath + "\\" + folderno + "\\" + subcat;//temp file path
                string fileRoute = sourcePath + "\\template" + "\\" + folderno + "\\" + subcat;//原文件路径
                // "1" appends .doc and "2" appends .xls. "0" reports that there is no template and
                // stops. Any other value keeps both paths without an extension.
                string docType = dal.QueryModelStatus(conn, subcat, folderno);
                if (docType.Equals("1")) //原文件路径增加word后缀名
                {
                    fileRoute += ".doc";  tempFilePath += ".doc";
                }
                else if (docType.Equals("2"))//原文件路径增加excel后缀名
                {
                    fileRoute += ".xls";  tempFilePath += ".xls";
                }
                else if (docType.Equals("0"))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("暂无模板文件");
                    return;
                }
                DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show("是否打开模板文件?", "提示",
                    MessageBoxButtons.YesNo);
                // Proceeds only when the user agrees, the template exists and it can be opened
                // exclusively. A "Yes" that fails either file check reaches the message at the
                // else branch.
                if (dr == DialogResult.Yes && File.Exists(fileRoute) && !IsFileInUse(fileRoute))//检查文件是否存在以及是否被占用
                {
                        //创建文件目录
                    if (!Directory.Exists(filepath + "\\" + folderno))
                    {
                        Directory.CreateDirectory(filepath + "\\" + folderno);
                    }
                    try
                    {
                        //复制模板文件-
                        //保存文件信息
                        FileInfo source = new FileInfo(fileRoute);
                        FileInfo saveSource = new FileInfo(tempFilePath);
                        // Creating the file and closing its stream right away, then deleting it,
                        // leaves no file at the target. CopyTo without overwrite needs that,
                        // because it throws when the target exists.
                        using (saveSource.Create())//关闭文件流
                        {
                        }
                        //删除之前育yong过的模板
                        saveSource.Delete();

                        source.CopyTo(tempFilePath);
                        UserFile data = new UserFile();
                        data.FileDesc = subcat;

                        // source.Name includes the extension, so file_name differs from
                        // subcat_code here. Deleting such a row later therefore uses
                        // DeleteOrinData.
                        data.FileName = source.Name;
                        data.FilePath = tempFilePath;
                        data.FileTime = DateTime.Now.ToString();
                        data.FileSize = (saveSource.Length / 1024).ToString();
                        data.FolderNo = folderno;

                        dal.UpdateData(conn, data, fileId);

                        //更新数据 
                        DataTable dt4 = dal.QueryHasFinish2(conn, folderno,datasetid);//查询表信息
                        gridControl1.DataSource = dt4;

                        gridView1.CloseEditor();
                        // Opens the copy, not the template, so edits stay in the user's folder.
                        Process.Start(tempFilePath);//打开模板文件
                    }
                    catch (Exception ex)
                    {
                        // In debug mode the exception propagates. Otherwise it is only written to
                        // the console and the dialog stays open.
                        if (globalFlag.debugFlag) throw;
                        Console.WriteLine("FormUpload:USEMODEL:" + ex.ToString());
                    }
                }
                else if (dr == DialogResult.Yes)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("模板文件被移动或修改!");
                }
            }  
        }
        /// <summary>
        /// Returns true whenever the file cannot be opened for reading with FileShare.None. A
        /// missing file or a denied access therefore also counts as "in use". Only a successful
        /// open gives false, and that stream is closed again in finally.
        /// </summary>
        public static bool IsFileInUse(string fileName)
        {
            bool inUse = true;
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                inUse = false;
            }
            catch
            { }

            finally
            {
                if (fs != null)
                    fs.Close();
            }
            return inUse;
        }
    }
}
