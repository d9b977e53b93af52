/*
 * Acts as a launcher. It lets the start go on only when a control string comes in as the first
 * argument or, with no arguments, sits in the ControlString element of Tenoneconfig.xml two
 * folders up. A named mutex keeps a second instance from continuing. After the WaitForm dialog
 * returns OK, any downloaded update zip is unpacked into a temporary folder, its FenrotiaMainNew
 * subfolder is copied over the client folder, and the login form runs. Decompress and CopyAllFiles
 * report back through success and failure marker strings that Main compares exactly, and the
 * static path fields tie the steps together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Threading;
using TB_Inbar_Core;

namespace Fenrotia
{
    static class Program
    {
        #region 判断是否是属于该系统的启动程序
        
        //获取并解压下载下来的文件
    public static string downloadpath = Application.StartupPath + "\\ZipFenrotiaMainTemp\\"; //解压下载下来的文件默认临时文件
    /// <summary>
    /// Must match the folder at the top of the zip, because CopyAllFiles cuts this exact prefix off
    /// every path it copies to get the relative names.
    /// </summary>
    public static string downloadpathTemp = Application.StartupPath + "\\ZipFenrotiaMainTemp\\FenrotiaMainNew";  //main程序的压缩包  解压
    //获取当前的压缩包路径
    public static string zipfullpath = Application.StartupPath + "\\ZipFenrotiaMain\\FenrotiaMainNew.zip";
    //客户端程序路径 
    public static string clientpath = Application.StartupPath.Substring(0,Application.StartupPath.LastIndexOf("\\")+1);

        #endregion
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles(); 
            // Expected value for the first argument and for the config file's ControlString
            // element.
            string strControlSring = "DALROLIO_TENONESYSTEM_DALROLIO";
            if (args.Count() == 0)
            {
                XmlDocument doc = new XmlDocument();
                try
                {
                    string mainPath = Application.StartupPath;
                    string currentMainPath = mainPath;
                    // Two trims move from the startup folder up to its grandparent, e.g. C:\A\B\C
                    // becomes C:\A, where Tenoneconfig.xml is expected; with fewer backslashes the
                    // trimming stops early.
                    if (mainPath.Contains("\\"))
                    {
                        mainPath = mainPath.Substring(0, mainPath.LastIndexOf("\\"));
                        currentMainPath = mainPath;
                    }
                    if (mainPath.Contains("\\"))
                    {
                        mainPath = mainPath.Substring(0, mainPath.LastIndexOf("\\"));
                        currentMainPath = mainPath;
                    }

                    XmlDocument xmldoc = new XmlDocument();
                    // With no resolver, external DTDs or entities referenced by the file are not
                    // fetched during Load.
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(currentMainPath + "\\Tenoneconfig.xml");
                    XmlNode xmlConfig = xmldoc.SelectSingleNode("fenrotiaConfig");
                    // Only the first ControlString element counts; if there is none the indexer
                    // yields null, and the resulting exception lands in the catch, which shows the
                    // same message as a mismatch.
                    string strValue = xmldoc.GetElementsByTagName("ControlString")[0].InnerText;
                    if (strValue != strControlSring)
                    {
                        MessageBox.Show("请运行更新程序");
                        return;
                    } 
                }
                catch 
                {    
                    // A missing or unreadable Tenoneconfig.xml stops the start the same way as a
                    // wrong value.
                    MessageBox.Show("请运行更新程序");
                    return;
                }
            }
            else
            {

                // With two arguments the second is kept as the EID; the first is uppercased before
                // the compare, so its case does not matter.
                if (args.Count() == 2)
                {
                    string str = args[0];
                    string strValue = args[1];
                    if (str.ToUpper() != "DALROLIO_TENONESYSTEM_DALROLIO")
                    {
                        MessageBox.Show("请运行更新程序");
                        return;
                    }
                    // Removing first lets a repeated start replace the value instead of adding a
                    // second EID key.
                    if (Global.Items.ContainsKey("EID"))
                    {
                        Global.Items.Remove("EID");
                    }
                    Global.Items.Add("EID", strValue);
                }
                else
                {
                    // With one argument, or three and more, only the first is checked and the rest
                    // are ignored.
                    if (args[0].ToUpper() != "DALROLIO_TENONESYSTEM_DALROLIO")
                    {
                        MessageBox.Show("请运行更新程序");
                        return;
                    }
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool newone;
            // newone is true only when this call created the named mutex; if another process
            // already holds it, Main ends without showing anything.
            Mutex mut = new Mutex(true, Application.ProductName, out newone);
            if (newone)
            {
                WaitForm wf = new WaitForm();
                wf.ShowDialog();
                // Any result other than OK skips both the update and the login form.
                if (wf.DialogResult == DialogResult.OK)
                {
                    // Any exception during the update is swallowed, and the login form still runs
                    // with whatever files are in place.
                    try
                    {
                        if (File.Exists(zipfullpath)) //判断是否有下载下来的文件 
                        {
                            // Cleared before unpacking so files from an earlier, unfinished run
                            // are not copied along with the new ones.
                            if (Directory.Exists(downloadpath)) //假如有文件先删除文件防止文件混乱
                            {
                                Directory.Delete(downloadpath,true);
                            }
                            string str = string.Empty;
                            string str1 = string.Empty;
                            str = Decompress(zipfullpath, downloadpath); //解压文件默认在临时路径下
                            // The comparison is exact, and Decompress appends the exception
                            // message to its failure marker, so a failed unzip matches no branch
                            // and leaves both the zip and the temp folder until the next start.
                            if (str == "成功")
                            {
                                str1= CopyAllFiles(downloadpathTemp);
                                if (str1 == "成功")
                                {
                                    // The zip and temp folder are removed only after a full copy,
                                    // so the same update is not applied again.
                                    if (File.Exists(zipfullpath)) //判断是否有下载下来的文件 
	                                {
		                                File.Delete(zipfullpath);
	                                }
		                            if (Directory.Exists(downloadpath)) //假如有文件先删除文件防止文件混乱
	                                {
		                                 Directory.Delete(downloadpath,true);
	                                }
                                }
                                else if (str1 == "失败")
                                {
                                    // On a copy failure only the temp folder goes; the zip stays,
                                    // so the next start unpacks and copies again, overwriting what
                                    // was already copied.
                                    if (Directory.Exists(downloadpath)) //假如有文件先删除文件防止文件混乱
                                    {
                                        Directory.Delete(downloadpath, true);
                                    }
                                }


                            }
                        }
                    }
                    catch (Exception)
                    {
                        
                    }

                    //执行客户端运行程序
                    Application.Run(new UserLogin());
                }
                else
                {
                    // Reached only after a non-OK dialog result, and shown when there is no
                    // Service entry or its text holds ERROR:.
                    if (!Global.Items.ContainsKey("Service") || Global.Items["Service"].ToString().Contains("ERROR:"))
                    {
                        MessageBox.Show("尊敬的用户，我们检查到您的网络无法与服务器连通，请检查您的网络设置");
                    }
                }
            }
        }


        /// <summary>
        /// 文件解压
        /// </summary>
        /// <param name="GzipFile">压缩文件的路径 包含压缩文件名称</param>
        /// <param name="targetPath">解压文件的临时路径 比如新建的一个文件夹路径</param>
        /// <returns></returns>
        public static string Decompress(string GzipFile, string targetPath)
        {
            // Returns the success marker, or the failure marker followed by the exception message;
            // every exception, including the one GetEntryPath throws, ends here.
            string str = string.Empty;
            try
            {
                string srcGzipFile = targetPath;

                // Creates targetPath when it is missing, along with any missing parents.
                if (!Directory.Exists(srcGzipFile)) Directory.CreateDirectory(srcGzipFile);

                string dstDirectory = srcGzipFile;

                byte[] data = new byte[2048];

                int len = 2048;

                ZipEntry entry = null;

                using (ZipInputStream stream = new ZipInputStream(File.OpenRead(GzipFile)))
                {

                    // GetNextEntry returns null after the last entry, which ends the loop.
                    while ((entry = stream.GetNextEntry()) != null)
                    {
                        // Every entry, directory or file, is resolved here first, so one entry
                        // pointing outside the target aborts the whole unpack, while entries
                        // written before it stay on disk.
                        string entryPath = GetEntryPath(dstDirectory, entry.Name);
                        if (entry.IsDirectory)
                        {
                            if (!Directory.Exists(entryPath)) Directory.CreateDirectory(entryPath);
                        }
                        else
                        {
                            // Entries with an empty name are skipped.
                            if (entry.Name != string.Empty)
                            {
                                // Parent folders are created only for names that contain a
                                // backslash or forward slash. Other names are written straight under the target.
                                if (entry.Name.Contains("\\") || entry.Name.Contains("/"))
                                {
                                    string zipfilename3 = Path.GetDirectoryName(entryPath);
                                    if (!Directory.Exists(zipfilename3))
                                    {
                                        Directory.CreateDirectory(zipfilename3);
                                    }
                                }
                                // File.Create overwrites an existing file at the same path.
                                using (FileStream stream2 = File.Create(entryPath))
                                {
                                    while (true)
                                    {
                                        // Read on the zip stream returns bytes of the current
                                        // entry only and 0 at its end, so this loop copies one
                                        // entry in chunks of up to 2048 bytes.
                                        len = stream.Read(data, 0, data.Length);
                                        if (len <= 0)
                                        {
                                            break;
                                        }
                                        stream2.Write(data, 0, len);
                                    }
                                    stream2.Close();
                                }
                            }
                          
                        }
                    }
                    stream.Close();
                }
                str = "成功";
                return str;
            }
            catch (Exception ex)
            {
                str="失败";
                return str+ex.Message ;
            }
        }
        //获取压缩包条目在解压目录下的完整路径
        private static string GetEntryPath(string baseDirectory, string entryName)
        {
            // The trailing separator makes the prefix test exact: root C:\T\ does not match
            // C:\T2\x.dll, which a bare C:\T would.
            string root = Path.GetFullPath(baseDirectory);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            // GetFullPath collapses .. segments, e.g. entry ..\x.dll under C:\T\ becomes C:\x.dll,
            // which fails the prefix test and throws; an absolute entry name replaces root in
            // Combine and is caught the same way.
            string fullPath = Path.GetFullPath(Path.Combine(root, entryName));
            // The test ignores case, as Windows paths do.
            if (!fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("Zip entry is outside the target directory: " + entryName);
            }
            return fullPath;
        }
        //复制文件到客户端
        private static string CopyAllFiles(string path)
        {
            // Copies the files and subfolders of path into clientpath, keeping their place
            // relative to downloadpathTemp, and returns the success or failure marker; path must
            // begin with downloadpathTemp.
            string strResult = string.Empty;
            try
            {
                string[] filelist = Directory.GetFiles(path);

                foreach (string file in filelist)
                {
                    //复制文件，第二个参数是目标文件名（全路径），第三个参数是“是否覆盖”，当为true时将会覆盖目标文件
                    string fileName = file.Substring(downloadpathTemp.Length,file.Length- downloadpathTemp.Length);
                    // The relative part keeps its leading backslash, e.g.
                    // ...\FenrotiaMainNew\sub\a.dll gives \sub\a.dll, and is appended to
                    // clientpath, the startup folder's parent with a trailing backslash; existing
                    // files are overwritten.
                    File.Copy(file, clientpath + fileName, true);

                }
                //获取指定目录下的文件夹列表
                string[] dirlist = Directory.GetDirectories(path);
                foreach (string dir in dirlist)
                {
                    string fileName = dir.Substring(downloadpathTemp.Length, dir.Length - downloadpathTemp.Length);
                    // The target subfolder is created before recursing so the copies inside it
                    // have a place to land.
                    if (!Directory.Exists(clientpath + fileName))
                    {
                        Directory.CreateDirectory(clientpath + fileName);
                    }
                    // A failure in any subfolder stops the copy at once, and files copied before
                    // it stay in the client folder.
                    if (CopyAllFiles(dir) != "成功")//递归调用方法自身
                    {
                        strResult = "失败";
                        return strResult;
                    }
                }
                strResult = "成功";
                return strResult;
            }
            catch (Exception)
            {
                
              // Any exception, e.g. a locked target file, turns into the failure marker.
              strResult = "失败";
                return strResult;
            }
        }
    }
}
