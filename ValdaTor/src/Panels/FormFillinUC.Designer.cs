namespace ValdaTor.Panels
{
    partial class FormFillinUC
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFillinUC));
            this.basePanel = new System.Windows.Forms.Panel();
            this.documentManager1 = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            this.documentGroup1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.DocumentGroup(this.components);
            this.document1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(this.components);
            this.docFormList = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(this.components);
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dpFormInstruc = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.lblFormInstruction = new System.Windows.Forms.Label();
            this.dpItemGuide = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel6_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.lblItemGuide = new System.Windows.Forms.Label();
            this.dpGridForm = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.lblA104000 = new System.Windows.Forms.Label();
            this.btnBackToFormList = new System.Windows.Forms.Button();
            this.pnlDataGridView = new DevExpress.XtraEditors.XtraScrollableControl();
            this.dgvFormFillin = new System.Windows.Forms.DataGridView();
            this.pnlGridViewBanner = new System.Windows.Forms.Panel();
            this.pnlBottomBanner = new System.Windows.Forms.Panel();
            this.pnlTopBanner = new System.Windows.Forms.Panel();
            this.btnDataEntryCalculate = new System.Windows.Forms.Button();
            this.btnDataEntryUpdate = new System.Windows.Forms.Button();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.dpFormList = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(ValdaTor.waitFormLoadUserData), true, true, typeof(System.Windows.Forms.UserControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.document2 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.document1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.docFormList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.dpFormInstruc.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            this.dpItemGuide.SuspendLayout();
            this.dockPanel6_Container.SuspendLayout();
            this.dpGridForm.SuspendLayout();
            this.dockPanel3_Container.SuspendLayout();
            this.pnlDataGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormFillin)).BeginInit();
            this.dpFormList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.document2)).BeginInit();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(704, 598);
            this.basePanel.TabIndex = 0;
            // 
            // documentManager1
            // 
            this.documentManager1.ContainerControl = this;
            this.documentManager1.View = this.tabbedView1;
            this.documentManager1.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView1});
            // 
            // tabbedView1
            // 
            this.tabbedView1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.tabbedView1.Appearance.Options.UseBackColor = true;
            this.tabbedView1.DocumentGroupProperties.HeaderButtons = DevExpress.XtraTab.TabButtons.None;
            this.tabbedView1.DocumentGroupProperties.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Never;
            this.tabbedView1.DocumentGroupProperties.ShowDocumentSelectorButton = false;
            this.tabbedView1.DocumentGroupProperties.ShowTabHeader = false;
            this.tabbedView1.DocumentGroups.AddRange(new DevExpress.XtraBars.Docking2010.Views.Tabbed.DocumentGroup[] {
            this.documentGroup1});
            this.tabbedView1.Documents.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseDocument[] {
            this.docFormList,
            this.document1,
            this.document2});
            this.tabbedView1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tabbedView1.UseDocumentSelector = DevExpress.Utils.DefaultBoolean.False;
            // 
            // documentGroup1
            // 
            this.documentGroup1.Items.AddRange(new DevExpress.XtraBars.Docking2010.Views.Tabbed.Document[] {
            this.document1,
            this.docFormList,
            this.document2});
            // 
            // document1
            // 
            this.document1.Caption = "";
            this.document1.ControlName = "dpGridForm";
            this.document1.FloatLocation = new System.Drawing.Point(72, 129);
            this.document1.FloatSize = new System.Drawing.Size(200, 635);
            this.document1.Properties.AllowClose = DevExpress.Utils.DefaultBoolean.False;
            this.document1.Properties.AllowFloat = DevExpress.Utils.DefaultBoolean.True;
            this.document1.Properties.AllowFloatOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
            this.document1.Properties.TabWidth = 150;
            // 
            // docFormList
            // 
            this.docFormList.Caption = "      申报表单";
            this.docFormList.ControlName = "dpFormList";
            this.docFormList.FloatLocation = new System.Drawing.Point(0, 0);
            this.docFormList.FloatSize = new System.Drawing.Size(200, 200);
            this.docFormList.Properties.AllowClose = DevExpress.Utils.DefaultBoolean.False;
            this.docFormList.Properties.AllowFloat = DevExpress.Utils.DefaultBoolean.True;
            this.docFormList.Properties.AllowFloatOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
            this.docFormList.Properties.TabWidth = 150;
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1,
            this.dpGridForm,
            this.dpFormList});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane"});
            // 
            // panelContainer1
            // 
            this.panelContainer1.Controls.Add(this.dpFormInstruc);
            this.panelContainer1.Controls.Add(this.dpItemGuide);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelContainer1.ID = new System.Guid("726cc590-5f62-4d5e-8953-54a139851dea");
            this.panelContainer1.Location = new System.Drawing.Point(704, 0);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(200, 200);
            this.panelContainer1.Size = new System.Drawing.Size(200, 598);
            this.panelContainer1.Text = "panelContainer1";
            // 
            // dpFormInstruc
            // 
            this.dpFormInstruc.AllowBorderColorBlending = true;
            this.dpFormInstruc.AutoScroll = true;
            this.dpFormInstruc.Controls.Add(this.dockPanel2_Container);
            this.dpFormInstruc.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpFormInstruc.FloatVertical = true;
            this.dpFormInstruc.Font = new System.Drawing.Font("宋体", 11F);
            this.dpFormInstruc.ForeColor = System.Drawing.Color.Black;
            this.dpFormInstruc.ID = new System.Guid("7588d44e-4809-4972-b2c7-a1e7d92ff4ea");
            this.dpFormInstruc.Location = new System.Drawing.Point(0, 0);
            this.dpFormInstruc.Name = "dpFormInstruc";
            this.dpFormInstruc.Options.AllowFloating = false;
            this.dpFormInstruc.Options.FloatOnDblClick = false;
            this.dpFormInstruc.Options.ShowCloseButton = false;
            this.dpFormInstruc.Options.ShowMaximizeButton = false;
            this.dpFormInstruc.OriginalSize = new System.Drawing.Size(200, 298);
            this.dpFormInstruc.Size = new System.Drawing.Size(200, 298);
            this.dpFormInstruc.Text = "填报提示";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.lblFormInstruction);
            this.dockPanel2_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(192, 271);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // lblFormInstruction
            // 
            this.lblFormInstruction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblFormInstruction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFormInstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormInstruction.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFormInstruction.Location = new System.Drawing.Point(0, 0);
            this.lblFormInstruction.Name = "lblFormInstruction";
            this.lblFormInstruction.Padding = new System.Windows.Forms.Padding(6);
            this.lblFormInstruction.Size = new System.Drawing.Size(192, 271);
            this.lblFormInstruction.TabIndex = 0;
            this.toolTip1.SetToolTip(this.lblFormInstruction, "如果提示内容过多，您可以双击进行放大阅读");
            this.lblFormInstruction.DoubleClick += new System.EventHandler(this.lblItemGuide_Click);
            // 
            // dpItemGuide
            // 
            this.dpItemGuide.AutoScroll = true;
            this.dpItemGuide.Controls.Add(this.dockPanel6_Container);
            this.dpItemGuide.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dpItemGuide.Font = new System.Drawing.Font("宋体", 11F);
            this.dpItemGuide.ForeColor = System.Drawing.Color.Black;
            this.dpItemGuide.ID = new System.Guid("173f9a80-bd33-479a-a089-0434c5b127c5");
            this.dpItemGuide.Location = new System.Drawing.Point(0, 298);
            this.dpItemGuide.Name = "dpItemGuide";
            this.dpItemGuide.Options.AllowFloating = false;
            this.dpItemGuide.Options.FloatOnDblClick = false;
            this.dpItemGuide.Options.ShowCloseButton = false;
            this.dpItemGuide.Options.ShowMaximizeButton = false;
            this.dpItemGuide.OriginalSize = new System.Drawing.Size(200, 200);
            this.dpItemGuide.Size = new System.Drawing.Size(200, 300);
            this.dpItemGuide.Text = "税务师指引";
            // 
            // dockPanel6_Container
            // 
            this.dockPanel6_Container.Controls.Add(this.lblItemGuide);
            this.dockPanel6_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel6_Container.Name = "dockPanel6_Container";
            this.dockPanel6_Container.Size = new System.Drawing.Size(192, 273);
            this.dockPanel6_Container.TabIndex = 0;
            // 
            // lblItemGuide
            // 
            this.lblItemGuide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.lblItemGuide.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblItemGuide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemGuide.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblItemGuide.Location = new System.Drawing.Point(0, 0);
            this.lblItemGuide.Name = "lblItemGuide";
            this.lblItemGuide.Padding = new System.Windows.Forms.Padding(6);
            this.lblItemGuide.Size = new System.Drawing.Size(192, 273);
            this.lblItemGuide.TabIndex = 3;
            this.toolTip1.SetToolTip(this.lblItemGuide, "如果提示内容过多，您可以双击进行放大阅读");
            this.lblItemGuide.DoubleClick += new System.EventHandler(this.lblItemGuide_Click);
            // 
            // dpGridForm
            // 
            this.dpGridForm.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.dpGridForm.Appearance.Options.UseBackColor = true;
            this.dpGridForm.Appearance.Options.UseImage = true;
            this.dpGridForm.Controls.Add(this.dockPanel3_Container);
            this.dpGridForm.DockedAsTabbedDocument = true;
            this.dpGridForm.FloatLocation = new System.Drawing.Point(72, 129);
            this.dpGridForm.FloatSize = new System.Drawing.Size(200, 635);
            this.dpGridForm.FloatVertical = true;
            this.dpGridForm.ID = new System.Guid("79270dce-5690-4801-9709-202adda1c46b");
            this.dpGridForm.Name = "dpGridForm";
            this.dpGridForm.Options.AllowDockBottom = false;
            this.dpGridForm.Options.AllowDockFill = false;
            this.dpGridForm.Options.AllowDockLeft = false;
            this.dpGridForm.Options.AllowDockRight = false;
            this.dpGridForm.Options.AllowDockTop = false;
            this.dpGridForm.Options.FloatOnDblClick = false;
            this.dpGridForm.Options.ShowAutoHideButton = false;
            this.dpGridForm.Options.ShowCloseButton = false;
            this.dpGridForm.Options.ShowMaximizeButton = false;
            this.dpGridForm.OriginalSize = new System.Drawing.Size(200, 200);
            this.dpGridForm.SavedIndex = 1;
            this.dpGridForm.SavedMdiDocument = true;
            this.dpGridForm.SizeChanged += new System.EventHandler(this.dpGridForm_SizeChanged);
            // 
            // dockPanel3_Container
            // 
            this.dockPanel3_Container.Controls.Add(this.lblA104000);
            this.dockPanel3_Container.Controls.Add(this.btnBackToFormList);
            this.dockPanel3_Container.Controls.Add(this.pnlDataGridView);
            this.dockPanel3_Container.Controls.Add(this.pnlBottomBanner);
            this.dockPanel3_Container.Controls.Add(this.pnlTopBanner);
            this.dockPanel3_Container.Controls.Add(this.btnDataEntryCalculate);
            this.dockPanel3_Container.Controls.Add(this.btnDataEntryUpdate);
            this.dockPanel3_Container.Controls.Add(this.lblFormTitle);
            this.dockPanel3_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel3_Container.Name = "dockPanel3_Container";
            this.dockPanel3_Container.Size = new System.Drawing.Size(698, 592);
            this.dockPanel3_Container.TabIndex = 0;
            // 
            // lblA104000
            // 
            this.lblA104000.AutoSize = true;
            this.lblA104000.Font = new System.Drawing.Font("宋体", 9F);
            this.lblA104000.ForeColor = System.Drawing.Color.Red;
            this.lblA104000.Location = new System.Drawing.Point(35, 56);
            this.lblA104000.Name = "lblA104000";
            this.lblA104000.Size = new System.Drawing.Size(545, 12);
            this.lblA104000.TabIndex = 7;
            this.lblA104000.Text = "若您的财务费用合计数与会计报表不一致，可能是由于您的利息收入在贷方核算，请您手动进行修改！";
            this.lblA104000.Visible = false;
            // 
            // btnBackToFormList
            // 
            this.btnBackToFormList.BackColor = System.Drawing.Color.Transparent;
            this.btnBackToFormList.BackgroundImage = global::ValdaTor.Properties.Resources.btnBackgroud;
            this.btnBackToFormList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBackToFormList.FlatAppearance.BorderSize = 0;
            this.btnBackToFormList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBackToFormList.Font = new System.Drawing.Font("黑体", 10F);
            this.btnBackToFormList.ForeColor = System.Drawing.Color.White;
            this.btnBackToFormList.Image = global::ValdaTor.Properties.Resources.btnBackgroud;
            this.btnBackToFormList.Location = new System.Drawing.Point(3, 529);
            this.btnBackToFormList.Margin = new System.Windows.Forms.Padding(0);
            this.btnBackToFormList.Name = "btnBackToFormList";
            this.btnBackToFormList.Size = new System.Drawing.Size(103, 30);
            this.btnBackToFormList.TabIndex = 0;
            this.btnBackToFormList.Text = "<< 返回列表";
            this.btnBackToFormList.UseVisualStyleBackColor = false;
            this.btnBackToFormList.Click += new System.EventHandler(this.btnBackToFormList_Click);
            // 
            // pnlDataGridView
            // 
            this.pnlDataGridView.AlwaysScrollActiveControlIntoView = false;
            this.pnlDataGridView.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.pnlDataGridView.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.pnlDataGridView.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.pnlDataGridView.Appearance.Options.UseBackColor = true;
            this.pnlDataGridView.Appearance.Options.UseBorderColor = true;
            this.pnlDataGridView.Appearance.Options.UseFont = true;
            this.pnlDataGridView.Controls.Add(this.dgvFormFillin);
            this.pnlDataGridView.Controls.Add(this.pnlGridViewBanner);
            this.pnlDataGridView.Location = new System.Drawing.Point(3, 158);
            this.pnlDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDataGridView.Name = "pnlDataGridView";
            this.pnlDataGridView.Size = new System.Drawing.Size(493, 164);
            this.pnlDataGridView.TabIndex = 6;
            this.pnlDataGridView.SizeChanged += new System.EventHandler(this.pnlDataGridView_SizeChanged);
            // 
            // dgvFormFillin
            // 
            this.dgvFormFillin.AllowUserToAddRows = false;
            this.dgvFormFillin.AllowUserToDeleteRows = false;
            this.dgvFormFillin.AllowUserToResizeColumns = false;
            this.dgvFormFillin.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvFormFillin.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFormFillin.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.dgvFormFillin.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFormFillin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFormFillin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFormFillin.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFormFillin.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvFormFillin.EnableHeadersVisualStyles = false;
            this.dgvFormFillin.Location = new System.Drawing.Point(0, 77);
            this.dgvFormFillin.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFormFillin.MultiSelect = false;
            this.dgvFormFillin.Name = "dgvFormFillin";
            this.dgvFormFillin.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFormFillin.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvFormFillin.RowHeadersWidth = 25;
            this.dgvFormFillin.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvFormFillin.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvFormFillin.RowTemplate.DefaultCellStyle.NullValue = null;
            this.dgvFormFillin.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gainsboro;
            this.dgvFormFillin.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvFormFillin.RowTemplate.Height = 30;
            // The grid is sized to its columns (pnlDataGridView scrolls it sideways); with both bars
            // allowed, Mono decides each from the other's last state and flips them for ever on a
            // grid sized exactly to its rows.
            this.dgvFormFillin.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvFormFillin.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvFormFillin.Size = new System.Drawing.Size(480, 34);
            this.dgvFormFillin.TabIndex = 1;
            this.dgvFormFillin.TabStop = false;
            this.dgvFormFillin.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFormFillin_CellClick);
            this.dgvFormFillin.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFormFillin_CellContentDoubleClick);
            this.dgvFormFillin.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvFormFillin_CellPainting);
            this.dgvFormFillin.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFormFillin_CellValidated);
            this.dgvFormFillin.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvFormFillin_CellValidating);
            this.dgvFormFillin.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvFormFillin_EditingControlShowing);
            this.dgvFormFillin.VisibleChanged += new System.EventHandler(this.dgvFormFillin_VisibleChanged);
            this.dgvFormFillin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvFormFillin_MouseDown);
            // 
            // pnlGridViewBanner
            // 
            this.pnlGridViewBanner.Location = new System.Drawing.Point(0, 25);
            this.pnlGridViewBanner.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGridViewBanner.Name = "pnlGridViewBanner";
            this.pnlGridViewBanner.Size = new System.Drawing.Size(200, 25);
            this.pnlGridViewBanner.TabIndex = 2;
            // 
            // pnlBottomBanner
            // 
            this.pnlBottomBanner.AutoScroll = true;
            this.pnlBottomBanner.Location = new System.Drawing.Point(1, 352);
            this.pnlBottomBanner.Name = "pnlBottomBanner";
            this.pnlBottomBanner.Size = new System.Drawing.Size(678, 68);
            this.pnlBottomBanner.TabIndex = 4;
            // 
            // pnlTopBanner
            // 
            this.pnlTopBanner.Location = new System.Drawing.Point(0, 84);
            this.pnlTopBanner.Name = "pnlTopBanner";
            this.pnlTopBanner.Size = new System.Drawing.Size(678, 68);
            this.pnlTopBanner.TabIndex = 4;
            // 
            // btnDataEntryCalculate
            // 
            this.btnDataEntryCalculate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDataEntryCalculate.BackgroundImage")));
            this.btnDataEntryCalculate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDataEntryCalculate.Font = new System.Drawing.Font("黑体", 10F);
            this.btnDataEntryCalculate.ForeColor = System.Drawing.Color.White;
            this.btnDataEntryCalculate.Location = new System.Drawing.Point(486, 529);
            this.btnDataEntryCalculate.Name = "btnDataEntryCalculate";
            this.btnDataEntryCalculate.Size = new System.Drawing.Size(125, 30);
            this.btnDataEntryCalculate.TabIndex = 1;
            this.btnDataEntryCalculate.Text = "查看科目余额表";
            this.btnDataEntryCalculate.UseVisualStyleBackColor = false;
            this.btnDataEntryCalculate.Click += new System.EventHandler(this.btnDataEntryCalculate_Click_1);
            // 
            // btnDataEntryUpdate
            // 
            this.btnDataEntryUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDataEntryUpdate.BackgroundImage")));
            this.btnDataEntryUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDataEntryUpdate.Font = new System.Drawing.Font("黑体", 10F);
            this.btnDataEntryUpdate.ForeColor = System.Drawing.Color.White;
            this.btnDataEntryUpdate.Location = new System.Drawing.Point(251, 529);
            this.btnDataEntryUpdate.Name = "btnDataEntryUpdate";
            this.btnDataEntryUpdate.Size = new System.Drawing.Size(106, 30);
            this.btnDataEntryUpdate.TabIndex = 2;
            this.btnDataEntryUpdate.Text = "保存";
            this.btnDataEntryUpdate.UseVisualStyleBackColor = true;
            this.btnDataEntryUpdate.Click += new System.EventHandler(this.btnDataEntryUpdate_Click);
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.Font = new System.Drawing.Font("黑体", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFormTitle.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblFormTitle.Location = new System.Drawing.Point(0, 0);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(678, 81);
            this.lblFormTitle.TabIndex = 0;
            this.lblFormTitle.Text = "您需填写以下表格";
            this.lblFormTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dpFormList
            // 
            this.dpFormList.Controls.Add(this.controlContainer1);
            this.dpFormList.DockedAsTabbedDocument = true;
            this.dpFormList.ID = new System.Guid("c6126c97-8b90-46d7-8ec7-193717cba6f8");
            this.dpFormList.Name = "dpFormList";
            this.dpFormList.Options.AllowDockBottom = false;
            this.dpFormList.Options.AllowDockFill = false;
            this.dpFormList.Options.AllowDockLeft = false;
            this.dpFormList.Options.AllowDockRight = false;
            this.dpFormList.Options.AllowDockTop = false;
            this.dpFormList.Options.FloatOnDblClick = false;
            this.dpFormList.Options.ShowAutoHideButton = false;
            this.dpFormList.Options.ShowCloseButton = false;
            this.dpFormList.Options.ShowMaximizeButton = false;
            this.dpFormList.OriginalSize = new System.Drawing.Size(200, 200);
            this.dpFormList.SavedIndex = 2;
            this.dpFormList.SavedMdiDocument = true;
            this.dpFormList.Text = "申报表单";
            this.dpFormList.SizeChanged += new System.EventHandler(this.dpFormList_SizeChanged);
            // 
            // controlContainer1
            // 
            this.controlContainer1.Location = new System.Drawing.Point(0, 0);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(698, 592);
            this.controlContainer1.TabIndex = 0;
            // 
            // splashScreenManager
            // 
            this.splashScreenManager.ClosingDelay = 500;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // document2
            // 
            this.document2.Caption = "";
            this.document2.ControlName = "dpGridForm";
            this.document2.FloatLocation = new System.Drawing.Point(72, 129);
            this.document2.FloatSize = new System.Drawing.Size(200, 635);
            this.document2.Properties.AllowClose = DevExpress.Utils.DefaultBoolean.False;
            this.document2.Properties.AllowFloat = DevExpress.Utils.DefaultBoolean.True;
            this.document2.Properties.AllowFloatOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
            // 
            // FormFillinUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.basePanel);
            this.Controls.Add(this.panelContainer1);
            this.Name = "FormFillinUC";
            this.Size = new System.Drawing.Size(904, 598);
            this.Load += new System.EventHandler(this.FormFillinUC_Load);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.FormFillinUC_ControlRemoved);
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.document1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.docFormList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.dpFormInstruc.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            this.dpItemGuide.ResumeLayout(false);
            this.dockPanel6_Container.ResumeLayout(false);
            this.dpGridForm.ResumeLayout(false);
            this.dockPanel3_Container.ResumeLayout(false);
            this.dockPanel3_Container.PerformLayout();
            this.pnlDataGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormFillin)).EndInit();
            this.dpFormList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.document2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel basePanel;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager1;
        private DevExpress.XtraBars.Docking.DockPanel dpFormInstruc;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView1;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dpGridForm;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraBars.Docking.DockPanel dpItemGuide;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel6_Container;
        private System.Windows.Forms.DataGridView dgvFormFillin;
        private System.Windows.Forms.Label lblFormInstruction;
        private System.Windows.Forms.Button btnDataEntryUpdate;
        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.Button btnDataEntryCalculate;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.DocumentGroup documentGroup1;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document docFormList;
        private DevExpress.XtraBars.Docking.DockPanel dpFormList;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document1;
        private System.Windows.Forms.Panel pnlBottomBanner;
        private System.Windows.Forms.Panel pnlTopBanner;
        private System.Windows.Forms.Panel pnlGridViewBanner;
        private DevExpress.XtraEditors.XtraScrollableControl pnlDataGridView;
        private System.Windows.Forms.Button btnBackToFormList;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblItemGuide;
        private System.Windows.Forms.Label lblA104000;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        public static double dgvA107015_D30 = 0;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document2;

        
    }
}
