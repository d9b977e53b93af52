/*
 * A WinForms user control that shows a caption label beside a scrolling panel of attachment tiles,
 * one tile per FuJianList entry whose extension is .JPG, .MP3, .MP4, .DOC or .DOCX. The caller
 * fills FuJianList and the context fields (project id, user login, Term, and either size1/point1
 * or the two Get events), then calls TiShi, which stores FunctionName and calls ShowFileControl to
 * build the tiles into pnl_Base. Every add to or removal from pnl_Base fires RefreshLocation,
 * which lays all tiles out again in rows of four. RefreshFilePath trims the static filePath list
 * to the tiles still present and rebuilds the static FileNameList; both lists are shared by every
 * instance.
 */
using Inbar.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using AlneDor.ViewModels;
using AlneDor.Attributes;
using System.Drawing.Imaging;

namespace Fenrotia
{
    public class ShowFileNew : UserControl
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel pnl_Content;
        private System.Windows.Forms.Label lab;
        private System.Windows.Forms.Panel pnl_Base;
        private System.ComponentModel.IContainer components = null;

        public int picNum = 3;
        public int videoNum = 3;
        public int radioNum = 3;
        public int docNum = 3;
        public string UserLogin = string.Empty;
        public string nProjectID = "0";
        public string RecordID = "";
        public string Term = string.Empty;
        public double FileSize = 0;
        /// <summary>
        /// Input for ShowFileControl and must be filled before TiShi; each item's FileType carries
        /// the leading dot and is compared after ToUpper, so ".jpg" and ".JPG" both produce a
        /// picture tile.
        /// </summary>
        public List<ProjectAnnexViewModel> FuJianList = new List<ProjectAnnexViewModel>();
        public string FunctionName = string.Empty;

        public string e_strSign = string.Empty;
        public string e_strUserLogin = string.Empty;
        public string e_strPassword = string.Empty;
        public string e_strClientVer = string.Empty;
        public string e_strMac = string.Empty;
        /// <summary>
        /// Fallback geometry copied onto picture, audio and video tiles only when GetSizeEvent1 has
        /// no subscriber; those tiles then use fixed values instead of asking the host at click
        /// time.
        /// </summary>
        public System.Drawing.Size size1 = new System.Drawing.Size();
        public System.Drawing.Point point1 = new System.Drawing.Point();

        /// <summary>
        /// Signature for a message callback; ShowFileControl raises TiShiFormEvent with the
        /// exception text and "1" when building tiles fails.
        /// </summary>
        public delegate void TiShiForm(string content, string num);

        public delegate DialogResult TiShiForm1(string content, string num, bool IFCancel = false);

        public event TiShiForm TiShiFormEvent;

        public event TiShiForm1 TiShiFormEvent1;

        public delegate Size GetSizeDelegate1();

        public delegate Point GetLocationDelegate1();

        /// <summary>
        /// When subscribed, ShowFileControl hands this handler and GetLocationEvent1's handler to
        /// each media tile. Only this event is tested, so GetLocationEvent1 must be subscribed
        /// whenever this one is.
        /// </summary>
        public event GetSizeDelegate1 GetSizeEvent1;

        public event GetLocationDelegate1 GetLocationEvent1;
        /// <summary>
        /// Static, so every ShowFileNew instance and every caller of getFilePath shares one list;
        /// RefreshFilePath replaces it with a filtered list.
        /// </summary>
        public static List<AttributevalueAdd> filePath = new List<AttributevalueAdd>();
        /// <summary>
        /// 文件名集合
        /// </summary>
        public static List<string> FileNameList = new List<string>();
        /// <summary>
        /// Layout cursor used only by RefreshLocation; ShowFileControl declares locals with the
        /// same names, so it never touches these fields.
        /// </summary>
        int x = 5;
        int y = 0;
        int rowNum = 0;

        string imagePath = string.Empty;

