/*
 * Lists the attachment folders defined in eti_file_subcat. Double-clicking one opens FormUpload as
 * a modal dialog for that folder, with the upload directory and dataSetID. Callers set the public
 * dataSetID before showing the window; it is read only at double-click time.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using ValdaTor.DALs;
using ValdaTor.FileManager;

namespace ValdaTor.Panels.FileManager
{
    /// <summary>
    /// 所得税附报资料管理：列出资料文件夹，双击一个文件夹打开它的文件上传管理(FormUpload)。
    /// 构造时不建 FormUpload（FormUpload 自己有一个本类的字段）。
    /// </summary>
    public class FormSuoDeShui : Form
    {
        public int dataSetID;
        private ListBox lstFolder = new ListBox();

        public FormSuoDeShui()
        {
            Text = "附报资料管理（双击打开文件夹）";
            StartPosition = FormStartPosition.CenterScreen;
            lstFolder.Dock = DockStyle.Fill;
            lstFolder.DoubleClick += lstFolder_DoubleClick;
            Controls.Add(lstFolder);
            Load += FormSuoDeShui_Load;
        }

        private void FormSuoDeShui_Load(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = new SqliteCon().GetConnection(new GetURL().getdbPath()))
            {
                DataTable dt = new DataTable();
                // Grouping by folder_no gives one entry per folder, ordered by the first row each
                // folder appears in. The displayed text joins the folder number and name with two
                // spaces.
                new SQLiteDataAdapter("select folder_no, folder_no||'  '||folder_name as folder from eti_file_subcat group by folder_no order by min(rowid)", conn).Fill(dt);
                lstFolder.DisplayMember = "folder";
                lstFolder.ValueMember = "folder_no";
                // The table is filled before the connection closes and stays bound to the list
                // afterwards.
                lstFolder.DataSource = dt;
            }
        }

        private void lstFolder_DoubleClick(object sender, EventArgs e)
        {
            // SelectedValue is null when the list is empty or nothing is selected, so no dialog
            // opens.
            if (lstFolder.SelectedValue == null) return;
            new FormUpload(lstFolder.SelectedValue.ToString(), new GetURL().getuploadfilePath(), dataSetID).ShowDialog(this);
        }
    }
}
