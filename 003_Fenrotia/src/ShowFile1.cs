/*
 * Shows a set of attachment entries as view-only tiles inside pnl_Base and keeps the static
 * attachment lists in line with the tiles present. ShowFileControl reads FuJianList and creates
 * one tile per entry whose extension is .jpg, .mp3, .mp4, .doc or .docx, copying the project,
 * user, term and function values onto each tile. The designer wires pnl_Base's ControlAdded and
 * ControlRemoved to RefreshLocation, so every added or removed tile re-flows the whole grid in
 * rows of four. RefreshFilePath then rebuilds filePath and FileNameList, which are static and
 * shared by every ShowFile instance, from the tiles' Tag values. The image helpers at the end
 * scale pictures and turn them into JPEG or BMP bytes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using AlneDor.ViewModels;
using Attributes = AlneDor.Attributes;

namespace Fenrotia
{
    public partial class ShowFile : UserControl
    {
        #region 事件
        /// <summary>
        /// Raised by ShowFileControl with the exception message and the code "1" when building the
        /// tiles fails.
        /// </summary>
        public delegate void TiShiForm(string content, string num);
        public event TiShiForm TiShiFormEvent;
        public delegate DialogResult TiShiForm1(string content, string num, bool IFCancel = false);
        public event TiShiForm1 TiShiFormEvent1;
        /// <summary>
        /// Whether this event has subscribers decides how picture, audio and video tiles get a size
        /// and location: the handlers are forwarded to each tile, or else size1 and point1 are
        /// copied onto it.
        /// </summary>
        public delegate Size GetSizeDelegate1();
        public event GetSizeDelegate1 GetSizeEvent1;
        public delegate Point GetLocationDelegate1();
        public event GetLocationDelegate1 GetLocationEvent1;
        #endregion
        #region 全局变量
        ////所有附件信息-文件名
        public static List<Attributes.AttributevalueAdd> filePath = new List<Attributes.AttributevalueAdd>();  //[文件后缀(小写)，文件path，文件名，文件大小]
        public static List<string> FileNameList = new List<string>();  //文件名
        //pnl_Base.Controls的Tag:文件名
        //pnl_Base.Controls.Name:文件path

        /// <summary>
        /// 许可上传的图片数量是3个
        /// </summary>
        public int picNum = 3;
        /// <summary>
        /// 许可上传的视频数量是3个
        /// </summary>
        public int videoNum = 3;
        /// <summary>
        /// 许可上传的音频数量是3个
        /// </summary>
        public int radioNum = 3;
        /// <summary>
        /// 许可上传的文档数量是3个
        /// </summary>
        public int docNum = 3;
        /// <summary>
        /// 需要上传的用户ID
        /// </summary>
        public string UserLogin = string.Empty;
        /// <summary>
        /// 需要上传的项目ID
        /// </summary>
        public string nProjectID = "0";
        /// <summary>
        /// 记录ID
        /// </summary>
        public string RecordID = "";
        public string Term = string.Empty;
        /// <summary>
        /// 接受用户指定的文件大小
        /// </summary>
        public double FileSize = 0;
        /// <summary>
        /// 要显示的附件信息
        /// </summary>
        public List<ProjectAnnexViewModel> FuJianList = new List<ProjectAnnexViewModel>();
        /// <summary>
        /// 功能名称
        /// </summary>
        public string FunctionName = string.Empty;
        public string e_strSign = string.Empty;
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;
        #endregion

        /// <summary>
        /// Copied onto picture, audio and video tiles only when GetSizeEvent1 has no subscribers;
        /// set these before calling ShowFileControl.
        /// </summary>
        public Size size1 = new Size();
        public Point point1 = new Point();
        public ShowFile()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Shared layout cursor for RefreshLocation, reset at the start of every call;
        /// ShowFileControl declares its own locals with the same names.
        /// </summary>
        int x = 5;
        int y = 0;    //记录当前子控件的坐标
        int rowNum = 0;

        string imagePath = string.Empty;
        /// <summary>
        /// Only functionName is used; the label is reset and tiles are built from FuJianList.
        /// pnl_Base is not cleared first, so a second call appends another full set of tiles.
        /// </summary>
        public void TiShi(string labContent, int fileTotal, double fileSize, string functionName, string fileSizeStr = "")
        {
            lab.Text = "上传附件";
            FunctionName = functionName;
            ShowFileControl();
        }

        /// <summary>
        /// Removing a tile closes the gap by re-flowing all remaining tiles.
        /// </summary>
        private void pnl_Base_ControlRemoved(object sender, ControlEventArgs e)
        {
            RefreshLocation();
        }

        /// <summary>
        /// Runs on every tile added by ShowFileControl, so each Add re-lays out the whole panel.
        /// </summary>
        private void pnl_Base_ControlAdded(object sender, ControlEventArgs e)
        {
            RefreshLocation();
        }

        /// <summary>
        /// Entries are matched on FileType compared case-insensitively through ToUpper; any other
        /// extension gets no tile. An empty FuJianList adds nothing.
        /// </summary>
        public void ShowFileControl()
        {
            try
            {
                int x = 5;
                int y = 5;
                int rowNum = 0;
                if (FuJianList.Count != 0)
                {
                    foreach (var fj in FuJianList)
                    {
                        //存储图片
                        if (fj.FileType.ToUpper() == ".JPG")
                        {
                            // After four tiles the row wraps: x goes back to 0 and y moves down
                            // 125, so with y starting at 5 the fifth tile starts at (0, 130).
                            if (rowNum == 4)
                            {
                                x = 0;//x轴归零
                                y += 125;//y轴加一排高度
                                rowNum = 0;//换行后连数归零
                            }
                            PictureControl pictureControl = new PictureControl();
                            pictureControl.ShowImgByByte(null, fj.FileName + fj.FileType);
                            pictureControl.Location = new Point(x, y);
                            pictureControl.Name = "空";//文件地址
                            pictureControl.Tag = fj.FileName + fj.FileType;//文件名
                            // Hides the tile's delete button so attachments here can only be
                            // viewed; the string indexer returns null when no child has that key,
                            // which would throw and be handled by the catch below.
                            pictureControl.Controls[0].Controls["btnShan"].Visible = false;
                            pictureControl.Size = new Size(120, 125);
                            if (this.GetSizeEvent1 != null)  //不为空时表示子项
                            {
                                // The new delegate is bound to the current invocation list of
                                // GetSizeEvent1, so handlers added to this control later do not
                                // reach tiles already created.
                                pictureControl.GetSizeEvent1 += new PictureControl.GetSizeDelegate1(GetSizeEvent1);
                                pictureControl.GetLocationEvent1 += new PictureControl.GetLocationDelegate1(GetLocationEvent1);
                            }
                            else   //为父项（dll处理，不需要获取子项size与location）
                            {
                                pictureControl.size1 = this.size1;
                                pictureControl.point1 = this.point1;
                            }
                            pictureControl.functionName = FunctionName;//传当前功能名称
                            pictureControl.nProjectID = nProjectID; //传当前项目ID
                            //传入用户登录名
                            pictureControl.userlogin = this.UserLogin;
                            //传入term
                            pictureControl.Term = this.Term;
                            pictureControl.FileServerPath = fj.FileServerPath;
                            // Adding raises ControlAdded, and RefreshLocation then recomputes
                            // every tile's position, overriding the Location set above.
                            pnl_Base.Controls.Add(pictureControl);

                            // Each tile is 120 wide plus 40 spacing, so x steps by 160: 5, 165,
                            // 325, 485 across one row.
                            x += pictureControl.Width + 10 + 30;
                            rowNum++;
                        }

                        //存储音频
                        if (fj.FileType.ToUpper() == ".MP3")
                        {
                            if (rowNum == 4)
                            {
                                x = 0;//x轴归零
                                y += 125;//y轴加一排高度
                                rowNum = 0;//换行后连数归零
                            }
                            // Same pattern as the picture tile, using the audio control and its
                            // own delegate types.
                            AudioControl1 audioControl = new AudioControl1();
                            audioControl.getAudioName("", fj.FileName + fj.FileType);
                            audioControl.Location = new Point(x, y);
                            audioControl.Name = "";//文件地址
                            audioControl.Tag = fj.FileName + fj.FileType;//文件名
                            audioControl.Controls[0].Controls["btnShan"].Visible = false;
                            audioControl.Size = new Size(120, 125);
                            if (this.GetSizeEvent1 != null)  //不为空时表示子项
                            {
                                audioControl.GetSizeEvent1 += new AudioControl1.GetSizeDelegate1(GetSizeEvent1);
                                audioControl.GetLocationEvent1 += new AudioControl1.GetLocationDelegate1(GetLocationEvent1);
                            }
                            else   //为父项（dll处理，不需要获取子项size与location）
                            {
                                audioControl.size1 = this.size1;
                                audioControl.point1 = this.point1;
                            }
                            audioControl.functionName = FunctionName;//传当前功能名称
                            audioControl.nProjectID = nProjectID; //传当前项目ID
                            audioControl.userlogin = this.UserLogin;
                            audioControl.Term = this.Term;
                            audioControl.FileServerPath = fj.FileServerPath;
                            pnl_Base.Controls.Add(audioControl);

                            x += audioControl.Width + 10 + 30;
                            rowNum++;
                        }

                        //存储视频
                        if (fj.FileType.ToUpper() == ".MP4")
                        {
                            if (rowNum == 4)
                            {
                                x = 0;//x轴归零
                                y += 125;//y轴加一排高度
                                rowNum = 0;//换行后连数归零
                            }
                            // Same pattern as the picture tile, using the video control and its
                            // own delegate types.
                            VideoControl videoControl = new VideoControl();
                            videoControl.getVideoName("", fj.FileName + fj.FileType);
                            videoControl.Name = "";//文件地址
                            videoControl.Tag = fj.FileName + fj.FileType;//文件名
                            videoControl.Location = new Point(x, y);
                            videoControl.Controls[0].Controls["btnShan"].Visible = false;
                            videoControl.Size = new Size(120, 125);
                            if (this.GetSizeEvent1 != null)  //不为空时表示子项
                            {
                                videoControl.GetSizeEvent1 += new VideoControl.GetSizeDelegate1(GetSizeEvent1);
                                videoControl.GetLocationEvent1 += new VideoControl.GetLocationDelegate1(GetLocationEvent1);
                            }
                            else   //为父项（dll处理，不需要获取子项size与location）
                            {
                                videoControl.size1 = this.size1;
                                videoControl.point1 = this.point1;
                            }
                            videoControl.functionName = FunctionName;//传当前功能名称
                            videoControl.nProjectID = nProjectID; //传当前项目ID
                            //传入用户登录名
                            videoControl.userlogin = this.UserLogin;
                            //传入term
                            videoControl.Term = this.Term;
                            videoControl.FileServerPath = fj.FileServerPath;
                            pnl_Base.Controls.Add(videoControl);

                            x += videoControl.Width + 10 + 30;
                            rowNum++;
                        }
                        //存储文档
                        if (fj.FileType.ToUpper() == ".DOC" || fj.FileType.ToUpper() == ".DOCX")
                        {
                            if (rowNum == 4)
                            {
                                x = 0;//x轴归零
                                y += 125;//y轴加一排高度
                                rowNum = 0;//换行后连数归零
                            }
                            // Unlike the other three kinds, this branch assigns no size or
                            // location source and no FileServerPath to the tile.
                            WordControl1 wordControl = new WordControl1();
                            wordControl.getWordName("", fj.FileName + fj.FileType);
                            wordControl.Location = new Point(x, y);
                            wordControl.Name = "";//文件地址
                            wordControl.Tag = fj.FileName + fj.FileType;//文件名
                            wordControl.Controls[0].Controls["btnShan"].Visible = false;
                            wordControl.Size = new Size(120, 125);
                            wordControl.functionName = FunctionName;//传当前功能名称
                            wordControl.nProjectID = nProjectID; //传当前项目ID
                            wordControl.userlogin = this.UserLogin;
                            wordControl.Term = this.Term;
                            pnl_Base.Controls.Add(wordControl);
                            x += wordControl.Width + 10 + 30;
                            rowNum++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception on any entry stops the loop; tiles added before it stay in the
                // panel.
                TiShiFormEvent(ex.Message, "1");
            }

        }

        //刷新子控件的位置
        public void RefreshLocation()
        {
            // Positions follow the order of pnl_Base.Controls, so removing the second of five
            // tiles shifts the last three left and the fifth moves up from row two into row one at
            // x = 485.
            x = 5;
            y = 5;
            rowNum = 0;
            foreach (Control item in pnl_Base.Controls)
            {
                // The wrap mirrors ShowFileControl, so both methods produce the same grid for the
                // same tiles.
                if (rowNum == 4)
                {
                    x = 0;//x轴归零
                    y += 125;//y轴加一排高度
                    rowNum = 0;//换行后连数归零
                }
                item.Location = new Point(x, y);
                x += item.Width + 10 + 30;
                rowNum++;
            }
        }

        //获取子控件名称集合
        public List<Attributes.AttributevalueAdd> RefreshFilePath()
        {
            //定义好一个临时存放修改后list值的容器
            List<Attributes.AttributevalueAdd> temF = new List<Attributes.AttributevalueAdd>();
            // FileNameList is rebuilt from scratch so it lists exactly the Tag of each tile now in
            // the panel, in panel order.
            FileNameList.Clear();
            foreach (Control c in pnl_Base.Controls)
            {
                //判断传进来的几条附件信息中是否有名称相应的对象
                if (filePath.Where(s => s.strFileName == c.Tag.ToString()).Count() > 0)
                {
                    //获取相应的对象
                    var exFile = filePath.Where(s => s.strFileName == c.Tag.ToString()).FirstOrDefault();
                    //将某附件的完整信息加入到容器当中
                    Attributes.AttributevalueAdd annex = exFile;
                    // Only the first filePath entry with a matching name is kept; entries with no
                    // matching tile are dropped, and two tiles with the same Tag add that same
                    // entry twice.
                    temF.Add(annex);
                }
                // Added for every tile, including tiles that have no matching filePath entry.
                FileNameList.Add(c.Tag.ToString());

            }
            //将外部的某值置为临时容器的值
            filePath.Clear();
            // The old list object is cleared before being replaced, so a reference obtained
            // earlier from getFilePath becomes empty rather than holding stale entries.
            filePath = temF;
            return filePath;
        }


        //获取附件信息集合
        public static List<Attributes.AttributevalueAdd> getFilePath()
        {
            // Returns the live static list, not a copy; RefreshFilePath swaps in a new list
            // object.
            return filePath;
        }

        #region 图片处理方法集合（与大小相关）

        /// <summary>
        /// 图片等比例压缩
        /// </summary>
        /// <param name="bitmap">需压缩的图片Bitmap</param>
        /// <param name="destWidth">目标图片宽度</param>
        /// <param name="destHeight">目标图片高度</param>
        /// <returns></returns>
        private Bitmap ZoomImage(Bitmap bitmap, int destWidth, int destHeight)
        {
            // Fits the bitmap inside destWidth by destHeight, keeping its aspect ratio, and
            // centres it on a white canvas of exactly that size; images already small enough are
            // drawn at their own size without upscaling.
            try
            {
                System.Drawing.Image sourImage = bitmap;
                int width = 0, height = 0;
                int sw = sourImage.Width;
                int sh = sourImage.Height;
                //按比例缩放
                if (sh > destHeight || sw > destWidth)
                {
                    // Cross-multiplying compares the aspect ratios without division: 400x200 into
                    // 120x100 gives 400*100 = 40000 > 200*120 = 24000, so width is 120 and height
                    // 120*200/400 = 60.
                    if ((sw * destHeight) > (sh * destWidth))
                    {
                        width = destWidth;
                        height = (destWidth * sh) / sw;
                    }
                    else
                    {
                        height = destHeight;
                        width = (sw * destHeight) / sh;
                    }
                }
                else
                {
                    // A 100x50 source into 120x100 stays 100x50 and is drawn at (10, 25).
                    width = sw;
                    height = sh;
                }
                // The canvas is always the target size, so narrow or short images get white bands
                // on the sides that do not fill.
                Bitmap outBmp = new Bitmap(destWidth, destHeight);
                Graphics g = Graphics.FromImage(outBmp);
                g.Clear(Color.White);
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // Integer halves of the leftover space centre the image; in the 400x200 example it
                // is drawn at (0, 20).
                g.DrawImage(sourImage, new Rectangle((destWidth - width) / 2, (destHeight - height) / 2, width, height), 0, 0, sourImage.Width, sourImage.Height, GraphicsUnit.Pixel);
                g.Dispose();
                //以下代码为保存图片时，设置压缩质量  
                EncoderParameters encoderParams = new EncoderParameters();
                long[] qualityCompression = new long[1];
                qualityCompression[0] = 100; //压缩质量

                EncoderParameter quality = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qualityCompression);
                encoderParams.Param[0] = quality;
                // The input bitmap is disposed here, so callers must use only the returned bitmap
                // after a successful call.
                sourImage.Dispose();

                return outBmp;
            }
            catch (Exception)
            {
                // On any failure the original bitmap is returned unchanged.
                return bitmap;
            }
        }

        /// <summary>
        /// 图片转字节
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static byte[] ImageToBytes(Image image)
        {
            // Always encodes as JPEG whatever the image's own format, so PNG transparency or GIF
            // frames are not preserved.
            ImageFormat format = image.RawFormat;
            using (MemoryStream ms = new MemoryStream())
            {
                //图片参数修改
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);

                // The buffer is sized to the whole encoded stream, and rewinding first is required
                // because Save leaves the position at the end.
                byte[] buffer = new byte[ms.Length];

                //将位置设为0  
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(buffer, 0, buffer.Length);
                return buffer;

            }
        }
        /// <summary>
        /// 图片转字节（BMP格式）
        /// </summary>
        /// <param name="imgPhoto">需转换的图片</param>
        /// <returns></returns>
        public byte[] PhotoImageInsert(System.Drawing.Image imgPhoto)
        {
            // Same byte conversion as ImageToBytes but in uncompressed BMP form, so the result is
            // much larger than the JPEG output for the same image.
            MemoryStream mstream = new MemoryStream();
            //将Image转换成流数据，并保存为byte[] 
            imgPhoto.Save(mstream, System.Drawing.Imaging.ImageFormat.Bmp);
            byte[] byData = new Byte[mstream.Length];
            mstream.Position = 0;
            mstream.Read(byData, 0, byData.Length);
            mstream.Close();
            return byData;
        }
        #endregion
    }
}