        public ShowFileNew()
        {

            InitializeComponent();
        }
        /// <summary>
        /// 设置标题并加载附件控件
        /// </summary>
        public void TiShi(string labContent, int fileTotal, double fileSize, string functionName, string fileSizeStr = "")
        {
            lab.Text = "上传附件";
            // FunctionName has to be stored before ShowFileControl runs, because each tile copies
            // it when it is created.
            FunctionName = functionName;

            // Tiles are appended to whatever pnl_Base already holds; nothing is cleared first.
            ShowFileControl();
        }



        /// <summary>
        /// 更新保存附件路径
        /// </summary>
        /// <returns></returns>
        public List<AttributevalueAdd> RefreshFilePath()
        {
            // Keeps only filePath entries whose strFileName equals a tile's Tag, in tile order and
            // one entry per tile. Example: filePath holds a.jpg and b.mp4 and only the b.mp4 tile
            // remains, so the result is [b.mp4].
            List<AttributevalueAdd> List = new List<AttributevalueAdd>();
            // Rebuilt from scratch with one name per tile, including tiles that have no matching
            // filePath entry.
            FileNameList.Clear();
            foreach (Control c in pnl_Base.Controls)
            {
                // Every child of pnl_Base needs a non-null Tag; tiles built by ShowFileControl
                // carry file name plus extension.
                if (filePath.Where(s => s.strFileName == c.Tag.ToString()).Count() > 0)
                {
                    AttributevalueAdd tempfilePath = filePath.Where(s => s.strFileName == c.Tag.ToString()).FirstOrDefault();
                    List.Add(tempfilePath);
                }
                FileNameList.Add(c.Tag.ToString());
            }
            // The old list object is emptied before the field is pointed at the new one, so a
            // reference obtained earlier from getFilePath now reads as empty.
            filePath.Clear();
            filePath = List;
            return filePath;
        }

        /// <summary>
        /// Returns the live static list, so changes a caller makes show up for every instance.
        /// </summary>
        public static List<AttributevalueAdd> getFilePath()
        {
            return filePath;
        }


