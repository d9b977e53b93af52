/*
 * Tests the updater against a shared server fixture. Each update test publishes a client folder
 * into the server's data directory, builds a temporary local install, and runs the CheckUpdate and
 * then the UpdateVersion steps through the Client helper. Each timer is disabled once its step has
 * run, so no later step starts on its own. Publish and Install both go through WriteFolder, which
 * writes name/content pairs plus a Tenoneconfig.xml carrying the given version. The launcher test
 * instead calls Decompress directly on a zip it writes itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using AlneDor.Attributes;
using FenrotiaSystemModel.Model;
using Inbar.Core.Json;
using Update;
using Xunit;

namespace Fenrotia.Tests
{
    /// <summary>
    /// 更新程序（005_Update）：CheckUpdate 比较版本、上报客户端文件的 CRC，UpdateVersion 下载更新包、替换文件、写入新版本。
    /// 服务器发布的客户端是其数据目录下的 client 文件夹，其中 Tenoneconfig.xml 的 Version 是发布的版本。
    /// 计时器与启动客户端（Process.Start）不在测试中运行：按计时器的顺序直接调用各步骤。
    /// </summary>
    [Collection("server")]
    public class UpdateTests
    {
        /// <summary>
        /// Fixture shared by the "server" collection; Publish writes into its DataFolder.
        /// </summary>
        private readonly ServerFixture server;

        public UpdateTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void NewVersionDownloadsOnlyChangedFilesAndWritesTheVersion()
        {
            Ui.Run(dialogs =>
            {
                string version = "2.0." + Environment.TickCount;
                // a.txt is changed, b.txt is identical on both sides, and sub/c.txt exists only on
                // the server.
                Publish(version, "a.txt", "新内容", "b.txt", "不变", "sub/c.txt", "新文件");
                // mine.txt exists only in the local install and must survive the update.
                string install = Install("1.0.0.0", "a.txt", "旧内容", "b.txt", "不变", "mine.txt", "本机");
                try
                {
                    using (CheckUpdate check = Check(install))
                    {
                        Assert.True(Client.Field<bool>(check, "bIFUpdate"));
                        string downLoadInfo = Client.Field<string>(check, "strDownLoadInfo");
                        // 改变的与新增的文件要下载；未变的文件、本机自己的 Tenoneconfig.xml 与只在本机的文件不在其中
                        Assert.Equal(new[] { "a.txt", "sub/c.txt" },
                            downLoadInfo.DataContractJsonDeserialize<DownLoadInfoAttributes>().CRCList.Select(c => c.FileName).OrderBy(n => n));

                        using (UpdateVersion update = new UpdateVersion())
                        {
                            // These fields are set by hand from what the check produced;
                            // softversion comes from the check, and the published version is
                            // expected in the config afterwards.
                            update.clientpath = install + "/Fenrotia";
                            update.downloadpath = install + "/downloadtemp";
                            update.zipfullpath = install + "/downloadtemp/downloadtemp.zip";
                            update.strCurrentVersion = "1.0.0.0";
                            update.strDownLoadInfo = downLoadInfo;
                            update.softversion = Client.Field<softversion>(check, "softversion");
                            Client.Invoke(update, "UpdateFiles");
                            // Stops the timer that UpdateFiles leaves running, so the step after
                            // the update does not fire during the test.
                            Client.Field<Timer>(update, "newtimer").Enabled = false;
                            // 下载中最多显示 99%，更新成功才显示 100%
                            Assert.Equal("100%", Client.Field<Label>(update, "label_TotalPercentage").Text);
                        }
                        // Neither the check nor the update may have shown any dialog.
                        Assert.Empty(dialogs.Messages);
                    }
                    Assert.Equal("新内容", File.ReadAllText(install + "/Fenrotia/a.txt"));
                    Assert.Equal("新文件", File.ReadAllText(install + "/Fenrotia/sub/c.txt"));
                    Assert.Equal("本机", File.ReadAllText(install + "/Fenrotia/mine.txt"));
                    Assert.Equal(version, VersionOf(install + "/Fenrotia/Tenoneconfig.xml"));
                    // The temporary download folder must be gone after a successful update.
                    Assert.False(Directory.Exists(install + "/downloadtemp"));
                }
                finally
                {
                    Directory.Delete(install, true);
                }
            });
        }

        [Fact]
        public void SameVersionGoesStraightToTheClient()
        {
            Ui.Run(dialogs =>
            {
                string version = "3.0." + Environment.TickCount;
                Publish(version, "a.txt", "新内容");
                // The install already has the published version but different content, which shows
                // that an equal version alone skips the download.
                string install = Install(version, "a.txt", "旧内容");
                try
                {
                    using (CheckUpdate check = Check(install))
                    {
                        Assert.False(Client.Field<bool>(check, "bIFUpdate"));
                        // With equal versions no download list is built, so the field stays null.
                        Assert.Null(Client.Field<string>(check, "strDownLoadInfo"));
                        Assert.Equal("当前版本是最新版本，即将跳转到登录页面", Client.Field<Label>(check, "lab_TiShi").Text);
                        Assert.Empty(dialogs.Messages);
                    }
                    // a.txt keeps its local content even though the server copy differs.
                    Assert.Equal("旧内容", File.ReadAllText(install + "/Fenrotia/a.txt"));
                }
                finally
                {
                    Directory.Delete(install, true);
                }
            });
        }

        [Fact]
        public void ClientPackageWithSlashNamesUnpacksIntoItsFolders()
        {
            // 启动器（Fenrotia.Program）解压主程序的更新包：条目名用 / 分隔、没有单独的文件夹条目
            string dir = Path.Combine(Path.GetTempPath(), "fenrotia-zip-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string zip = Path.Combine(dir, "FenrotiaMainNew.zip");
                using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream stream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(zip)))
                {
                    // The only entry is a file with a slash path and no directory entry, so
                    // Decompress must create FenrotiaMainNew/sub itself.
                    stream.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("FenrotiaMainNew/sub/c.txt"));
                    byte[] data = System.Text.Encoding.UTF8.GetBytes("新文件");
                    stream.Write(data, 0, data.Length);
                }
                // Program is found by name in the assembly that holds UserLogin; Decompress is
                // called as a static method with the zip path and the target folder, and returns a
                // status string.
                object result = typeof(Fenrotia.UserLogin).Assembly.GetType("Fenrotia.Program").GetMethod("Decompress").Invoke(null, new object[] { zip, Path.Combine(dir, "out") });
                Assert.Equal("成功", result);
                // The entry's folder structure is rebuilt under the out folder.
                Assert.Equal("新文件", File.ReadAllText(Path.Combine(dir, "out", "FenrotiaMainNew", "sub", "c.txt")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// CheckUpdate 的检查：连接服务并读 Tenoneconfig.xml（StartDoWork），比较版本并上报 CRC（CompareVersion）。
        /// 之后转到更新或启动客户端的计时器关掉。
        /// </summary>
        private static CheckUpdate Check(string install)
        {
            CheckUpdate check = new CheckUpdate("");
            // Points at the Fenrotia subfolder that Install writes, which holds the local
            // Tenoneconfig.xml.
            check.clientpath = install + "/Fenrotia";
            Client.Invoke(check, "StartDoWork");
            Client.Invoke(check, "CompareVersion");
            Client.Field<Timer>(check, "newtimer").Enabled = false;
            return check;
        }

        /// <summary>
        /// 服务器发布的客户端：client 文件夹换成这些文件（名字、内容成对）与版本为 version 的 Tenoneconfig.xml
        /// </summary>
        private void Publish(string version, params string[] files)
        {
            string folder = Path.Combine(server.DataFolder, "client");
            if (Directory.Exists(folder))
            {
                // Clears the earlier publish, so files left by another test do not show up in the
                // download list.
                Directory.Delete(folder, true);
            }
            WriteFolder(folder, version, files);
        }

        /// <summary>
        /// 本机安装：临时目录下的 Fenrotia 子文件夹，含这些文件与版本为 version 的 Tenoneconfig.xml
        /// </summary>
        private static string Install(string version, params string[] files)
        {
            string install = Path.Combine(Path.GetTempPath(), "fenrotia-update-" + Guid.NewGuid().ToString("N"));
            WriteFolder(Path.Combine(install, "Fenrotia"), version, files);
            return install;
        }

        private static void WriteFolder(string folder, string version, string[] files)
        {
            // The files array alternates name and content, so its length must be even; an odd
            // length reads past the end at i + 1.
            for (int i = 0; i < files.Length; i += 2)
            {
                string path = Path.Combine(folder, files[i]);
                // Creates subfolders for names such as sub/c.txt before the file is written.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, files[i + 1]);
            }
            // The config is written after the listed files, so a listed Tenoneconfig.xml would be
            // overwritten with this one.
            File.WriteAllText(Path.Combine(folder, "Tenoneconfig.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<fenrotiaConfig><ControlString>DALROLIO_TENONESYSTEM_DALROLIO</ControlString>" +
                "<ProductName>测试</ProductName><Version>" + version + "</Version><SoftNum>Fenrotia</SoftNum><UserLogin></UserLogin></fenrotiaConfig>");
        }

        private static string VersionOf(string config)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(config);
            // Returns the text of the first Version element, the value the updater is expected to
            // write.
            return doc.GetElementsByTagName("Version")[0].InnerText;
        }
    }
}
