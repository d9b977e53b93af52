/*
 * Each property builds a new Bitmap from the same embedded resource stream on every get. Nothing
 * is cached, so every caller receives a separate Image instance of one picture.
 */
using System.Drawing;
using System.Reflection;

namespace Fenrotia.Properties
{
    /// <summary>
    /// 界面图片资源。原图缺失，每个图片都用同一张空白占位图（Resources/blank.png）。
    /// </summary>
    internal static class Resources
    {
        private static Image Load()
        {
            return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Fenrotia.Resources.blank.png"));
        }

        internal static Image 复选框 { get { return Load(); } }
        internal static Image 复选框_选中 { get { return Load(); } }
        internal static Image s复选框 { get { return Load(); } }
        internal static Image s复选框_选中 { get { return Load(); } }
    }
}
