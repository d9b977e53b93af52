/*
 * Enables visual styles, then runs a CheckUpdate form built with an empty string until that form
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Update
{
    static class Program
    {
        /// <summary>
        /// 更新程序的主入口点：先检查版本
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new CheckUpdate(""));
        }
    }
}
