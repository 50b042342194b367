/*
 * Previews one form from an etiDataModel in a grid, with optional extra panels above, beside or
 * below it. setDataModel must be called first. loadFormSelected then turns a form code into
 * zero-based category and form positions, kept in catIdx and formIdx. It binds that form's
 * DataTable to the grid, attaches the panels used by six special forms, sizes the grid and writes
 * saved values into its cells. FormPreview_Shown, called directly for a window that is already
 * showing, hides rows, inserts drop-down cells and styles the cells. The two SizeChanged handlers
 * stack and center the title, banners and grid whenever sizes change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValdaTor.Panels
{
    public partial class FormPreview : Form
    {
        /// <summary>
        /// The seven extra panels are built once in the constructor. The same instances are added
        /// back to a banner each time their form is loaded into this window.
        /// </summary>
        Forms.Panel_A107041T panel_A107041T;   //用来creat表107041T
        Forms.Panel_A107042T panel_A107042T;   //用来creat表107042T
        Forms.Panel_A107050_BA panel_A107050BA; //用来creat表107050BA
        Forms.Panel_A107050_B panel_A107050B;  //用来creat表107050B
        Forms.Panel_A109010 panel_A109010;      //用来creat表109010
        Forms.Panel_A105081T panel_A105081T;    //用来creat表105081T
        Forms.Panel_A107015 panel_A107015T;     //用来creat表107015T
        /// <summary>
        /// Zero-based category and form positions written by getFrmIdxByFrmCode in
        /// loadFormSelected. FormPreview_Shown and formatItemsDTByFormIndex read them, so they must
        /// be set before either runs.
        /// </summary>
        private int catIdx = 0;                         //指针
        private int formIdx = 0;                        //指针

        /// <summary>
        /// Every loader reads etiFormCat[...].etiForms[...] from this model. setDataModel must
        /// therefore run before loadFormSelected, or the first access fails on a null field.
        /// </summary>
        private etiDataModel formDM;  //成员变量

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormPreview()
        {
            InitializeComponent();
            // Mono binds a grid again when its handle is created (at Show), which drops the captions
            // and settings a load makes: the handle comes first.
            IntPtr handle = dgvFormFillin.Handle;
            // The banners start with zero height, so until a special form attaches a panel the
            // layout only holds the title and the grid.
            pnlTopBanner.Height = 0;
            pnlGridViewBanner.Height = 0;
            pnlBottomBanner.Height = 0;
            panel_A107041T = new Forms.Panel_A107041T();
            panel_A107042T = new Forms.Panel_A107042T();
            panel_A107050BA = new Forms.Panel_A107050_BA();
            panel_A107050B = new Forms.Panel_A107050_B();
            panel_A109010 = new Forms.Panel_A109010();
            panel_A105081T = new Forms.Panel_A105081T();
            panel_A107015T = new Forms.Panel_A107015();
        }

        /// <summary>
        /// 设置数据模型
        /// </summary>
        /// <param name="tmpDM">数据模型</param>
        public void setDataModel(etiDataModel tmpDM)
        {
            this.formDM = tmpDM;
        }

        /// <summary>
        /// Stacks the parts from top to bottom: title, top banner, grid panel, bottom banner. Each
        /// is centered when the container is wider than it and pinned to the left edge otherwise.
        /// For example, with a container 800 wide and a title 300 wide, the title X is (800 - 300)
        /// / 2 = 250.
        /// </summary>
        private void xscPanel_SizeChanged(object sender, EventArgs e)
        {
            if (xscPanel.Width > lblFormTitle.Width)
            {
                lblFormTitle.Location = new Point(Convert.ToInt32((xscPanel.Width - lblFormTitle.Width) / 2), lblFormTitle.Location.Y);
            }
            else
            {
                lblFormTitle.Location = new Point(0, lblFormTitle.Location.Y);
            }

            if (xscPanel.Width > pnlTopBanner.Width)
            {
                pnlTopBanner.Location = new Point(Convert.ToInt32((xscPanel.Width - pnlTopBanner.Width) / 2), lblFormTitle.Height);
            }
            else
            {
                pnlTopBanner.Location = new Point(0, lblFormTitle.Height);
            }

            pnlDataGridView.Width = xscPanel.Width;
            // The grid panel takes the remaining height minus 20, then is cut back to the grid
            // plus its banner plus 20. For example, 600 - 30 (title) - 0 - 0 - 20 = 550, which is
            // more than a 200-high grid with no banner, so the height becomes 220.
            pnlDataGridView.Height = xscPanel.Height - lblFormTitle.Height - pnlTopBanner.Height - pnlBottomBanner.Height - 20;
            if (pnlDataGridView.Height > dgvFormFillin.Height + pnlGridViewBanner.Height)
            {//尺寸矫正
                pnlDataGridView.Height = dgvFormFillin.Height + pnlGridViewBanner.Height + 20;
            }
            // The grid panel starts right under the title and top banner.
            pnlDataGridView.Location = new Point(0, lblFormTitle.Height + pnlTopBanner.Height);

            if (xscPanel.Width > pnlBottomBanner.Width)
            {
                // The bottom banner's Y depends on the grid panel height computed above, so these
                // steps must keep this order.
                pnlBottomBanner.Location = new Point(Convert.ToInt32((xscPanel.Width - pnlBottomBanner.Width) / 2), pnlDataGridView.Location.Y + pnlDataGridView.Height);
            }
            else
            {
                pnlBottomBanner.Location = new Point(0, pnlDataGridView.Location.Y + pnlDataGridView.Height);
            }

            // The OK button stays 10 pixels from the right edge and keeps its vertical position.
            btnOK.Location = new Point(Convert.ToInt32(xscPanel.Width) - 10 - btnOK.Width, btnOK.Location.Y);
        }

        /// <summary>
        /// Centers the grid and its banner together, using the grid's width, so the banner's left
        /// edge lines up with the grid. The grid sits just below the banner. For example, a panel
        /// 900 wide and a grid 600 wide give X = 150 for both.
        /// </summary>
        private void pnlDataGridView_SizeChanged(object sender, EventArgs e)
        {
            if (pnlDataGridView.Width > dgvFormFillin.Width)
            {
                pnlGridViewBanner.Location = new Point(Convert.ToInt32((pnlDataGridView.Width - dgvFormFillin.Width) / 2), 0);
                dgvFormFillin.Location = new Point(pnlGridViewBanner.Location.X, pnlGridViewBanner.Height);
            }
            else
            {
                pnlGridViewBanner.Location = new Point(0, 0);
                dgvFormFillin.Location = new Point(0, pnlGridViewBanner.Height);
            }
        }

        /// <summary>
        /// 主界面链接操作
        /// </summary>
        /// <param name="formCode">目标表代码,如"A107011"</param>
        public void loadFormSelected(string formCode)
        {
            // The out arguments write straight into the catIdx and formIdx fields. The title then
            // reads formTitle followed by the code in parentheses, e.g. "...(A107011)".
            this.formDM.getFrmIdxByFrmCode(formCode, out catIdx, out formIdx);
            lblFormTitle.Text = this.formDM.etiFormCat[catIdx].etiForms[formIdx].formTitle + "(" + this.formDM.etiFormCat[catIdx].etiForms[formIdx].formCode + ")";
            // The grid must be bound and its rows created before loadUserDataByFrmIndex writes
            // values into cells by row and column.
            loadFormItemsDTByFormIndex(catIdx, formIdx);
            loadUserDataByFrmIndex(catIdx, formIdx);
            // Mono starts editing the first cell when the table is bound, before it is read-only.
            dgvFormFillin.EndEdit();

            // Scrolling is reset so the previous form's offset does not carry over. The size
            // handler is then called directly, so the new banner and grid sizes are laid out at
            // once rather than on the next resize.
            pnlDataGridView.AutoScrollPosition = new System.Drawing.Point(0, 0);
            xscPanel_SizeChanged(null, null);
            // Shown fires only at the first display; a reused window is formatted here.
            if (this.IsHandleCreated) FormPreview_Shown(null, null);
        }

        /// <summary>
        /// 表数据映射至控件
        /// </summary>
        /// <param name="catIndex">表类index</param>
        /// <param name="formIndex">表index</param>
        private void loadFormItemsDTByFormIndex(int catIndex, int formIndex)
        {
            #region 表A107041,A107042,A107050,A109010,A105081专用设置
            // Special forms are found by one-based numbers: category 7 forms 9 to 12, category 9
            // form 2, and category 5 form 10. For example, catIndex 6 and formIndex 8 give 7 and
            // 9, which is A107041. Each branch empties all three banners and attaches its own
            // panel. It then pads the banner by 4 pixels of height and 2 of width, and fills the
            // grid.
            if (catIndex + 1 == 7 && formIndex + 1 == 9)//表A107041 专用设置
            {
                //去除第一个Panel中加载的内容
                foreach (Control c in this.pnlBottomBanner.Controls)
                    this.pnlBottomBanner.Controls.Remove(c);
                pnlBottomBanner.Height = 0;

                foreach (Control c in this.pnlGridViewBanner.Controls)
                    this.pnlGridViewBanner.Controls.Remove(c);
                pnlGridViewBanner.Height = 0;

                foreach (Control c in this.pnlTopBanner.Controls)
                    this.pnlTopBanner.Controls.Remove(c);
                //载入新生成的Panel
                this.pnlTopBanner.Controls.Add(panel_A107041T);
                // xscPanel_SizeChanged later uses this banner size to center the banner and place
                // the grid below it.
                this.pnlTopBanner.Height = panel_A107041T.Height + 4;
                this.pnlTopBanner.Width = panel_A107041T.Width + 2;
                //给DatatGridView赋值
                loadFormItemsDT35();
                this.dgvFormFillin.ColumnHeadersVisible = true;
            }
            else if (catIndex + 1 == 7 && formIndex + 1 == 10)//表A107042 专用设置
            {
                //去除第一个Panel中加载的内容
                foreach (Control c in this.pnlBottomBanner.Controls)
                    this.pnlBottomBanner.Controls.Remove(c);
                pnlBottomBanner.Height = 0;

                foreach (Control c in this.pnlGridViewBanner.Controls)
                    this.pnlGridViewBanner.Controls.Remove(c);
                pnlGridViewBanner.Height = 0;

                // This branch also enables the top banner and makes it visible before attaching
                // its panel.
                this.pnlTopBanner.Enabled = true;
                foreach (Control c in this.pnlTopBanner.Controls)
                    this.pnlTopBanner.Controls.Remove(c);
                //载入新生成的Panel
                this.pnlTopBanner.Controls.Add(panel_A107042T);
                this.pnlTopBanner.Height = panel_A107042T.Height + 4;
                this.pnlTopBanner.Width = panel_A107042T.Width + 2;
                this.pnlTopBanner.Visible = true;
                //给DatatGridView赋值
                loadFormItemsDT36();
                this.dgvFormFillin.ColumnHeadersVisible = true;
            }
            else if (catIndex + 1 == 7 && formIndex + 1 == 11)//表A107050 专用设置
            {
                //去除第一个Panel中加载的内容
                foreach (Control c in this.pnlTopBanner.Controls)
                    this.pnlTopBanner.Controls.Remove(c);
                pnlTopBanner.Height = 0;

                foreach (Control c in this.pnlGridViewBanner.Controls)
                    this.pnlGridViewBanner.Controls.Remove(c);
                //载入新生成的Panel
                this.pnlGridViewBanner.Controls.Add(panel_A107050BA);
                pnlGridViewBanner.Height = panel_A107050BA.Height + 4;
                pnlGridViewBanner.Width = panel_A107050BA.Width + 2;

                foreach (Control c in this.pnlBottomBanner.Controls)
                    this.pnlBottomBanner.Controls.Remove(c);
                this.pnlBottomBanner.Controls.Add(panel_A107050B);
                this.pnlBottomBanner.Height = panel_A107050B.Height + 4;
                this.pnlBottomBanner.Width = panel_A107050B.Width + 2;
                //给DatatGridView赋值
                loadFormItemsDT37();
                this.dgvFormFillin.ColumnHeadersVisible = false;
            }
            else if (catIndex + 1 == 9 && formIndex + 1 == 2)//表A109010 专用设置
            {
                //去除第一个Panel中加载的内容
                foreach (Control c in this.pnlTopBanner.Controls)
                    this.pnlTopBanner.Controls.Remove(c);
                this.pnlTopBanner.Controls.Add(panel_A109010);
                this.pnlTopBanner.Height = panel_A109010.Height + 4;
                this.pnlTopBanner.Width = panel_A109010.Width + 2;

                foreach (Control c in this.pnlGridViewBanner.Controls)
                    this.pnlGridViewBanner.Controls.Remove(c);
                pnlGridViewBanner.Height = 0;

                foreach (Control c in this.pnlBottomBanner.Controls)
                    this.pnlBottomBanner.Controls.Remove(c);
                pnlBottomBanner.Height = 0;
                //给DatatGridView赋值
                loadFormItemsDT43();
                this.dgvFormFillin.ColumnHeadersVisible = false;
            }
            else if (catIndex + 1 == 5 && formIndex + 1 == 10)//表A105081 专用设置
            {
                //去除第一个Panel中加载的内容
                foreach (Control c in this.pnlTopBanner.Controls)
                    this.pnlTopBanner.Controls.Remove(c);
                //载入新生成的Panel中
                this.pnlTopBanner.Controls.Add(panel_A105081T);
                this.pnlTopBanner.Height = panel_A105081T.Height + 4;
                this.pnlTopBanner.Width = panel_A105081T.Width + 2;

                foreach (Control c in this.pnlGridViewBanner.Controls)
                    this.pnlGridViewBanner.Controls.Remove(c);
                pnlGridViewBanner.Height = 0;

                foreach (Control c in this.pnlBottomBanner.Controls)
                    this.pnlBottomBanner.Controls.Remove(c);
                pnlBottomBanner.Height = 0;
                //给DatatGridView赋值
                loadFormItemsDT21();
                this.dgvFormFillin.ColumnHeadersVisible = false;
            }
            else if (catIndex + 1 == 7 && formIndex + 1 == 12)//表A107015 专用设置
            {
                //去除第一个Panel中加载的内容
                foreach (Control c in this.pnlTopBanner.Controls)
                    this.pnlTopBanner.Controls.Remove(c);
                pnlTopBanner.Height = 0;

                foreach (Control c in this.pnlGridViewBanner.Controls)
                    this.pnlGridViewBanner.Controls.Remove(c);
                this.pnlGridViewBanner.Controls.Add(panel_A107015T);
                this.pnlGridViewBanner.Height = panel_A107015T.Height + 4;
                this.pnlGridViewBanner.Width = panel_A107015T.Width + 2;

                foreach (Control c in this.pnlBottomBanner.Controls)
                    this.pnlBottomBanner.Controls.Remove(c);
                pnlBottomBanner.Height = 0;
                //给DatatGridView赋值
                try
                {
                    // The grid is bound to an empty table first, so the previous form's columns
                    // are dropped before this form's own table is bound.
                    DataTable dt = new DataTable();
                    this.dgvFormFillin.DataSource = dt;
                    this.dgvFormFillin.DataSource = this.formDM.etiFormCat[catIndex].etiForms[formIndex].userDataEntryGridViewDT;

                    // The first column is centered and the second left-aligned. Every other column
                    // uses the grid-wide right alignment, since column styles override the grid
                    // default.
                    dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dgvFormFillin.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    dgvFormFillin.ColumnHeadersVisible = true;
                    dgvFormFillin.AutoResizeColumnHeadersHeight();

                    #region 修改表头、初始化列宽、选项格式化
                    // Each width comes from a row of the static dgvColumnWidth table. Form 51 uses
                    // its own formID as the row number; any other form uses formID - 1. Within a
                    // row, values start at index j + 1, so element 0 is not used as a width.
                    // Example: formID 30, column 0 uses dgvColumnWidth[29][1].
                    for (int j = 0; j < dgvFormFillin.Columns.Count; j++)
                    {
                        if (this.formDM.etiFormCat[catIndex].etiForms[formIndex].formID == 51)
                            dgvFormFillin.Columns[j].Width = etiDataModel.dgvColumnWidth[this.formDM.etiFormCat[catIndex].etiForms[formIndex].formID][j + 1];
                        else
                            dgvFormFillin.Columns[j].Width = etiDataModel.dgvColumnWidth[this.formDM.etiFormCat[catIndex].etiForms[formIndex].formID - 1][j + 1];
                    }

                    // Headers come from each DataColumn's Caption. Sorting is turned off so that
                    // row positions keep matching the one-based gridViewRow numbers used to
                    // address cells.
                    for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                    {
                        dgvFormFillin.Columns[i].HeaderText = this.formDM.etiFormCat[catIndex].etiForms[formIndex].userDataEntryGridViewDT.Columns[i].Caption;
                        dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    #endregion
                }
                catch (Exception e)
                {
                    // With the debug flag set, the exception is rethrown to the caller. Otherwise
                    // it is only printed, and sizing below goes on with whatever columns were
                    // bound.
                    if (globalFlag.debugFlag)
                        throw;
                    Console.WriteLine("FormFillinUC:loadFormItemsDTByFormIndex:" + e.ToString());
                }

                // The width is 25 plus the column widths plus 2. The height is 30 per row, plus
                // the header height, plus 3. Example: columns 50, 200 and 120 give a width of 397;
                // 10 rows with a 24-high header give 327.
                int dgvWidth = 25;
                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvWidth += dgvFormFillin.Columns[i].Width;
                }
                dgvFormFillin.Width = dgvWidth + 2;
                dgvFormFillin.Height = dgvFormFillin.Rows.Count * 30 + dgvFormFillin.ColumnHeadersHeight + 3; ;
            }
            #endregion
            else
            {
                // Ordinary forms clear all three banners to zero height, then bind and format the
                // grid as above.
                try
                {
                    #region 表单格式代码
                    //去除第一个Panel中加载的内容（A107041,A107042,A107050,A109010,A107015,A105081T）
                    foreach (Control c in this.pnlBottomBanner.Controls)
                        this.pnlBottomBanner.Controls.Remove(c);
                    pnlBottomBanner.Height = 0;

                    foreach (Control c in this.pnlGridViewBanner.Controls)
                        this.pnlGridViewBanner.Controls.Remove(c);
                    pnlGridViewBanner.Height = 0;

                    foreach (Control c in this.pnlTopBanner.Controls)
                        this.pnlTopBanner.Controls.Remove(c);
                    pnlTopBanner.Height = 0;

                    DataTable dt = new DataTable();
                    this.dgvFormFillin.DataSource = dt;
                    this.dgvFormFillin.DataSource = this.formDM.etiFormCat[catIndex].etiForms[formIndex].userDataEntryGridViewDT;

                    dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dgvFormFillin.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    dgvFormFillin.ColumnHeadersVisible = true;
                    dgvFormFillin.AutoResizeColumnHeadersHeight();

                    #region 修改表头、初始化列宽
                    for (int j = 0; j < dgvFormFillin.Columns.Count; j++)
                    {
                        dgvFormFillin.Columns[j].Width = etiDataModel.dgvColumnWidth[this.formDM.etiFormCat[catIndex].etiForms[formIndex].formID - 1][j + 1];
                    }

                    for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                    {
                        dgvFormFillin.Columns[i].HeaderText = this.formDM.etiFormCat[catIndex].etiForms[formIndex].userDataEntryGridViewDT.Columns[i].Caption;
                        dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    #endregion
                    #endregion
                }
                catch (Exception e)
                {
                    if (globalFlag.debugFlag)
                        throw;
                    Console.WriteLine("FormPreview:loadFormItemsDTByFormIndex:" + e.ToString());
                }
                // This sizing also adds one pixel per column and one per row. Example: columns 50,
                // 200 and 120 give 25 + 370 + 3 + 4 = 402 wide; 10 rows with a 24-high header give
                // 300 + 24 + 10 + 6 = 340 high.
                int dgvWidth = 25;
                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvWidth += dgvFormFillin.Columns[i].Width;
                }
                dgvFormFillin.Width = dgvWidth + dgvFormFillin.Columns.Count + 4;
                dgvFormFillin.Height = dgvFormFillin.Rows.Count * 30 + dgvFormFillin.ColumnHeadersHeight + dgvFormFillin.Rows.Count + 6;
            }
        }

        /// <summary>
        /// Makes three passes over the bound grid. First it writes the fixed description cells and
        /// locks them. Next it highlights the entry cells listed for this form in sFormItemList.
        /// Last it bolds retrieveType 3 cells and shades and locks formula cells. The first
        /// exception ends all later passes.
        /// </summary>
        private void formatItemsDTByFormIndex(int catIndex, int formIndex)
        {
            //以下处理不可更新项
            try
            {
                foreach (etiForm.itemDataEntry itemDataEnt in this.formDM.etiFormCat[catIndex].etiForms[formIndex].descEntryList)
                {
                    // gridViewRow and gridViewCol are one-based, so an entry at row 3, column 2
                    // writes Rows[2].Cells[1].
                    dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].Value = itemDataEnt.valueStr;
                    
                    // Descriptions in one-based column 2 are left-aligned. Those in any other
                    // column are centered.
                    if (itemDataEnt.gridViewCol == 2)
                        dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    else//列索引=1
                        dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    
                    dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].ReadOnly = true;
                }

                // A row of sFormItemList applies when its first element equals this form's formID.
                // Entry cells whose itemID is anywhere in that row get a highlight color,
                // underlined SimSun 9 and a light blue background.
                for (int i = 0; i < etiDataModel.sFormItemList.Count(); i++)
                {
                    if (etiDataModel.sFormItemList[i][0] == this.formDM.etiFormCat[catIndex].etiForms[formIndex].formID)
                    {
                        foreach (etiForm.itemDataEntry itemDataEnt in this.formDM.etiFormCat[catIndex].etiForms[formIndex].dataEntryList)
                            if (etiDataModel.sFormItemList[i].Contains(itemDataEnt.itemID))
                            {
                                dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].Style.ForeColor = SystemColors.Highlight;
                                dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].Style.Font = new Font("SimSun", 9, FontStyle.Underline);
                                dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].Style.BackColor = Color.FromArgb(228, 239, 255);
                            }
                    }
                }

                foreach (etiForm.itemDataEntry itemDataEnt in this.formDM.etiFormCat[catIndex].etiForms[formIndex].dataEntryList)
                {
                    // Formatting is skipped for A107050 (zero-based 6/10) rows with excelRow above
                    // 12 and for A109010 (8/1) rows with excelRow below 9.
                    if (!(catIndex == 6 && formIndex == 10 && itemDataEnt.excelRow > 12) && !(catIndex == 8 && formIndex == 1 && itemDataEnt.excelRow < 9))
                    {
                        if (itemDataEnt.retrieveType == 3)//表三格加粗
                        {
                            dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].Style.Font = new Font("SimSun", 9, FontStyle.Bold);
                        }
                        if (itemDataEnt.typeEquation)//公式格
                        {
                            // Formula cells get a pale violet background and are made read-only.
                            dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].Style.BackColor = Color.FromArgb(228, 228, 255);
                            dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].ReadOnly = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (globalFlag.debugFlag)
                    throw;
                Console.WriteLine("FormPreview:formatItemsDTByFormIndex:" + e.ToString());
            }
        }

        /// <summary>
        /// 读取用户以往保存
        /// </summary>
        /// <param name="catIndex">表集index</param>
        /// <param name="formIndex">表index</param>
        private void loadUserDataByFrmIndex(int catIndex, int formIndex)
        {
            // For each data entry, the six special forms first offer the entry to their panel's
            // loadExtraUserData. The value goes into the grid only when that call returns false.
            // The fixed indices in each branch equal the ones that matched, and other forms write
            // every entry to the grid. The whole loop shares one try, so the first failure stops
            // the remaining entries.
            try
            {
                foreach (etiForm.itemDataEntry itemDataEnt in this.formDM.etiFormCat[catIndex].etiForms[formIndex].dataEntryList)
                {
                    if (catIndex + 1 == 7 && formIndex + 1 == 9)
                    {
                        if (!panel_A107041T.loadExtraUserData(itemDataEnt))
                            this.loadGridViewDataByFrmIndex(6, 8, itemDataEnt);
                    }
                    else if (catIndex + 1 == 7 && formIndex + 1 == 10)
                    {
                        if (!panel_A107042T.loadExtraUserData(itemDataEnt))
                            this.loadGridViewDataByFrmIndex(6, 9, itemDataEnt);
                    }
                    else if (catIndex + 1 == 7 && formIndex + 1 == 11)
                    {
                        if (!panel_A107050B.loadExtraUserData(itemDataEnt))
                            this.loadGridViewDataByFrmIndex(6, 10, itemDataEnt);
                    }
                    else if (catIndex + 1 == 7 && formIndex + 1 == 12)
                    {
                        if (!panel_A107015T.loadExtraUserData(itemDataEnt))
                            this.loadGridViewDataByFrmIndex(6, 11, itemDataEnt);
                    }
                    else if (catIndex + 1 == 9 && formIndex + 1 == 2)
                    {
                        if (!panel_A109010.loadExtraUserData(itemDataEnt))
                            this.loadGridViewDataByFrmIndex(8, 1, itemDataEnt);
                    }
                    else if (catIndex + 1 == 5 && formIndex + 1 == 10)
                    {
                        if (!panel_A105081T.loadExtraUserData(itemDataEnt))
                            this.loadGridViewDataByFrmIndex(4, 9, itemDataEnt);
                    }
                    else
                        this.loadGridViewDataByFrmIndex(catIndex, formIndex, itemDataEnt);
                }
            }
            catch (Exception e)
            {
                if (globalFlag.debugFlag)
                    throw;
                Console.WriteLine("FormPreview:loadUserDataByFrmIndex:" + e.ToString());
            }
        }

        /// <summary>
        /// 加载数据项到表
        /// </summary>
        /// <param name="catIndex">指定表索引</param>
        /// <param name="formIndex">指定表类索引</param>
        /// <param name="dataItem">指定填表项</param>
        public void loadGridViewDataByFrmIndex(int catIndex, int formIndex, etiForm.itemDataEntry dataItem)
        {
            try
            {
                // valueStr is written first, so even a dataType not handled by the switch leaves
                // text in the cell. The cases below replace it with a typed format.
                dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value = dataItem.valueStr;  //通用保险赋值语句
                switch (dataItem.dataType)
                {
                    case (etiForm.itemDataTypeEnum.valueReal):
                        // N2 uses the current culture, so 1234.5 typically shows as "1,234.50".
                        dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value = dataItem.valueReal.ToString("N2");
                        break;
                    case (etiForm.itemDataTypeEnum.valuePercent):
                        // A stored fraction is shown as a percentage: 0.025 becomes "2.50%".
                        dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value = (dataItem.valueReal * 100).ToString("N2") + "%";
                        break;
                    case (etiForm.itemDataTypeEnum.valueStr):
                        dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value = Convert.ToString(dataItem.valueStr);
                        break;
                    case (etiForm.itemDataTypeEnum.valueBool):
                        // A bool shows as "True" or "False".
                        dgvFormFillin.Rows[dataItem.gridViewRow - 1].Cells[dataItem.gridViewCol - 1].Value = Convert.ToString(dataItem.valueBool);
                        break;
                }
            }
            catch (Exception e)
            {
                if (globalFlag.debugFlag)
                    throw;
                Console.WriteLine("FormPreview:loadGridViewDataByFrmIndex:" + e.ToString());
            }
        }

        #region 对已创建的表进行排版
        /// <summary>
        /// A105081公共部分美化
        /// </summary>
        public void loadFormItemsDT21()
        {
            // Binds A105081 by fixed zero-based indices [4][9] and styles its first three columns.
            // Widths come from the table by formID - 1, headers from the captions, and formula
            // cells are shaded. Its caller then sets the headers visible.
            try
            {
                //声明一临时表
                DataTable dt = new DataTable();
                //清空当前表
                this.dgvFormFillin.DataSource = dt;
                //关联当前表
                this.dgvFormFillin.DataSource = this.formDM.etiFormCat[4].etiForms[9].userDataEntryGridViewDT;

                //美化首行及中间部分
                dgvFormFillin.Columns[0].Width = 50;
                // The first column is locked as a whole, in addition to the per-cell locks applied
                // later in formatItemsDTByFormIndex.
                dgvFormFillin.Columns[0].ReadOnly = true;
                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int j = 0; j < dgvFormFillin.Columns.Count; j++)
                {
                    dgvFormFillin.Columns[j].Width = etiDataModel.dgvColumnWidth[this.formDM.etiFormCat[4].etiForms[9].formID - 1][j + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = this.formDM.etiFormCat[4].etiForms[9].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // Formula cells are only shaded here. formatItemsDTByFormIndex makes them
                // read-only when the Shown step runs.
                var e = from l in this.formDM.etiFormCat[4].etiForms[9].dataEntryList
                        where l.typeEquation
                        select l;
                foreach (etiForm.itemDataEntry itemDataEnt in e)
                    dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].Style.BackColor = Color.FromArgb(228, 228, 255);
            }
            catch (Exception e)
            {
                if (globalFlag.debugFlag)
                    throw;
                Console.WriteLine("FormPreview:loadFormItemsDT21:" + e.ToString());
            }

            // Sizing runs even if the try failed. Width is 25 + columns + 4 and height is 30 per
            // row + header + 6. Example: two columns of 100 and 10 rows with a 24 header give 229
            // by 330.
            int dgvWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvWidth += dgvFormFillin.Columns[i].Width;
            }
            dgvFormFillin.Width = dgvWidth + 4;
            dgvFormFillin.Height = dgvFormFillin.Rows.Count * 30 + dgvFormFillin.ColumnHeadersHeight + 6;
            // Focus moves to the title label, away from the grid's cells.
            lblFormTitle.Focus();
        }

        /// <summary>
        /// A107041公共部分美化
        /// </summary>
        public void loadFormItemsDT35()
        {
            // Same steps as loadFormItemsDT21, for A107041 at [6][8].
            try
            {
                //声明一临时表
                DataTable dt = new DataTable();
                //清空当前表
                this.dgvFormFillin.DataSource = dt;
                //关联当前表
                this.dgvFormFillin.DataSource = this.formDM.etiFormCat[6].etiForms[8].userDataEntryGridViewDT;

                //美化首行及中间部分
                dgvFormFillin.Columns[0].Width = 50;
                dgvFormFillin.Columns[0].ReadOnly = true;
                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int j = 0; j < dgvFormFillin.Columns.Count; j++)
                {
                    dgvFormFillin.Columns[j].Width = etiDataModel.dgvColumnWidth[this.formDM.etiFormCat[6].etiForms[8].formID - 1][j + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = this.formDM.etiFormCat[6].etiForms[8].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                var e = from l in this.formDM.etiFormCat[6].etiForms[8].dataEntryList
                        where l.typeEquation
                        select l;
                foreach (etiForm.itemDataEntry itemDataEnt in e)
                    dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].Style.BackColor = Color.FromArgb(228, 228, 255);
            }
            catch (Exception e)
            {
                if (globalFlag.debugFlag)
                    throw;
                Console.WriteLine("FormPreview:loadFormItemsDT35:" + e.ToString());
            }

            int dgvWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvWidth += dgvFormFillin.Columns[i].Width;
            }
            dgvFormFillin.Width = dgvWidth + 4;
            dgvFormFillin.Height = dgvFormFillin.Rows.Count * 30 + dgvFormFillin.ColumnHeadersHeight + 6;
            lblFormTitle.Focus();
        }

        /// <summary>
        /// A107042公共部分美化
        /// </summary>
        public void loadFormItemsDT36()
        {
            // Same steps for A107042 at [6][9], except the first column is not locked as a whole.
            try
            {
                //声明一临时表
                DataTable dt = new DataTable();
                //清空当前表
                this.dgvFormFillin.DataSource = dt;
                //关联当前表
                this.dgvFormFillin.DataSource = this.formDM.etiFormCat[6].etiForms[9].userDataEntryGridViewDT;

                //美化首行及中间部分
                dgvFormFillin.Columns[0].Width = 50;
                dgvFormFillin.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvFormFillin.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvFormFillin.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int j = 0; j < dgvFormFillin.Columns.Count; j++)
                {
                    dgvFormFillin.Columns[j].Width = etiDataModel.dgvColumnWidth[this.formDM.etiFormCat[6].etiForms[9].formID - 1][j + 1];
                }

                for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
                {
                    dgvFormFillin.Columns[i].HeaderText = this.formDM.etiFormCat[6].etiForms[9].userDataEntryGridViewDT.Columns[i].Caption;
                    dgvFormFillin.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                var e = from l in this.formDM.etiFormCat[6].etiForms[9].dataEntryList
                        where l.typeEquation
                        select l;
                foreach (etiForm.itemDataEntry itemDataEnt in e)
                    dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].Style.BackColor = Color.FromArgb(228, 228, 255);
            }
            catch (Exception e)
            {
                if (globalFlag.debugFlag)
                    throw;
                Console.WriteLine("FormPreview:loadFormItemsDT36:" + e.ToString());
            }

            int dgvWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvWidth += dgvFormFillin.Columns[i].Width;
            }
            dgvFormFillin.Width = dgvWidth + 4;
            dgvFormFillin.Height = dgvFormFillin.Rows.Count * 30 + dgvFormFillin.ColumnHeadersHeight + 6;
            lblFormTitle.Focus();
        }

        /// <summary>
        /// A107050公共部分美化
        /// </summary>
        public void loadFormItemsDT37()
        {
            // Binds A107050 at [6][10] and sets the widths. It leaves the headers and sorting as
            // generated, since this form hides its column headers.
            try
            {
                //声明一临时表
                DataTable dt = new DataTable();
                //清空当前表
                this.dgvFormFillin.DataSource = dt;
                //关联当前表
                this.dgvFormFillin.DataSource = this.formDM.etiFormCat[6].etiForms[10].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].Width = 50;

                for (int j = 0; j < dgvFormFillin.Columns.Count; j++)
                {
                    dgvFormFillin.Columns[j].Width = etiDataModel.dgvColumnWidth[this.formDM.etiFormCat[6].etiForms[10].formID - 1][j + 1];
                }

                // Only formula cells with excelRow below 13 are shaded.
                var e = from l in this.formDM.etiFormCat[6].etiForms[10].dataEntryList
                        where l.typeEquation
                        where l.excelRow < 13
                        select l;
                foreach (etiForm.itemDataEntry itemDataEnt in e)
                    dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].Style.BackColor = Color.FromArgb(228, 228, 255);
            }
            catch (Exception e)
            {
                if (globalFlag.debugFlag)
                    throw;
                Console.WriteLine("FormPreview:loadFormItemsDT37:" + e.ToString());
            }

            int dgvWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvWidth += dgvFormFillin.Columns[i].Width;
            }
            dgvFormFillin.Width = dgvWidth + 4;
            // The height leaves out the header height because this form shows no column headers:
            // 10 rows give 306.
            dgvFormFillin.Height = dgvFormFillin.Rows.Count * 30 + 6;
            lblFormTitle.Focus();
        }

        /// <summary>
        /// A109010公共部分美化
        /// </summary>
        public void loadFormItemsDT43()
        {
            // Binds A109010 at [8][1]. As with A107050, its headers are hidden, so only the widths
            // are set.
            try
            {
                //声明一临时表
                DataTable dt = new DataTable();
                //清空当前表
                this.dgvFormFillin.DataSource = dt;
                //关联当前表
                this.dgvFormFillin.DataSource = this.formDM.etiFormCat[8].etiForms[1].userDataEntryGridViewDT;

                dgvFormFillin.Columns[0].Width = 25;

                for (int j = 0; j < dgvFormFillin.Columns.Count; j++)
                {
                    dgvFormFillin.Columns[j].Width = etiDataModel.dgvColumnWidth[this.formDM.etiFormCat[8].etiForms[1].formID - 1][j + 1];
                }
                // Only formula cells with excelRow above 9 are shaded.
                var e = from l in this.formDM.etiFormCat[8].etiForms[1].dataEntryList
                        where l.typeEquation
                        where l.excelRow > 9
                        select l;
                foreach (etiForm.itemDataEntry itemDataEnt in e)
                    dgvFormFillin.Rows[itemDataEnt.gridViewRow - 1].Cells[itemDataEnt.gridViewCol - 1].Style.BackColor = Color.FromArgb(228, 228, 255);
            }
            catch (Exception e)
            {
                if (globalFlag.debugFlag)
                    throw;
                Console.WriteLine("FormPreview:loadFormItemsDT43:" + e.ToString());
            }

            int dgvWidth = 25;
            for (int i = 0; i < dgvFormFillin.Columns.Count; i++)
            {
                dgvWidth += dgvFormFillin.Columns[i].Width;
            }
            dgvFormFillin.Width = dgvWidth + 4;
            // The height again leaves out the hidden header.
            dgvFormFillin.Height = dgvFormFillin.Rows.Count * 30 + 6;
            lblFormTitle.Focus();
        }
        #endregion

        /// <summary>
        /// Commits any edit in progress, then unbinds the grid from the model's DataTable when the
        /// window really closes.
        /// </summary>
        private void FormPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            dgvFormFillin.EndEdit();
            dgvFormFillin.DataSource = null;
        }

        /// <summary>
        /// Shown is raised only the first time the form is displayed; later loadFormSelected calls
        /// run this directly. The row hiding, drop-down cells and cell formatting below use the
        /// catIdx and formIdx loadFormSelected set. Nothing here is inside a try block, so an
        /// index error propagates to the caller.
        /// </summary>
        private void FormPreview_Shown(object sender, EventArgs e)
        {
            #region 隐藏可以隐藏的行
            // Each hideLineNo row holds a formID, a one-based row to hide, and a number the grid's
            // row count must exceed. Example: a row {formID, 5, 4} hides Rows[4] only when the
            // grid has more than 4 rows.
            int hideIndex = 1;
            for (int i = 0; i < etiDataModel.hideLineNo.Length; i++)
                if (this.formDM.etiFormCat[catIdx].etiForms[formIdx].formID == etiDataModel.hideLineNo[i][0] && dgvFormFillin.Rows.Count > etiDataModel.hideLineNo[i][2])
                {
                    dgvFormFillin.Rows[etiDataModel.hideLineNo[i][1] - 1].Visible = false;
                    hideIndex++;
                }
            // The height is recomputed as 30 per row, plus the header, plus one per row. Hidden
            // rows are still counted: 20 rows with a 24 header give 644.
            dgvFormFillin.Height = dgvFormFillin.Rows.Count * 30 + dgvFormFillin.ColumnHeadersHeight + dgvFormFillin.Rows.Count;
            #endregion
            #region 下拉选择框
            // Form 16 turns zero-based row 4, column 3 into a two-choice drop-down. It also
            // underlines and highlights column 1 in rows 0, 2, 4 and 6.
            if (this.formDM.etiFormCat[catIdx].etiForms[formIdx].formID == 16)//匹配主营业务收入，所属行业增值税下拉框
            {
                DataGridViewComboBoxCell doCell = new DataGridViewComboBoxCell();
                doCell.Items.AddRange("2.50%", "8.00%");
                dgvFormFillin.Rows[4].Cells[3] = doCell;

                dgvFormFillin.Rows[0].Cells[1].Style.ForeColor = SystemColors.Highlight;
                dgvFormFillin.Rows[0].Cells[1].Style.Font = new Font("SimSun", 9, FontStyle.Underline);
                dgvFormFillin.Rows[2].Cells[1].Style.ForeColor = SystemColors.Highlight;
                dgvFormFillin.Rows[2].Cells[1].Style.Font = new Font("SimSun", 9, FontStyle.Underline);
                dgvFormFillin.Rows[4].Cells[1].Style.ForeColor = SystemColors.Highlight;
                dgvFormFillin.Rows[4].Cells[1].Style.Font = new Font("SimSun", 9, FontStyle.Underline);
                dgvFormFillin.Rows[6].Cells[1].Style.ForeColor = SystemColors.Highlight;
                dgvFormFillin.Rows[6].Cells[1].Style.Font = new Font("SimSun", 9, FontStyle.Underline);
            }
            else if (this.formDM.etiFormCat[catIdx].etiForms[formIdx].formID == 17)//匹配其他业务收入，所属行业增值税下拉框
            {
                // Form 17 puts a two-choice drop-down at row 4, column 2.
                DataGridViewComboBoxCell doCell = new DataGridViewComboBoxCell();
                doCell.Items.AddRange("15.00%", "30.00%");
                dgvFormFillin.Rows[4].Cells[2] = doCell;
            }
            else if (this.formDM.etiFormCat[catIdx].etiForms[formIdx].formID == 19)//选择无形资产摊销情况(账载金额)的摊销项目列表
            {
                // Forms 19, 28 and 38 replace a whole column with drop-downs (columns 11, 2 and
                // 8). Each stops before the last row, so that row keeps its plain cell.
                for (int j = 0; j < dgvFormFillin.Rows.Count - 1; j++)
                {
                    DataGridViewComboBoxCell doCell = new DataGridViewComboBoxCell();
                    doCell.Style.SelectionBackColor = SystemColors.Window;
                    doCell.Items.AddRange("A、折旧年限", "B、折旧方法", "C、计提原值", "D、折旧年限、折旧方法", "E、折旧方法、计提原值", "F、折旧年限、计提原值", "G、折旧年限、折旧方法、计提原值");
                    // 190 pixels gives room for the longest option labels.
                    doCell.DropDownWidth = 190;
                    dgvFormFillin.Rows[j].Cells[11] = doCell;
                }
            }
            else if (this.formDM.etiFormCat[catIdx].etiForms[formIdx].formID == 28)//表格28投资项目类型下拉列表
            {
                for (int j = 0; j < dgvFormFillin.Rows.Count - 1; j++)
                {
                    DataGridViewComboBoxCell doCell = new DataGridViewComboBoxCell();
                    doCell.Style.SelectionBackColor = SystemColors.Window;
                    doCell.Items.AddRange("直接投资", "股票投资");
                    dgvFormFillin.Rows[j].Cells[2] = doCell;
                }
            }
            else if (this.formDM.etiFormCat[catIdx].etiForms[formIdx].formID == 38)//表格38所属行业增值税
            {
                for (int j = 0; j < dgvFormFillin.Rows.Count - 1; j++)
                {
                    DataGridViewComboBoxCell doCell = new DataGridViewComboBoxCell();
                    doCell.Style.BackColor = SystemColors.Window;
                    doCell.Items.AddRange("25.00%", "15.00%");
                    dgvFormFillin.Rows[j].Cells[8] = doCell;
                }
            }
            #endregion
            // Formatting comes after the drop-down cells are inserted. Styles and read-only flags
            // set on a cell would be lost if that cell were replaced later.
            formatItemsDTByFormIndex(catIdx, formIdx);
        }

        /// <summary>
        /// Hides rather than closes. The same window, with its panels, can then be reused by a
        /// later loadFormSelected, and FormClosing's unbinding does not run.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
