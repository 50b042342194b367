/*
 * Builds a fixed, data-free header strip with a seven-column, two-row table of captions: branch
 * taxpayer ID, branch name, three factors (revenue, payroll, total assets), allocation ratio and
 * allocated tax.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using ValdaTor.DALs;

namespace ValdaTor.Forms
{
    public class Panel_A109010_BT : System.Windows.Forms.UserControl
    {
        private TableLayoutPanel tlpTopPanel;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label13;
        private Label label14;
        private Label label12;
        private Label label11;
        private Label label15;
        private IContainer components = null;

        public Panel_A109010_BT()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels spanning two rows fill both header rows. label13 spans columns 2 to 4 above the
        /// three factor labels in row 1.
        /// </summary>
        private void InitializeComponent()
        {
            tlpTopPanel = new TableLayoutPanel();
            label15 = new Label();
            label11 = new Label();
            label12 = new Label();
            label14 = new Label();
            label13 = new Label();
            label18 = new Label();
            label17 = new Label();
            label16 = new Label();
            tlpTopPanel.SuspendLayout();
            SuspendLayout();
            // 
            // tlpTopPanel
            // 
            tlpTopPanel.BackColor = ValdaTor.DALs.CColor.LableBlack;
            tlpTopPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            tlpTopPanel.ColumnCount = 7;
            tlpTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            tlpTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            tlpTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            tlpTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            tlpTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            tlpTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            tlpTopPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpTopPanel.Controls.Add(label15, 6, 0);
            tlpTopPanel.Controls.Add(label11, 0, 0);
            tlpTopPanel.Controls.Add(label12, 1, 0);
            tlpTopPanel.Controls.Add(label14, 5, 0);
            tlpTopPanel.Controls.Add(label13, 2, 0);
            tlpTopPanel.Controls.Add(label18, 4, 1);
            tlpTopPanel.Controls.Add(label17, 3, 1);
            tlpTopPanel.Controls.Add(label16, 2, 1);
            tlpTopPanel.Location = new System.Drawing.Point(48, 0);
            tlpTopPanel.Margin = new Padding(0);
            tlpTopPanel.Name = "tlpTopPanel";
            tlpTopPanel.RowCount = 2;
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpTopPanel.Size = new System.Drawing.Size(766, 67);
            tlpTopPanel.TabIndex = 0;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Dock = DockStyle.Fill;
            label15.Location = new Point(614, 2);
            label15.Margin = new Padding(0);
            label15.Name = "label15";
            tlpTopPanel.SetRowSpan(label15, 2);
            label15.Size = new Size(150, 63);
            label15.TabIndex = 39;
            label15.Text = "分配所得税额";
            label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Dock = DockStyle.Fill;
            label11.Location = new Point(2, 2);
            label11.Margin = new Padding(0);
            label11.Name = "label11";
            tlpTopPanel.SetRowSpan(label11, 2);
            label11.Size = new Size(150, 63);
            label11.TabIndex = 38;
            label11.Text = "分支机构纳税人识别号";
            label11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Dock = DockStyle.Fill;
            label12.Location = new Point(156, 2);
            label12.Margin = new Padding(2, 0, 2, 0);
            label12.Name = "label12";
            tlpTopPanel.SetRowSpan(label12, 2);
            label12.Size = new Size(146, 63);
            label12.TabIndex = 37;
            label12.Text = "分支机构名称";
            label12.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Dock = DockStyle.Fill;
            label14.Location = new Point(537, 2);
            label14.Margin = new Padding(0);
            label14.Name = "label14";
            tlpTopPanel.SetRowSpan(label14, 2);
            label14.Size = new Size(75, 63);
            label14.TabIndex = 36;
            label14.Text = "分配\r\n比例";
            label14.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            label13.AutoSize = true;
            tlpTopPanel.SetColumnSpan(label13, 3);
            label13.Dock = DockStyle.Fill;
            label13.Location = new Point(308, 2);
            label13.Margin = new Padding(2, 0, 2, 0);
            label13.Name = "label13";
            label13.Size = new Size(225, 30);
            label13.TabIndex = 35;
            label13.Text = "三项因素";
            label13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Dock = DockStyle.Fill;
            label18.Location = new Point(462, 34);
            label18.Margin = new Padding(2, 0, 2, 0);
            label18.Name = "label18";
            label18.Size = new Size(71, 31);
            label18.TabIndex = 34;
            label18.Text = "资产总额";
            label18.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Dock = DockStyle.Fill;
            label17.Location = new Point(385, 34);
            label17.Margin = new Padding(2, 0, 2, 0);
            label17.Name = "label17";
            label17.Size = new Size(71, 31);
            label17.TabIndex = 33;
            label17.Text = "职工薪酬";
            label17.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Dock = DockStyle.Fill;
            label16.Location = new Point(308, 34);
            label16.Margin = new Padding(2, 0, 2, 0);
            label16.Name = "label16";
            label16.Size = new Size(71, 31);
            label16.TabIndex = 32;
            label16.Text = "营业收入";
            label16.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Panel_A109010_BT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = ValdaTor.DALs.CColor.backgroudWhite;
            this.Controls.Add(this.tlpTopPanel);
            this.Margin = new Padding(0);
            this.Name = "Panel_A109010_BT";
            this.Size = new System.Drawing.Size(814, 67);
            tlpTopPanel.ResumeLayout(false);
            tlpTopPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
