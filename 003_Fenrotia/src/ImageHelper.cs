/*
 * Loads images from the Resources folder under the application's startup directory, returning null
 * when the file is missing or cannot be loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Fenrotia
{
    public static class ImageHelper
    {
        public static Image GetImage(string tuName,string Extension="png")
        {
            try
            {
                string fullName = Application.StartupPath + "\\Resources\\" + tuName+"."+Extension;
                if (System.IO.File.Exists(fullName))
                {
                    return Image.FromFile(fullName);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Same lookup with a prefix before the name: GetImageNew("logo") reads
        /// Resources\slogo.png, while GetImage("logo") reads Resources\logo.png. Image.FromFile
        /// keeps the file open until the image is disposed.
        /// </summary>
        public static Image GetImageNew(string tuName, string Extension = "png", string additionstr = "s")
        {
            try
            {
                string fullName = Application.StartupPath + "\\Resources\\"+additionstr + tuName + "." + Extension;
                if (System.IO.File.Exists(fullName))
                {
                    return Image.FromFile(fullName);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