        /// <summary>
        /// 控件移除加载触发
        /// </summary>
        private void pnl_Base_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Closes the gap left by a removed tile, for example when a tile disposes itself from
            // its delete button.
            RefreshLocation();
        }

        /// <summary>
        /// 控件加载触发
        /// </summary>
        private void pnl_Base_ControlAdded(object sender, ControlEventArgs e)
        {
            // Fires once per Add in ShowFileControl, so the final tile positions come from
            // RefreshLocation rather than from the coordinates ShowFileControl sets.
            RefreshLocation();
        }

        /// <summary>
        /// 加载附件控件 单元格布局
        /// </summary>
        public void ShowFileControl()
        {
            // One try covers the whole loop, so an exception stops at the failing item; tiles
            // added before it stay in pnl_Base.
            try
            {
                #region new

                int x = 5;
                int y = 5;
                int rowNum = 0;

                if (FuJianList.Count != 0)
                {
                    foreach (ProjectAnnexViewModel item in FuJianList)
                    {
                        // Items whose type matches none of the branches are skipped and get no
                        // tile.
                        if (item.FileType.ToUpper() == ".JPG")
                        {
                            // After four tiles in a row the cursor wraps: x resets to 0 (the first
                            // row starts at 5) and y moves down by 125.
                            if (rowNum == 4)
                            {
                                x = 0;
                                y += 125;
                                rowNum = 0;
                            }
                            PictureControl a = new PictureControl();
                            a.ShowImgByByte(null, item.FileName + item.FileType);
                            a.Location = new System.Drawing.Point(x, y);
                            // The tile is later found again through Tag, not through Name.
                            a.Name = "空";
                            // Tag (file name plus extension) is the key RefreshFilePath matches
                            // against strFileName and the name it writes to FileNameList.
                            a.Tag = item.FileName + item.FileType;
                            // Finds the delete button by name inside the tile's first child and
                            // hides it, so these tiles are view-only; a tile without that layout
                            // would throw here and end the loop through the catch.
                            a.Controls[0].Controls["btnShan"].Visible = false;
                            // Sets the size to 120×125, which replaces the tile's own designer
                            // size.
                            a.Size = new Size(120, 125);
                            if (GetSizeEvent1 != null)
                            {
                                // Forwards the host's handlers, so the tile asks the host for size
                                // and location when it is clicked.
                                a.GetSizeEvent1 += GetSizeEvent1.Invoke;
                                a.GetLocationEvent1 += GetLocationEvent1.Invoke;
                            }
                            else
                            {
                                a.size1 = this.size1;
                                a.point1 = this.point1;
                            }
                            a.functionName = this.FunctionName;
                            a.nProjectID = this.nProjectID;
                            a.userlogin = this.UserLogin;
                            a.Term = Term;
                            a.FileServerPath = item.FileServerPath;
                            pnl_Base.Controls.Add(a);
                            // Advances by width plus 40; with 120-wide tiles the first row sits at
                            // x = 5, 165, 325 and 485.
                            x += a.Width + 10 + 30;
                            rowNum++;
                        }
                        else if (item.FileType.ToUpper() == ".MP3")
                        {
                            if (rowNum == 4)
                            {
                                x = 0;
                                y += 125;
                                rowNum = 0;
                            }
                            // Audio tiles follow the same steps as picture tiles: same grid, same
                            // forwarding of geometry and server path.
                            AudioControl1 a = new AudioControl1();
                            a.getAudioName("", item.FileName + item.FileType);
                            a.Location = new System.Drawing.Point(x, y);
                            a.Name = "";
                            a.Tag = item.FileName + item.FileType;
                            a.Controls[0].Controls["btnShan"].Visible = false;
                            a.Size = new Size(120, 125);
                            if (GetSizeEvent1 != null)
                            {
                                a.GetSizeEvent1 += GetSizeEvent1.Invoke;
                                a.GetLocationEvent1 += GetLocationEvent1.Invoke;
                            }
                            else
                            {
                                a.size1 = this.size1;
                                a.point1 = this.point1;
                            }
                            a.functionName = this.FunctionName;
                            a.nProjectID = this.nProjectID;
                            a.userlogin = this.UserLogin;
                            a.Term = Term;
                            a.FileServerPath = item.FileServerPath;
                            pnl_Base.Controls.Add(a);
                            x += a.Width + 10 + 30;
                            rowNum++;
                        }
                        else if (item.FileType.ToUpper() == ".MP4")
                        {
                            if (rowNum == 4)
                            {
                                x = 0;
                                y += 125;
                                rowNum = 0;
                            }
                            // Video tiles follow the same steps; with an empty local path,
                            // VideoControl plays from FileServerPath or looks the path up when
                            // clicked.
                            VideoControl a = new VideoControl();
                            a.getVideoName("", item.FileName + item.FileType);
                            a.Name = "";
                            a.Tag = item.FileName + item.FileType;
                            a.Location = new System.Drawing.Point(x, y);
                            a.Controls[0].Controls["btnShan"].Visible = false;
                            a.Size = new Size(120, 125);
                            if (GetSizeEvent1 != null)
                            {
                                a.GetSizeEvent1 += GetSizeEvent1.Invoke;
                                a.GetLocationEvent1 += GetLocationEvent1.Invoke;
                            }
                            else
                            {
                                a.size1 = this.size1;
                                a.point1 = this.point1;
                            }
                            a.functionName = this.FunctionName;
                            a.nProjectID = this.nProjectID;
                            a.userlogin = this.UserLogin;
                            a.Term = Term;
                            a.FileServerPath = item.FileServerPath;
                            pnl_Base.Controls.Add(a);
                            x += a.Width + 10 + 30;
                            rowNum++;
                        }
                        else if (item.FileType.ToUpper() == ".DOC" || item.FileType.ToUpper() == ".DOCX")
                        {
                            if (rowNum == 4)
                            {
                                x = 0;
                                y += 125;
                                rowNum = 0;
                            }
                            // Word tiles get no geometry handlers and no FileServerPath, unlike
                            // the media tiles.
                            WordControl1New a = new WordControl1New();
                            a.getWordName("", item.FileName + item.FileType);
                            a.Location = new System.Drawing.Point(x, y);
                            a.Name = "";
                            a.Tag = item.FileName + item.FileType;
                            a.Controls[0].Controls["btnShan"].Visible = false;
                            a.Size = new Size(120, 125);
                            a.functionName = this.FunctionName;
                            a.nProjectID = this.nProjectID;
                            a.userlogin = this.UserLogin;
                            a.Term = Term;
                            pnl_Base.Controls.Add(a);
                            x += a.Width + 10 + 30;
                            rowNum++;
                        }
                    }
                }



                #endregion
            }
            catch (Exception ex)
            {
                // Reports the failure through the host's message callback, using "1" as the second
                // argument.
                TiShiFormEvent(ex.Message, "1");
            }
        }
        /// <summary>
        /// 刷新控件位置
        /// </summary>
        public void RefreshLocation()
        {
            #region new

            // Starts over from the top-left each time and places controls in their Controls order,
            // which is the order they were added.
            x = 5;
            y = 5;
            rowNum = 0;
            foreach (Control c in pnl_Base.Controls)
            {
                if (rowNum == 4)
                {
                    x = 0;
                    y += 125;
                    rowNum = 0;
                }
                c.Location = new System.Drawing.Point(x, y);
                // Uses each control's current Width, so tiles of different widths still line up
                // left to right.
                x += c.Width + 10 + 30;
                rowNum++;
            }
            #endregion
        }

        #region  图片修改尺寸


        /// <summary>
        /// 图片修改尺寸
        /// </summary>
        /// <param name="bitmap"></param>
        /// <param name="destWidth"></param>
        /// <param name="destHeight"></param>
        private System.Drawing.Bitmap ZoomImage(System.Drawing.Bitmap bitmap, int destWidth, int destHeight)
        {
            // Fits the bitmap inside destWidth×destHeight while keeping its aspect ratio, centred
            // on a white canvas; images already small enough keep their size and are not enlarged.
            try
            {
                System.Drawing.Image sourImage = bitmap;
                int width = 0, height = 0;

                //按比例缩放 
                int sourWidth = sourImage.Width;
                int sourHeight = sourImage.Height;
                if (sourHeight > destHeight || sourWidth > destWidth)
                {
                    // Compares aspect ratios by cross-multiplying integers. Example: 400×200 into
                    // 120×125 gives 400·125=50000 > 200·120=24000, so width=120,
                    // height=120·200/400=60, and the image is drawn at (0,32).
                    if ((sourWidth * destHeight) > (sourHeight * destWidth))
                    {
                        width = destWidth;
                        height = (destWidth * sourHeight) / sourWidth;
                    }
                    else
                    {
                        height = destHeight;
                        width = (sourWidth * destHeight) / sourHeight;
                    }
                }
                else
                {
                    width = sourWidth;
                    height = sourHeight;
                }

                //新建一个bmp图片 
                System.Drawing.Image imagenew = new System.Drawing.Bitmap(destWidth, destHeight);

                //新建一个画板 
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(imagenew);
                g.Clear(Color.White);
                //设置高质量插值法 
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                g.DrawImage(sourImage, new Rectangle((destWidth - width) / 2, (destHeight - height) / 2, width, height), 0, 0, sourImage.Width, sourImage.Height, GraphicsUnit.Pixel);
                g.Dispose();

                //压缩质量参数 
                System.Drawing.Imaging.EncoderParameters eps = new System.Drawing.Imaging.EncoderParameters();
                long[] qy = new long[1];
                qy[0] = 100;//设置压缩的比例1-100 
                System.Drawing.Imaging.EncoderParameter ep = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qy);
                eps.Param[0] = ep;
                // On success the bitmap passed in is disposed, so the caller must use only the
                // returned bitmap; on an exception the original is returned untouched.
                sourImage.Dispose();
                return (System.Drawing.Bitmap)imagenew;
            }
            catch (Exception)
            {
                return bitmap;
            }
        }
        #endregion
        /// <summary>
        /// Image转byte[]
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static byte[] ImageToBytes(System.Drawing.Image image)
        {
            ImageFormat format = image.RawFormat;
            using (MemoryStream ms = new MemoryStream())
            {
                // Always encodes as JPEG, whatever the source image's format.
                image.Save(ms, ImageFormat.Jpeg);
                byte[] buffer = new byte[ms.Length];
                //Image.Save()会改变MemoryStream的Position，需要重新Seek到Begin
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(buffer, 0, buffer.Length);
                return buffer;
            }
        }


        /// <summary>
        /// Returns the image encoded as BMP bytes, which are uncompressed and larger than the JPEG
        /// output of ImageToBytes.
        /// </summary>
        public byte[] PhotoImageInsert(System.Drawing.Image imgPhoto)
        {
            MemoryStream mstream = new MemoryStream();
            imgPhoto.Save(mstream, ImageFormat.Bmp);
            byte[] byData = new byte[mstream.Length];
            mstream.Position = 0;
            mstream.Read(byData, 0, byData.Length);
            mstream.Close();

            return byData;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 140-wide caption at the left and, from x=142, a scrolling pnl_Content
        /// holding an auto-sizing pnl_Base, so scrollbars appear as tiles widen pnl_Base. The
        /// ControlAdded and ControlRemoved hooks here drive RefreshLocation.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            pnl_Content = new System.Windows.Forms.Panel();
            pnl_Base = new System.Windows.Forms.Panel();
            lab = new System.Windows.Forms.Label();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            panel1.SuspendLayout();
            pnl_Content.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.AutoSize = true;
            panel1.BackColor = System.Drawing.Color.FromArgb(115, 159, 243);
            panel1.Controls.Add(pnl_Content);
            panel1.Controls.Add(lab);
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(871, 133);
            panel1.TabIndex = 0;
            // 
            // pnl_Content
            // 
            pnl_Content.AutoScroll = true;
            pnl_Content.AutoScrollMinSize = new System.Drawing.Size(668, 120);
            pnl_Content.BackColor = System.Drawing.Color.White;
            pnl_Content.Controls.Add(pnl_Base);
            pnl_Content.Location = new System.Drawing.Point(142, 0);
            pnl_Content.Name = "pnl_Content";
            pnl_Content.Size = new System.Drawing.Size(726, 130);
            pnl_Content.TabIndex = 3;
            // 
            // pnl_Base
            // 
            pnl_Base.AutoSize = true;
            pnl_Base.Location = new System.Drawing.Point(0, 0);
            pnl_Base.Name = "pnl_Base";
            pnl_Base.Size = new System.Drawing.Size(120, 130);
            pnl_Base.TabIndex = 0;
            pnl_Base.ControlAdded += new System.Windows.Forms.ControlEventHandler(pnl_Base_ControlAdded);
            pnl_Base.ControlRemoved += new System.Windows.Forms.ControlEventHandler(pnl_Base_ControlRemoved);
            // 
            // lab
            // 
            lab.BackColor = System.Drawing.Color.FromArgb(237, 242, 252);
            lab.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            lab.ForeColor = System.Drawing.Color.FromArgb(26, 26, 26);
            lab.Location = new System.Drawing.Point(0, 0);
            lab.Name = "lab";
            lab.Size = new System.Drawing.Size(140, 130);
            lab.TabIndex = 1;
            lab.Text = "上传附件：";
            // 
            // ShowFileNew
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel1);
            Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            Name = "ShowFileNew";
            Size = new System.Drawing.Size(868, 130);
            panel1.ResumeLayout(false);
            pnl_Content.ResumeLayout(false);
            pnl_Content.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
