/*
 * Read-only, scrollable window that shows a block of guide text. When the user closes it, it only
 * hides, so the same instance can be shown again with new text from setText.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValdaTor.Panels.FormFillin
{
    /// <summary>
    /// 填报说明窗口：显示数据项说明或表单填报说明的全文。FormFillinUC 共用一个实例，
    /// 关闭时只隐藏，下次再显示。
    /// </summary>
    public class FormGuide : Form
    {
        private TextBox txtGuide;

        public FormGuide()
        {
            txtGuide = new TextBox();
            txtGuide.Dock = DockStyle.Fill;
            txtGuide.Multiline = true;
            txtGuide.ReadOnly = true;
            txtGuide.ScrollBars = ScrollBars.Vertical;
            txtGuide.BackColor = Color.White;
            this.Controls.Add(txtGuide);
            this.ClientSize = new Size(480, 360);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "填报说明";
            this.FormClosing += FormGuide_FormClosing;
        }

        public void setText(string text)
        {
            txtGuide.Text = text;
            // Clears any selection and puts the caret at the start, so new text opens at the top
            // and is not highlighted.
            txtGuide.Select(0, 0);
        }

        private void FormGuide_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 用户关闭时只隐藏，实例继续使用
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Only a close by the user is cancelled and turned into a hide. Other close
                // reasons, such as an owner closing or the application exiting, still close the
                // window.
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
