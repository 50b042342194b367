using System.Drawing;

namespace ValdaTor.DALs
{
    /// <summary>
    /// Shared colour palette read by all forms. The fields are static and writable, so assigning
    /// one at runtime changes it for every later reader.
    /// </summary>
    class CColor
    {
        /// <summary>
        /// 边框灰
        /// </summary>
        public static Color borderGrey = Color.FromArgb(217, 217, 217);
        /// <summary>
        /// 背景白
        /// </summary>
        public static Color backgroudWhite = Color.FromArgb(250, 250, 250);
        /// <summary>
        /// 背景白灰
        /// </summary>
        public static Color backgroudWGrey = Color.FromArgb(245, 245, 245);

        /// <summary>
        /// 背景灰
        /// </summary>
        public static Color backgroudGrey = Color.FromArgb(227, 227, 227);
        
        /// <summary>
        /// 紫色
        /// </summary>
        public static Color purple = Color.FromArgb(79, 81, 153);

        /// <summary>
        /// 字体灰
        /// </summary>
        public static Color fontGrey = Color.FromArgb(199, 199, 199);

        /// <summary>
        /// 字体黑-标题
        /// </summary>
        public static Color fonttitleBlack = Color.FromArgb(62, 58, 57);

        /// <summary>
        /// 字体黑-text
        /// </summary>
        public static Color fonttextBlack = Color.FromArgb(114, 114, 114);

        /// <summary>
        /// 背景灰
        /// </summary>
        public static Color backgroudNewGrey = Color.FromArgb(244, 244, 244);

        /// <summary>
        /// 链接色
        /// </summary>
        public static Color LinkColor = Color.FromArgb(43, 114, 197);

        /// <summary>
        /// Despite its name, this value is a light grey (235, 235, 235), lighter than
        /// backgroudGrey.
        /// </summary>
        public static Color LableBlack = Color.FromArgb(235, 235, 235);

        //菜单栏字体色
        public static Color MainMenu = Color.FromArgb(117, 116, 116);
    }
}
