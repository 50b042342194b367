namespace ValdaTor.Panels
{
    partial class FormUpload
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpload));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.FileDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FileTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FileSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CaoZuo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.FileId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FilePath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.uploadmoreBtn = new DevExpress.XtraEditors.SimpleButton();
            this.cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControl1.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gridControl1.Size = new System.Drawing.Size(1200, 310);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.FileDesc,
            this.FileName,
            this.FileTime,
            this.FileSize,
            this.CaoZuo,
            this.FileId,
            this.FilePath});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView1_CustomRowCellEdit);
            // 
            // FileDesc
            // 
            this.FileDesc.AppearanceHeader.Font = new System.Drawing.Font("黑体", 9F);
            this.FileDesc.AppearanceHeader.Options.UseFont = true;
            this.FileDesc.AppearanceHeader.Options.UseTextOptions = true;
            this.FileDesc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FileDesc.Caption = "文件内容";
            this.FileDesc.FieldName = "subcat_code";
            this.FileDesc.Name = "FileDesc";
            this.FileDesc.OptionsColumn.AllowEdit = false;
            this.FileDesc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.FileDesc.Visible = true;
            this.FileDesc.VisibleIndex = 0;
            this.FileDesc.Width = 413;
            // 
            // FileName
            // 
            this.FileName.AppearanceHeader.Font = new System.Drawing.Font("黑体", 9F);
            this.FileName.AppearanceHeader.Options.UseFont = true;
            this.FileName.AppearanceHeader.Options.UseTextOptions = true;
            this.FileName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FileName.Caption = "文件名称";
            this.FileName.FieldName = "file_name";
            this.FileName.Name = "FileName";
            this.FileName.OptionsColumn.AllowEdit = false;
            this.FileName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.FileName.Visible = true;
            this.FileName.VisibleIndex = 1;
            this.FileName.Width = 232;
            // 
            // FileTime
            // 
            this.FileTime.AppearanceHeader.Font = new System.Drawing.Font("黑体", 9F);
            this.FileTime.AppearanceHeader.Options.UseFont = true;
            this.FileTime.AppearanceHeader.Options.UseTextOptions = true;
            this.FileTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FileTime.Caption = "上传时间";
            this.FileTime.FieldName = "file_time";
            this.FileTime.Name = "FileTime";
            this.FileTime.OptionsColumn.AllowEdit = false;
            this.FileTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.FileTime.Visible = true;
            this.FileTime.VisibleIndex = 2;
            this.FileTime.Width = 118;
            // 
            // FileSize
            // 
            this.FileSize.AppearanceCell.Options.UseTextOptions = true;
            this.FileSize.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.FileSize.AppearanceHeader.Font = new System.Drawing.Font("黑体", 9F);
            this.FileSize.AppearanceHeader.Options.UseFont = true;
            this.FileSize.AppearanceHeader.Options.UseTextOptions = true;
            this.FileSize.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FileSize.Caption = "文件\n大小\n(KB)";
            this.FileSize.FieldName = "file_size";
            this.FileSize.Name = "FileSize";
            this.FileSize.OptionsColumn.AllowEdit = false;
            this.FileSize.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.FileSize.Visible = true;
            this.FileSize.VisibleIndex = 3;
            this.FileSize.Width = 83;
            // 
            // CaoZuo
            // 
            this.CaoZuo.AppearanceHeader.Font = new System.Drawing.Font("黑体", 9F);
            this.CaoZuo.AppearanceHeader.Options.UseFont = true;
            this.CaoZuo.AppearanceHeader.Options.UseTextOptions = true;
            this.CaoZuo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CaoZuo.Caption = "操作(多个文件可以打压缩包上传)";
            this.CaoZuo.ColumnEdit = this.repositoryItemButtonEdit1;
            this.CaoZuo.Name = "CaoZuo";
            this.CaoZuo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.CaoZuo.Visible = true;
            this.CaoZuo.VisibleIndex = 4;
            this.CaoZuo.Width = 520;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            serializableAppearanceObject4.Options.UseImage = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "上传资料", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "上传指定资料", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "查看上传资料", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "删除", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "删除该项文件", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "使用模板", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // FileId
            // 
            this.FileId.Caption = "gridColumn5";
            this.FileId.FieldName = "id";
            this.FileId.Name = "FileId";
            this.FileId.OptionsColumn.AllowEdit = false;
            // 
            // FilePath
            // 
            this.FilePath.Caption = "gridColumn6";
            this.FilePath.FieldName = "file_path";
            this.FilePath.Name = "FilePath";
            this.FilePath.OptionsColumn.AllowEdit = false;
            // 
            // uploadmoreBtn
            // 
            this.uploadmoreBtn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.uploadmoreBtn.Appearance.Font = new System.Drawing.Font("黑体", 10F);
            this.uploadmoreBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.uploadmoreBtn.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("uploadmoreBtn.Appearance.Image")));
            this.uploadmoreBtn.Appearance.Options.UseFont = true;
            this.uploadmoreBtn.Appearance.Options.UseForeColor = true;
            this.uploadmoreBtn.Appearance.Options.UseImage = true;
            this.uploadmoreBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uploadmoreBtn.BackgroundImage")));
            this.uploadmoreBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.uploadmoreBtn.Location = new System.Drawing.Point(437, 334);
            this.uploadmoreBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.uploadmoreBtn.Name = "uploadmoreBtn";
            this.uploadmoreBtn.Size = new System.Drawing.Size(140, 26);
            this.uploadmoreBtn.TabIndex = 1;
            this.uploadmoreBtn.Text = "上传补充资料";
            this.uploadmoreBtn.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cancelBtn.Appearance.Font = new System.Drawing.Font("黑体", 10F);
            this.cancelBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.cancelBtn.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("cancelBtn.Appearance.Image")));
            this.cancelBtn.Appearance.Options.UseFont = true;
            this.cancelBtn.Appearance.Options.UseForeColor = true;
            this.cancelBtn.Appearance.Options.UseImage = true;
            this.cancelBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cancelBtn.BackgroundImage")));
            this.cancelBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.cancelBtn.Location = new System.Drawing.Point(634, 334);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(95, 26);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "关闭";
            this.cancelBtn.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // FormUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 397);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.uploadmoreBtn);
            this.Controls.Add(this.gridControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpload";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文件上传管理";
            this.Load += new System.EventHandler(this.frm_upload_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn FileDesc;
        private DevExpress.XtraGrid.Columns.GridColumn FileName;
        private DevExpress.XtraGrid.Columns.GridColumn FileTime;
        private DevExpress.XtraGrid.Columns.GridColumn CaoZuo;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn FileId;
        private DevExpress.XtraEditors.SimpleButton uploadmoreBtn;
        private DevExpress.XtraEditors.SimpleButton cancelBtn;
        private DevExpress.XtraGrid.Columns.GridColumn FilePath;
        private DevExpress.XtraGrid.Columns.GridColumn FileSize;
    }
}
