// Stand-in for DevExpress.Utils, DevExpress.Data and DevExpress.XtraTab (appearance, format and enum
// types), built on Windows Forms / System.Drawing. Only the members that ValdaTor uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>Look of a part; a set property applies whatever its Use flag says.</summary>
    public class AppearanceObject
    {
        Font font; Color foreColor, backColor, borderColor; Image image;
        internal event Action Changed;
        public AppearanceObject() { TextOptions = new TextOptions(this); }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; }
        /// <summary>
        /// Setting this or any other look property leaves Options untouched in this stub, whereas
        /// DevExpress turns the matching Use flag on.
        /// </summary>
        public Font Font { get => font; set { font = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; OnChanged(); } }
        public Color BackColor { get => backColor; set { backColor = value; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; OnChanged(); } }
        public Image Image { get => image; set { image = value; OnChanged(); } }
        internal void OnChanged() => Changed?.Invoke();
        internal DataGridViewContentAlignment? Alignment =>
            TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter :
            TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight :
            TextOptions.HAlignment == HorzAlignment.Near ? DataGridViewContentAlignment.MiddleLeft : (DataGridViewContentAlignment?)null;
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        readonly AppearanceObject owner; HorzAlignment h;
        internal TextOptions(AppearanceObject owner) { this.owner = owner; }
        public HorzAlignment HAlignment { get => h; set { h = value; owner.OnChanged(); } }
    }

    public class KeyShortcut
    {
        /// <summary>
        /// The key is dropped in this stub, while the DevExpress class keeps it as its Key.
        /// </summary>
        public KeyShortcut(Keys key) { }
    }

    public class SuperToolTip { }

    /// <summary>Display format of a grid column.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        internal string Format(object v)
        {
            if (v == null || v == DBNull.Value) return "";
            bool numeric = v is decimal || v is double || v is float || v is int || v is long || v is short || v is byte;
            // Only Numeric format strings are applied here; a DateTime format string, which
            // DevExpress applies, is ignored and the value's ToString is shown.
            if (FormatType == FormatType.Numeric && numeric && !string.IsNullOrEmpty(FormatString))
                return string.Format("{0:" + FormatString + "}", v);
            return v.ToString();
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.XtraTab
{
    [Flags] public enum TabButtons { None = 0 }
    public enum TabButtonShowMode { Default, Always, WhenNeeded, Never }
}

// Namespaces the code imports without using a type from them.
namespace DevExpress.Skins { internal static class SkinManager { } }
namespace DevExpress.LookAndFeel { internal static class UserLookAndFeel { } }
namespace DevExpress.XtraPrinting { internal static class PrintingSystem { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class LayoutView { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { internal static class BandedGridView { } }
