/*
 * Shows a helper dialog that takes an income figure from a shared etiDataModel, lets the user pick
 * a founding date, and derives two amounts from that pair by rate tables. setDataModel must be
 * called before the form is shown, because Load reads the income item from formDM and runs
 * calculate. After that, each date change reruns calculate. On closing, the user chooses whether
 * the two computed amounts are written back into formDM, and that answer becomes the form's
 * DialogResult.
 */
namespace ValdaTor.Forms
{
    using BLL;
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ValdaTor;

    public class Form_MiniCorp : Form
    {
        /// <summary>
        /// Shared data model supplied through setDataModel. It is read on Load and written on
        /// closing, so it must not be null by then.
        /// </summary>
        private etiDataModel formDM;
        /// <summary>
        /// Holds the position in category 9 of the form whose formID is 0x22, as found on Load.
        /// </summary>
        private int formIdx = 0;
        private IContainer components = null;
        private Label lblFormTitle;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox TB_A107040C5;
        private TextBox TB_A107040C4;
        private Label label2;
        private DateTimePicker dtp;
        private Label label3;
        private Label label4;
        private Label label1;
        private TextBox TB_A10000D26;
        private Label label5;
        private Label lblWarning;

        public Form_MiniCorp()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Wired after dtp.Value is set in InitializeComponent, so the initial value does not
        /// trigger a calculation before Load.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            this.calculate();
        }

