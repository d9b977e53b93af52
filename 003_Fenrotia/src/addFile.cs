/*
 * Shows attachments as tiles in pnl_Base and lets the user add local jpg, mp3, mp4, doc and docx
 * files, keeping two static lists that every instance shares. The host sets the identity fields
 * and FuJianList, then calls TiShi. TiShi stores the limits, builds tiles for the uploaded
 * attachments through CreateFileControl, then runs RefreshFilePath and RefreshCount. btn_Add_Click
 * validates each chosen file, replaces any tile with the same name, records the file in filePath
 * and adds a tile. The panel's ControlAdded and ControlRemoved handlers re-lay out the tiles and
 * resync the lists, with each tile's Tag (its file name) serving as the key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlneDor.ViewModels;
using Attributes = AlneDor.Attributes;

namespace Fenrotia
{
    /// <summary>
    /// 录入页面的“上传附件”控件：显示已上传的附件，并让用户选择新的附件（可删除）。
    /// 选中的本地附件放在静态 filePath 中，面板上所有附件的文件名放在静态 FileNameList 中，
    /// 保存时页面通过 getFilePath()/FileNameList 读取。UserLogin、nProjectID、Term、FuJianList
    /// 要在 TiShi 之前设置，附件个数与大小限值由 TiShi 传入。
    /// </summary>
    public partial class addFile : UserControl
    {
        #region 事件
        /// <summary>
        /// Messages reach the host with a code string: "2" for validation messages from ShowTiShi
        /// and "3" for exceptions caught in ShowFileControl.
        /// </summary>
        public delegate void TiShiForm(string content, string num);
        public event TiShiForm TiShiFormEvent;
        /// <summary>
        /// Both events are consulted by GetTileSize and GetTileLocation, which are handed to
        /// picture, audio and video tiles; without a handler the parent form is used.
        /// </summary>
        public delegate Size GetSizeDelegate1();
        public event GetSizeDelegate1 GetSizeEvent1;
        public delegate Point GetLocationDelegate1();
        public event GetLocationDelegate1 GetLocationEvent1;
        #endregion

        #region 全局变量
        /// <summary>
        /// 本次选择的本地附件（所有 addFile 共用）。strFileName 为带后缀的文件名，与附件控件的 Tag 相同
        /// </summary>
        public static List<Attributes.AttributevalueAdd> filePath = new List<Attributes.AttributevalueAdd>();
        /// <summary>
        /// 面板上所有附件（已上传的和本次选择的）的文件名（带后缀）
        /// </summary>
        public static List<string> FileNameList = new List<string>();
        /// <summary>
        /// 用户添加或删除过附件（未保存）；由页面在保存或切换后复位
        /// </summary>
        public static bool if_firstaddfile = false;

        /// <summary>
        /// 许可上传的附件类型（小写后缀）
        /// </summary>
        private static readonly string[] FileTypes = new string[] { ".jpg", ".mp3", ".mp4", ".doc", ".docx" };

        /// <summary>
        /// 需要上传的用户ID
        /// </summary>
        public string UserLogin = string.Empty;
        /// <summary>
        /// 需要上传的项目ID
        /// </summary>
        public string nProjectID = "0";
        /// <summary>
        /// Copied onto every tile and onto every AttributevalueAdd built in btn_Add_Click, like
        /// UserLogin and nProjectID, so it must be set before tiles are created.
        /// </summary>
        public string Term = string.Empty;
        /// <summary>
        /// 已上传的附件信息
        /// </summary>
        public List<ProjectAnnexViewModel> FuJianList = new List<ProjectAnnexViewModel>();
        /// <summary>
        /// 功能名称（附件控件据此查找附件）
        /// </summary>
        public string FunctionName = string.Empty;
        /// <summary>
        /// 附件个数上限
        /// </summary>
        public int FileTotal = 0;
        /// <summary>
        /// 未按类型设置时的附件大小限值（M）
        /// </summary>
        public double FileSize = 0;
        /// <summary>
        /// 各类附件大小限值，如“视频30|音频3|图片1|文档3”
        /// </summary>
        public string FileSizeStr = string.Empty;
        #endregion

        public addFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Layout cursor used only by RefreshLocation, which resets all three on every call.
        /// </summary>
        int x = 5;
        int y = 5;
        int rowNum = 0;

        /// <summary>
        /// 设置标题、附件限值并显示已上传的附件
        /// </summary>
        public void TiShi(string labContent, int fileTotal, double fileSize, string functionName, string fileSizeStr = "")
        {
            // FileSize and FileSizeStr are assigned before the tooltip text at the end is built,
            // because GetLimitText reads them; a null FileSizeStr becomes "" since GetTypeLength
            // calls Split on it.
            lab.Text = labContent;
            FunctionName = functionName;
            FileTotal = fileTotal;
            FileSize = fileSize;
            FileSizeStr = fileSizeStr == null ? "" : fileSizeStr;

            if (FileTotal > 0)
            {
                lab_Limit.Text = "最多" + FileTotal + "个附件";
            }
            else
            {
                lab_Limit.Text = "不能上传附件";
            }
            toolTip1.SetToolTip(btn_Add, "可上传jpg、mp3、mp4、doc、docx文件，" + GetLimitText());

            // ShowFileControl runs before RefreshFilePath so that FileNameList includes the
            // uploaded attachments; because filePath is static, RefreshFilePath also prunes it to
            // the names of this panel's tiles.
            ShowFileControl();
            RefreshFilePath();
            RefreshCount();
        }

        /// <summary>
        /// 各类附件大小限值的说明文字
        /// </summary>
        private string GetLimitText()
        {
            // Example: FileSizeStr "视频30|音频3" and FileSize 0 give 图片1M, 音频3M, 视频30M and 文档3M.
            return "图片" + GetTypeLength("图片") + "M、音频" + GetTypeLength("音频") + "M、视频" + GetTypeLength("视频")
                + "M、文档" + GetTypeLength("文档") + "M；图片、音频、视频超过限值时保存时自动压缩";
        }

        /// <summary>
        /// 取某类附件的大小限值（M）：先取 FileSizeStr 中的设置，没有则取 FileSize，都没有则取默认值
        /// </summary>
        private double GetTypeLength(string typeName)
        {
            double length = 0;
            // An empty FileSizeStr splits into one empty item, which the length test skips; the
            // loop does not break, so the last matching item wins.
            foreach (string type in FileSizeStr.Split('|'))
            {
                // 每项为两个字的类型名加限值，如“视频30”
                if (type.Length > 2 && type.Contains(typeName))
                {
                    // Drops the two-character type name, so "视频30" yields "30" and a limit of 30.
                    length = type.Substring(2).ToDouble();
                }
            }
            // Fallback order: for example, FileSizeStr "" with FileSize 5 gives 5 for every type,
            // and FileSize 0 gives the fixed defaults below.
            if (length <= 0)
            {
                length = FileSize;
            }
            if (length <= 0)
            {
                if (typeName == "图片")
                {
                    length = 1;
                }
                else if (typeName == "视频")
                {
                    length = 30;
                }
                else
                {
                    length = 3;
                }
            }
            return length;
        }

        /// <summary>
        /// 附件后缀对应的类型名
        /// </summary>
        private static string GetTypeName(string extension)
        {
            // Comparison is case-insensitive, and any extension other than jpg, mp3 or mp4 maps to
            // 文档; btn_Add_Click calls this only after the FileTypes check.
            switch (extension.ToLower())
            {
                case ".jpg":
                    return "图片";
                case ".mp3":
                    return "音频";
                case ".mp4":
                    return "视频";
                default:
                    return "文档";
            }
        }

        /// <summary>
        /// 显示已上传的附件（可删除）
        /// </summary>
        public void ShowFileControl()
        {
            try
            {
                if (FuJianList != null && FuJianList.Count != 0)
                {
                    foreach (ProjectAnnexViewModel fj in FuJianList)
                    {
                        // The tile name is FileName + FileType, and CreateFileControl reads the
                        // extension from it, so a FileType without a leading dot gives no
                        // extension, no tile and no entry shown.
                        if (fj == null || fj.FileType.IsNullOrEmpty())
                        {
                            continue;
                        }
                        Control c = CreateFileControl(fj.FileName + fj.FileType, "", fj.FileServerPath);
                        if (c != null)
                        {
                            pnl_Base.Controls.Add(c);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, so the remaining entries of FuJianList are not
                // shown.
                if (TiShiFormEvent != null)
                {
                    TiShiFormEvent(ex.Message, "3");
                }
            }
        }

        /// <summary>
        /// 按后缀创建附件控件。localPath 为本地文件（新选择的附件），serverPath 为已上传附件的服务器路径
        /// </summary>
        private Control CreateFileControl(string fileName, string localPath, string serverPath)
        {
            // Upper-casing makes the match case-insensitive; an unsupported extension leaves
            // control null, which ShowFileControl checks for.
            string extension = Path.GetExtension(fileName).ToUpper();
            string strServerPath = serverPath == null ? "" : serverPath;
            Control control = null;
            if (extension == ".JPG")
            {
                PictureControl a = new PictureControl();
                // An empty localPath marks an already uploaded attachment; its picture tile is
                // named "空", while a new one is named after its local path.
                if (localPath.IsNullOrEmpty())
                {
                    a.ShowImgByByte(null, fileName);
                    a.Name = "空";
                }
                else
                {
                    a.ShowImgByImage(null, fileName, localPath);
                    a.Name = localPath;
                }
                a.GetSizeEvent1 += GetTileSize;
                a.GetLocationEvent1 += GetTileLocation;
                a.functionName = FunctionName;
                a.nProjectID = nProjectID;
                a.userlogin = UserLogin;
                a.Term = Term;
                a.FileServerPath = strServerPath;
                control = a;
            }
            else if (extension == ".MP3")
            {
                AudioControl1 a = new AudioControl1();
                a.getAudioName(localPath, fileName);
                a.Name = localPath;
                a.GetSizeEvent1 += GetTileSize;
                a.GetLocationEvent1 += GetTileLocation;
                a.functionName = FunctionName;
                a.nProjectID = nProjectID;
                a.userlogin = UserLogin;
                a.Term = Term;
                a.FileServerPath = strServerPath;
                control = a;
            }
            else if (extension == ".MP4")
            {
                VideoControl a = new VideoControl();
                a.getVideoName(localPath, fileName);
                a.Name = localPath;
                a.GetSizeEvent1 += GetTileSize;
                a.GetLocationEvent1 += GetTileLocation;
                a.functionName = FunctionName;
                a.nProjectID = nProjectID;
                a.userlogin = UserLogin;
                a.Term = Term;
                a.FileServerPath = strServerPath;
                control = a;
            }
            else if (extension == ".DOC" || extension == ".DOCX")
            {
                // Word tiles get no size or location handler and no FileServerPath, unlike the
                // other three kinds.
                WordControl1 a = new WordControl1();
                a.getWordName(localPath, fileName);
                a.Name = localPath;
                a.functionName = FunctionName;
                a.nProjectID = nProjectID;
                a.userlogin = UserLogin;
                a.Term = Term;
                control = a;
            }
            if (control != null)
            {
                // The Tag is the key that RefreshFilePath, RefreshCount and the duplicate check in
                // btn_Add_Click all read, and the 125 height matches the row step in
                // RefreshLocation.
                control.Tag = fileName;//文件名
                control.Size = new Size(120, 125);
            }
            return control;
        }

        /// <summary>
        /// 附件控件打开播放窗口时取宿主大小
        /// </summary>
        private Size GetTileSize()
        {
            // Prefers the host's handler, then the parent form's size, and falls back to this
            // control's own size when it has no parent form.
            if (GetSizeEvent1 != null)
            {
                return GetSizeEvent1();
            }
            return ParentForm != null ? ParentForm.Size : Size;
        }

        /// <summary>
        /// 附件控件打开播放窗口时取宿主位置
        /// </summary>
        private Point GetTileLocation()
        {
            if (GetLocationEvent1 != null)
            {
                return GetLocationEvent1();
            }
            return ParentForm != null ? ParentForm.Location : new Point(0, 0);
        }

        /// <summary>
        /// 添加附件
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            if (FileTotal <= 0)
            {
                ShowTiShi("当前项目不能上传附件", "2");
                return;
            }
            // The count covers uploaded tiles as well as new ones, so a full panel is rejected
            // before the dialog opens.
            if (pnl_Base.Controls.Count >= FileTotal)
            {
                ShowTiShi("附件个数不能超过" + FileTotal + "个", "2");
                return;
            }
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string errorInfo = string.Empty;
            // The dialog allows multiple selection; each file is checked on its own, and failures
            // are collected in errorInfo and shown once after the loop.
            foreach (string strPath in openFileDialog1.FileNames)
            {
                FileInfo fileInfo = new FileInfo(strPath);
                string fileName = fileInfo.Name;
                string extension = fileInfo.Extension.ToLower();
                if (!FileTypes.Contains(extension))
                {
                    errorInfo += fileName + "格式不正确（只能上传jpg、mp3、mp4、doc、docx文件）\r\n";
                    continue;
                }
                if (!fileInfo.Exists || fileInfo.Length == 0)
                {
                    errorInfo += fileName + "内容为空\r\n";
                    continue;
                }
                string typeName = GetTypeName(extension);
                // Only documents are size-checked here: a 3.5 MB .doc against a 3 M limit gives
                // 3.5 > 3 and is rejected, while images, audio and video pass at any size.
                if (typeName == "文档")
                {
                    //文档不压缩，超过限值不能上传
                    double maxLength = GetTypeLength(typeName);
                    if (fileInfo.Length / 1024.0 / 1024.0 > maxLength)
                    {
                        errorInfo += fileName + "超过文档限定大小" + maxLength + "M\r\n";
                        continue;
                    }
                }

                //同名附件用新选择的覆盖
                Control same = null;
                // Matching is by Tag, ignoring case, so "A.jpg" replaces "a.jpg".
                foreach (Control c in pnl_Base.Controls)
                {
                    if (c.Tag != null && c.Tag.ToString().ToLower() == fileName.ToLower())
                    {
                        same = c;
                        break;
                    }
                }
                // A replacement does not raise the count: with FileTotal 3 and three tiles, a file
                // named like an existing tile is still accepted.
                if (same == null && pnl_Base.Controls.Count >= FileTotal)
                {
                    errorInfo += "附件个数不能超过" + FileTotal + "个，" + fileName + "未添加\r\n";
                    continue;
                }
                if (same != null)
                {
                    // Disposing removes the tile from pnl_Base, which fires
                    // pnl_Base_ControlRemoved, so the layout and lists are refreshed at once.
                    same.Dispose();
                }
                // Removes the old record ignoring case, so filePath keeps one entry per file name
                // before the new one is appended.
                filePath.RemoveAll(s => s.strFileName != null && s.strFileName.ToLower() == fileName.ToLower());

                Attributes.AttributevalueAdd annex = new Attributes.AttributevalueAdd();
                annex.strFileName = fileName;
                annex.strFileExtension = fileInfo.Extension;
                annex.UserLogin = UserLogin;
                annex.ProjectID = nProjectID;
                annex.Term = Term;
                annex.path = fileInfo.FullName;
                annex.FileLength = (int)fileInfo.Length;
                filePath.Add(annex);

                // Adding to pnl_Base fires ControlAdded, which places the new tile through
                // RefreshLocation.
                Control control = CreateFileControl(fileName, fileInfo.FullName, "");
                pnl_Base.Controls.Add(control);
                if_firstaddfile = true;
            }
            RefreshFilePath();
            RefreshCount();
            if (errorInfo.Length > 0)
            {
                // The trim drops the trailing line break left by the last error line.
                ShowTiShi(errorInfo.TrimEnd('\r', '\n'), "2");
            }
        }

        private void ShowTiShi(string content, string num)
        {
            if (TiShiFormEvent != null)
            {
                TiShiFormEvent(content, num);
            }
        }

        private void pnl_Base_ControlRemoved(object sender, ControlEventArgs e)
        {
            // When this control itself is being disposed, its child tiles are removed too, and the
            // handler must not relayout or rebuild the static lists for them.
            if (IsDisposed || Disposing)
            {
                return;
            }
            // 附件控件的删除按钮会释放该控件
            if_firstaddfile = true;
            RefreshLocation();
            RefreshFilePath();
            RefreshCount();
        }

        private void pnl_Base_ControlAdded(object sender, ControlEventArgs e)
        {
            RefreshLocation();
        }

        //刷新子控件的位置
        public void RefreshLocation()
        {
            // Four tiles per row, advancing width + 40: with 120-wide tiles the columns are at x
            // 5, 165, 325 and 485, and the fifth tile wraps to (5, 130).
            x = 5;
            y = 5;
            rowNum = 0;
            foreach (Control item in pnl_Base.Controls)
            {
                if (rowNum == 4)
                {
                    x = 5;//x轴归零
                    y += 125;//y轴加一排高度
                    rowNum = 0;//换行后连数归零
                }
                item.Location = new Point(x, y);
                x += item.Width + 10 + 30;
                rowNum++;
            }
        }

        /// <summary>
        /// 各类附件个数
        /// </summary>
        private void RefreshCount()
        {
            // Counts are taken from the Tag extensions, so uploaded and newly chosen attachments
            // are both included.
            int picNum = 0;
            int audioNum = 0;
            int videoNum = 0;
            int docNum = 0;
            foreach (Control c in pnl_Base.Controls)
            {
                string extension = c.Tag == null ? "" : Path.GetExtension(c.Tag.ToString()).ToLower();
                if (extension == ".jpg")
                {
                    picNum++;
                }
                else if (extension == ".mp3")
                {
                    audioNum++;
                }
                else if (extension == ".mp4")
                {
                    videoNum++;
                }
                else if (extension == ".doc" || extension == ".docx")
                {
                    docNum++;
                }
            }
            labPicNum.Text = picNum.ToString();
            labAudioNum.Text = audioNum.ToString();
            labVideoNum.Text = videoNum.ToString();
            labDocNum.Text = docNum.ToString();
        }

        //获取子控件名称集合
        public List<Attributes.AttributevalueAdd> RefreshFilePath()
        {
            // Rebuilds both lists in panel order; uploaded tiles add only a name, since they have
            // no filePath record.
            List<Attributes.AttributevalueAdd> temF = new List<Attributes.AttributevalueAdd>();
            FileNameList.Clear();
            foreach (Control c in pnl_Base.Controls)
            {
                if (c.Tag == null)
                {
                    continue;
                }
                // This match is case-sensitive, unlike the duplicate check in btn_Add_Click.
                Attributes.AttributevalueAdd exFile = filePath.Where(s => s.strFileName == c.Tag.ToString()).FirstOrDefault();
                if (exFile != null)
                {
                    temF.Add(exFile);
                }
                FileNameList.Add(c.Tag.ToString());
            }
            // filePath is replaced by a new list rather than changed in place, so a list obtained
            // earlier from getFilePath no longer follows later changes.
            filePath = temF;
            return filePath;
        }

        //获取附件信息集合
        public static List<Attributes.AttributevalueAdd> getFilePath()
        {
            // Returns whatever filePath currently holds, shared by all instances and last rebuilt
            // by RefreshFilePath.
            return filePath;
        }
    }
}
