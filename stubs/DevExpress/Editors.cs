// Stand-in for DevExpress.XtraEditors (form, message box, scrollable panel, button, button editor),
// DevExpress.XtraSplashScreen and DevExpress.XtraWaitForm, built on Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public class XtraForm : Form { }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
    }

    /// <summary>Panel that scrolls its content; with AlwaysScrollActiveControlIntoView false a focused child does not move it.</summary>
    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
            Appearance.Changed += () =>
            {
                if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
                if (Appearance.Font != null) Font = Appearance.Font;
                Invalidate();
            };
        }
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override Point ScrollToControl(Control activeControl) =>
            AlwaysScrollActiveControlIntoView ? base.ScrollToControl(activeControl) : DisplayRectangle.Location;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!Appearance.BorderColor.IsEmpty)
                using (var p = new Pen(Appearance.BorderColor))
                    e.Graphics.DrawRectangle(p, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed += () =>
            {
                if (Appearance.Font != null) Font = Appearance.Font;
                if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
                if (Appearance.Image != null) Image = Appearance.Image;
            };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Set-only in this stub, and every style but Flat gives the standard look. DevExpress
        /// renders each BorderStyles value in its own way.
        /// </summary>
        public BorderStyles ButtonStyle { set => FlatStyle = value == BorderStyles.Flat ? FlatStyle.Flat : FlatStyle.Standard; }
    }

    public class BaseEdit : Control { }

    /// <summary>The in-place editor of a button-edit cell: the sender of ButtonClick, with its own copy of the buttons.</summary>
    public class ButtonEdit : BaseEdit
    {
        internal EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Glyph, Ellipsis, Close, Combo }

    public class EditorButton
    {
        /// <summary>
        /// This stub keeps only the kind, caption, width, enabled, visible, left side and tool tip.
        /// The image, its location, the shortcut, appearance, tag and super tip are dropped,
        /// whereas DevExpress stores and uses them.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance,
            string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ToolTip = toolTip;
        }
        internal ButtonPredefines Kind;
        internal int Width;
        internal bool IsLeft;
        internal string ToolTip;
        public string Caption { get; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public EditorButtonCollection Collection { get; internal set; }

        internal EditorButton Copy() => new EditorButton(Kind, Caption, Width, Enabled, Visible, IsLeft,
            ImageLocation.MiddleCenter, null, null, null, ToolTip, null, null, true);
    }

    public class EditorButtonCollection
    {
        readonly List<EditorButton> list = new List<EditorButton>();
        public EditorButton this[int index] => list[index];
        internal int Count => list.Count;
        public void AddRange(EditorButton[] buttons)
        {
            foreach (var b in buttons) { b.Collection = this; list.Add(b); }
        }
        internal IEnumerable<EditorButton> Items => list;
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>Opens an editor on a copy of the buttons and raises ButtonClick for button index i.</summary>
        internal void PressButton(int i)
        {
            var editor = new ButtonEdit();
            var copies = new List<EditorButton>();
            foreach (var b in Buttons.Items) copies.Add(b.Copy());
            editor.Buttons.AddRange(copies.ToArray());
            ButtonClick?.Invoke(editor, new ButtonPressedEventArgs(editor.Buttons[i]));
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>"Please wait" form with a caption and a description line.</summary>
    public class WaitForm : Form
    {
        readonly System.Windows.Forms.Label caption = new System.Windows.Forms.Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.BottomLeft, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        readonly System.Windows.Forms.Label description = new System.Windows.Forms.Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.TopLeft };

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false; ShowInTaskbar = false; StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(260, 66);
            Padding = new System.Windows.Forms.Padding(12, 4, 12, 4);
            Controls.Add(description);
            Controls.Add(caption);
            caption.Text = "Please Wait"; description.Text = "Loading ...";
        }
        public virtual void SetCaption(string caption) => this.caption.Text = caption;
        public virtual void SetDescription(string description) => this.description.Text = description;
    }
}

namespace DevExpress.XtraSplashScreen
{
    using DevExpress.XtraWaitForm;

    /// <summary>Shows a modeless wait form over the parent control's form, on the UI thread.</summary>
    public class SplashScreenManager : Component
    {
        readonly UserControl parent;
        readonly Type formType;
        Form form;

        /// <summary>
        /// This stub ignores useFadeIn, useFadeOut and parentType, and ClosingDelay is only stored,
        /// so CloseWaitForm closes at once. DevExpress fades according to these flags and waits out
        /// the delay before closing.
        /// </summary>
        public SplashScreenManager(UserControl parentControl, Type splashFormType, bool useFadeIn, bool useFadeOut, Type parentType)
        {
            parent = parentControl; formType = splashFormType;
        }
        public int ClosingDelay { get; set; }
        public bool IsSplashFormVisible => form != null;

        public void ShowWaitForm()
        {
            if (form != null) return;
            form = formType != null && typeof(Form).IsAssignableFrom(formType) ? (Form)Activator.CreateInstance(formType) : new WaitForm();
            form.StartPosition = FormStartPosition.Manual;
            form.ShowInTaskbar = false;
            Form owner = parent?.FindForm();
            Rectangle r = owner != null && owner.Visible ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(r.X + (r.Width - form.Width) / 2, r.Y + (r.Height - form.Height) / 2);
            // The form is shown modeless on the calling UI thread, so while that thread is busy it
            // repaints only through these Refresh calls. DevExpress runs the wait form on its own
            // thread, so it stays responsive.
            form.Show();
            form.Refresh();
        }

        public void CloseWaitForm()
        {
            if (form == null) return;
            form.Close(); form.Dispose(); form = null;
        }

        public void SetWaitFormCaption(string caption) { (form as WaitForm)?.SetCaption(caption); form?.Refresh(); }
        public void SetWaitFormDescription(string description) { (form as WaitForm)?.SetDescription(description); form?.Refresh(); }
    }
}
