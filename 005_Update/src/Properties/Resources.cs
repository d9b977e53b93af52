/*
 * Each of three image properties returns a new Bitmap read from the same embedded resource on
 * every get.
 */
using System.Drawing;
using System.Reflection;

namespace FenrotiaMain.Properties
{
    /// <summary>
    /// 更新程序的界面图片。原图缺失，每个图片都用同一张空白占位图。
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Load()
        {
            // If the name is not found, GetManifestResourceStream returns null and the Bitmap
            // constructor throws.
            return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("FenrotiaMain.Resources.blank.png"));
        }

        internal static Bitmap _1登录界面_关闭_原 { get { return Load(); } }
        internal static Bitmap 更新界面背景 { get { return Load(); } }
        internal static Bitmap 更新进度转圈 { get { return Load(); } }
    }
}