        /// <summary>
        /// Both outputs are found by parsing the picker text and the income box again on every
        /// comparison. Text that Convert cannot parse throws rather than showing the warning.
        /// </summary>
        private void calculate()
        {
            // Cleared first so that a warning from an earlier run disappears once the inputs
            // qualify.
            this.lblWarning.Visible = false;
            string text = this.dtp.Text;
            DateTime time = Convert.ToDateTime(text);
            // Income above 200000 up to 300000 (the limits themselves qualify) picks both rates by
            // founding month. For example, 250000 founded in March 2015 gives 250000 × 0.08 = 20000
            // and 250000 × 0.045 = 11250.
            if ((Convert.ToDecimal(this.TB_A10000D26.Text) <= 300000M) && (Convert.ToDecimal(this.TB_A10000D26.Text) > 200000M))
            {
                // Month bands use strict < and > around each boundary. A time exactly on a
                // boundary matches no band and leaves the previous output text unchanged.
                if (time < Convert.ToDateTime("2015-1-31 23:59:29"))
                {
                    this.TB_A107040C4.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.075M).ToString();
                    this.TB_A107040C5.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.0375M).ToString();
                }
                if ((time < Convert.ToDateTime("2015-2-28 23:59:29")) && (time > Convert.ToDateTime("2015-1-31 23:59:29")))
                {
                    this.TB_A107040C4.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.0773M).ToString();
                    this.TB_A107040C5.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.0409M).ToString();
                }
                if ((time < Convert.ToDateTime("2015-3-31 23:59:29")) && (time > Convert.ToDateTime("2015-2-28 23:59:29")))
                {
                    this.TB_A107040C4.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.08M).ToString();
                    this.TB_A107040C5.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.045M).ToString();
                }
                if ((time < Convert.ToDateTime("2015-4-30 23:59:29")) && (time > Convert.ToDateTime("2015-3-31 23:59:29")))
                {
                    this.TB_A107040C4.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.0833M).ToString();
                    this.TB_A107040C5.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.05M).ToString();
                }
                if ((time < Convert.ToDateTime("2015-5-31 23:59:29")) && (time > Convert.ToDateTime("2015-4-30 23:59:29")))
                {
                    this.TB_A107040C4.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.0875M).ToString();
                    this.TB_A107040C5.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.0563M).ToString();
                }
                if ((time < Convert.ToDateTime("2015-6-30 23:59:29")) && (time > Convert.ToDateTime("2015-5-31 23:59:29")))
                {
                    this.TB_A107040C4.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.0929M).ToString();
                    this.TB_A107040C5.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.0643M).ToString();
                }
                if ((time < Convert.ToDateTime("2015-7-31 23:59:29")) && (time > Convert.ToDateTime("2015-6-30 23:59:29")))
                {
                    this.TB_A107040C4.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.1M).ToString();
                    this.TB_A107040C5.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.075M).ToString();
                }
                if ((time < Convert.ToDateTime("2015-8-31 23:59:29")) && (time > Convert.ToDateTime("2015-7-31 23:59:29")))
                {
                    this.TB_A107040C4.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.11M).ToString();
                    this.TB_A107040C5.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.09M).ToString();
                }
                if ((time < Convert.ToDateTime("2015-9-30 23:59:29")) && (time > Convert.ToDateTime("2015-8-31 23:59:29")))
                {
                    this.TB_A107040C4.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.125M).ToString();
                    this.TB_A107040C5.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.1125M).ToString();
                }
                // The last band reaches 2015-12-31 23:59:29, and dtp.MaxDate is 2015-12-31 00:00,
                // so any date after September falls here.
                if ((time < Convert.ToDateTime("2015-12-31 23:59:29")) && (time > Convert.ToDateTime("2015-9-30 23:59:29")))
                {
                    this.TB_A107040C4.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.15M).ToString();
                    this.TB_A107040C5.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.15M).ToString();
                }
            }
            else if (((Convert.ToDecimal(this.TB_A10000D26.Text) <= 200000M) && (Convert.ToDecimal(this.TB_A10000D26.Text) > 0M)) && (time < Convert.ToDateTime("2015-9-30 23:59:29")))
            {
                this.TB_A107040C4.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.15M).ToString();
                this.TB_A107040C5.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.15M).ToString();
            }
            else if (((Convert.ToDecimal(this.TB_A10000D26.Text) <= 300000M) && (Convert.ToDecimal(this.TB_A10000D26.Text) > 0M)) && (time > Convert.ToDateTime("2015-9-30 23:59:29")))
            {
                this.TB_A107040C4.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.15M).ToString();
                this.TB_A107040C5.Text = (Convert.ToDecimal(this.TB_A10000D26.Text) * 0.15M).ToString();
            }
            else
            {
                this.lblWarning.Visible = true;
                this.lblWarning.Text = "您不符合\n\n小微企业的条件!";
                this.TB_A107040C4.Text = "0";
                this.TB_A107040C5.Text = "0";
            }
        }

        /// <summary>
        /// Runs on every close path. Yes stores both output boxes into formDM under item IDs 0x1744
        /// and 0x1745, while No leaves formDM untouched.
        /// </summary>
        private void Form_MiniCorp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (XtraMessageBox.Show("是否使用辅助表数据更新数据项?", "数据项更新", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.Yes;
                this.formDM.setItemValueByItemID(Convert.ToDecimal(this.TB_A107040C4.Text), 0x1744);
                this.formDM.setItemValueByItemID(Convert.ToDecimal(this.TB_A107040C5.Text), 0x1745);
            }
            else
            {
                this.DialogResult = DialogResult.No;
            }
        }

        /// <summary>
        /// Fills the read-only income box from the valueReal of item 0x17, then computes once so
        /// the outputs match the default date.
        /// </summary>
        private void Form_MiniCorp_Load(object sender, EventArgs e)
        {
            this.formIdx = this.formDM.etiFormCat[9].etiForms.FindIndex(x => x.formID == 0x22);
            this.TB_A10000D26.Text = this.formDM.getItemDataEntryByItemID(0x17).valueReal.ToString();
            this.calculate();
        }

        /// <summary>
        /// Only stores the reference. Call it before the form loads.
        /// </summary>
        public void setDataModel(etiDataModel tmpDM)
        {
            this.formDM = tmpDM;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three number boxes are ReadOnly, so income comes only from formDM and the outputs
        /// only from calculate. The picker is limited to 1999-01-01 through 2015-12-31.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_MiniCorp));
            this.lblFormTitle = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.TB_A107040C5 = new TextBox();
            this.TB_A107040C4 = new TextBox();
            this.label2 = new Label();
            this.dtp = new DateTimePicker();
            this.label1 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.TB_A10000D26 = new TextBox();
            this.label5 = new Label();
            this.lblWarning = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.lblFormTitle.BackColor = Color.FromArgb(250, 250, 250);
            this.lblFormTitle.Dock = DockStyle.Top;
            this.lblFormTitle.Font = new Font("黑体", 10.8f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblFormTitle.Location = new Point(0, 0);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new Size(361, 60);
            this.lblFormTitle.TabIndex = 37;
            this.lblFormTitle.Text = "帮您填—小微企业辅助计算表";
            this.lblFormTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.tableLayoutPanel1.BackColor = Color.FromArgb(250, 250, 250);
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.Controls.Add(this.TB_A107040C5, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.TB_A107040C4, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dtp, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.TB_A10000D26, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblWarning, 1, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 60);
            this.tableLayoutPanel1.Margin = new Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 56f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 56f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 56f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 55f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 53f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 16f));
            this.tableLayoutPanel1.Size = new Size(361, 274);
            this.tableLayoutPanel1.TabIndex = 38;
            this.TB_A107040C5.Dock = DockStyle.Fill;
            this.TB_A107040C5.Location = new Point(199, 243);
            this.TB_A107040C5.Margin = new Padding(19, 20, 19, 20);
            this.TB_A107040C5.Name = "TB_A107040C5";
            this.TB_A107040C5.ReadOnly = true;
            this.TB_A107040C5.Size = new Size(143, 21);
            this.TB_A107040C5.TabIndex = 6;
            this.TB_A107040C5.Text = "0";
            this.TB_A107040C5.TextAlign = HorizontalAlignment.Right;
            this.TB_A107040C4.Dock = DockStyle.Fill;
            this.TB_A107040C4.Location = new Point(199, 188);
            this.TB_A107040C4.Margin = new Padding(19, 20, 19, 20);
            this.TB_A107040C4.Name = "TB_A107040C4";
            this.TB_A107040C4.ReadOnly = true;
            this.TB_A107040C4.Size = new Size(143, 21);
            this.TB_A107040C4.TabIndex = 5;
            this.TB_A107040C4.Text = "0";
            this.TB_A107040C4.TextAlign = HorizontalAlignment.Right;
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(19, 132);
            this.label2.Margin = new Padding(19, 20, 19, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(142, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "减免税额：";
            this.dtp.Location = new Point(196, 74);
            this.dtp.Margin = new Padding(16, 18, 16, 18);
            this.dtp.MaxDate = new DateTime(2015, 12, 31, 0, 0, 0, 0);
            this.dtp.MinDate = new DateTime(1999, 1, 1, 0, 0, 0, 0);
            this.dtp.Name = "dtp";
            this.dtp.Size = new Size(149, 21);
            this.dtp.TabIndex = 0;
            this.dtp.Value = new DateTime(2015, 12, 31, 0, 0, 0, 0);
            this.dtp.ValueChanged += new EventHandler(this.dateTimePicker1_ValueChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(19, 76);
            this.label1.Margin = new Padding(19, 20, 19, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(125, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "请选择您的成立日期：";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(19, 188);
            this.label3.Margin = new Padding(19, 20, 19, 20);
            this.label3.Name = "label3";
            this.label3.Size = new Size(137, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "小型微利企业减免税额：";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(19, 243);
            this.label4.Margin = new Padding(19, 20, 19, 20);
            this.label4.Name = "label4";
            this.label4.Size = new Size(101, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "  其中减半征收：";
            this.TB_A10000D26.Dock = DockStyle.Fill;
            this.TB_A10000D26.Location = new Point(199, 20);
            this.TB_A10000D26.Margin = new Padding(19, 20, 19, 20);
            this.TB_A10000D26.Name = "TB_A10000D26";
            this.TB_A10000D26.ReadOnly = true;
            this.TB_A10000D26.Size = new Size(143, 21);
            this.TB_A10000D26.TabIndex = 9;
            this.TB_A10000D26.Text = "0";
            this.TB_A10000D26.TextAlign = HorizontalAlignment.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(19, 20);
            this.label5.Margin = new Padding(19, 20, 19, 20);
            this.label5.Name = "label5";
            this.label5.Size = new Size(89, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "应纳税所得额：";
            this.lblWarning.AutoSize = true;
            this.lblWarning.Dock = DockStyle.Fill;
            this.lblWarning.ForeColor = Color.Red;
            this.lblWarning.Location = new Point(182, 112);
            this.lblWarning.Margin = new Padding(2, 0, 2, 0);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.RightToLeft = RightToLeft.No;
            this.lblWarning.Size = new Size(177, 56);
            this.lblWarning.TabIndex = 10;
            this.lblWarning.TextAlign = ContentAlignment.MiddleCenter;
            this.lblWarning.Visible = false;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(361, 334);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblFormTitle);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(2);
            this.Name = "Form_MiniCorp";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.Form_MiniCorp_FormClosing);
            this.Load += new EventHandler(this.Form_MiniCorp_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
