using System.Drawing;
using System.Resources;

namespace ValdaTor.Properties
{
    /// <summary>
    /// 项目资源（Properties/Resources.resx）
    /// </summary>
    internal class Resources
    {
        static ResourceManager resourceMan = new ResourceManager("ValdaTor.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap btnBackgroud => (Bitmap)resourceMan.GetObject("btnBackgroud");

        internal static Bitmap 优化选表紫 => (Bitmap)resourceMan.GetObject("优化选表紫");
    }
}
