/*
 * Renders one attachment tile: a role-dependent placeholder picture, a name label below it and a
 * 24x24 delete button at the top right. The host sets functionName, FileServerPath, nProjectID,
 * userlogin and Term, and fills the tile through the ShowImg methods. Clicking the picture
 * resolves a path and opens it through MessageHelper.VideoPlay. It tries FileServerPath, then
 * imagePath, and last a lookup by the label text through a form class chosen by functionName.
 * Placement for the viewer comes from the host's GetLocationEvent1 and GetSizeEvent1 handlers, or
 * from point1 and size1 for two functionName values.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Fenrotia.个人记录;
using Fenrotia;

namespace Fenrotia
{
	public class PictureControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel pnl;
		private System.Windows.Forms.Label lab_Name;
		private System.Windows.Forms.PictureBox pic;
		private System.Windows.Forms.PictureBox btnShan;
		/// <summary>
		/// Empty means "not resolved yet"; pic_Click then runs the lookup and stores its result
		/// here.
		/// </summary>
		public string imagePath = string.Empty;
		public string userlogin = string.Empty;
		public string Term = string.Empty;
		public string functionName = string.Empty;
		/// <summary>
		/// Non-empty takes precedence over imagePath and the lookup in every functionName case.
		/// </summary>
		public string FileServerPath = string.Empty;
		public string nProjectID;
		/// <summary>
		/// Called synchronously on click for all but two functionName values; an unsubscribed event
		/// there raises NullReferenceException.
		/// </summary>
		public event GetSizeDelegate1 GetSizeEvent1;
		public event GetLocationDelegate1 GetLocationEvent1;
		/// <summary>
		/// Static and shared by every instance; ShowImgByFile appends one entry per call, repeats
		/// included.
		/// </summary>
		public static System.Collections.Generic.List<string> imagePathList = new System.Collections.Generic.List<string>();
		public delegate Size GetSizeDelegate1();
		public delegate Point GetLocationDelegate1();
		/// <summary>
		/// Placement used only for "按学生查询与导出" and "教师评价详情"; defaults are a zero size at (0, 0).
		/// </summary>
		public Size size1 = new Size();
		public Point point1 = new Point();
		private System.ComponentModel.Container components = null;
		public PictureControl()
		{
			// Creates pic and btnShan, which the lines below depend on.
			InitializeComponent();
			// Without a RoleID item the role is an empty string and the default placeholder is
			// shown.
			String roleID = Global.Items.ContainsKey("RoleID") ? Global.Items["RoleID"].ToString() : "";

			if (!roleID.IsNullOrEmpty() && roleID == "r004")
			{
				pic.BackgroundImage = ImageHelper.GetImage("s图片", "png");
			}
			else
			{
				pic.BackgroundImage = ImageHelper.GetImage("JPG", "png");
			}
			btnShan.BackgroundImage = ImageHelper.GetImage("删除附件-原", "png");
		}
		/// <summary>
		/// Changes only the label, leaving imagePath as it was for pic_Click.
		/// </summary>
		public void ShowImgByByte(byte[] imgBytesIn, string fileName)
		{
			try
			{
				lab_Name.Text = fileName;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Image.FromFile throws on a missing or unsupported file before any field is set, and
		/// while the returned Image lives the file stays open.
		/// </summary>
		public void ShowImgByFile(string path, string fileName)
		{
			pic.Image = System.Drawing.Image.FromFile(path);
			imagePath = path;
			lab_Name.Text = fileName;
			imagePathList.Add(path);
		}

		public void ShowImgBitmap(System.Drawing.Bitmap bitmap, string fileName, string path)
		{
		}

		/// <summary>
		/// pic is not given the image; only the name and the path that a click will open are
		/// stored.
		/// </summary>
		public void ShowImgByImage(System.Drawing.Image image, string fileName, string path)
		{
			try
			{
				lab_Name.Text = fileName;
				imagePath = path;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The label text is the key for the lookup branch, so a ShowImg call must set it first;
		/// otherwise the designer default "图片1.jpg" is looked up.
		/// </summary>
		private void pic_Click(object sender, System.EventArgs e)
		{
			// With a server path set, functionName only decides whether placement comes from the
			// events or from point1 and size1.
			if (!FileServerPath.IsNullOrEmpty())
			{
				if (functionName == "学生自评")
				{
					MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", FileServerPath);
				}
				else if (functionName == "同学互评")
				{
					MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", FileServerPath);
				}
				else if (functionName == "按学生查询与导出")
				{
					MessageHelper.VideoPlay("JPG", point1, size1, ParentForm, "VideoPlayer", FileServerPath);
				}
				else if (functionName == "教师评价")
				{
					MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", FileServerPath);
				}
				else if (functionName == "教师评价详情")
				{
					MessageHelper.VideoPlay("JPG", point1, size1, ParentForm, "VideoPlayer", FileServerPath);
				}
				else if (functionName == "家长评价")
				{
					MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", FileServerPath);
				}
				else if (functionName == "教师录入")
				{
					MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", FileServerPath);
				}
				else if (functionName == "家长录入")
				{
					MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", FileServerPath);
				}
				else
				{
					MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", FileServerPath);
				}
			}
			else
			{
				// An existing path, from a ShowImg call or an earlier lookup, is opened directly.
				if (imagePath != "")
				{
					if (functionName == "按学生查询与导出"
						|| functionName == "教师评价详情")
					{
						MessageHelper.VideoPlay("JPG", point1, size1, ParentForm, "VideoPlayer", imagePath);
					}
					else
					{
						MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", imagePath);
					}
				}
				else
				{
					// Each branch builds a fresh instance of its form class just to call
					// getFuJianPath. Storing the result in imagePath makes later clicks skip the
					// lookup. Unmatched values, including empty, go to the final branch.
					if (functionName == "学生自评")
					{
						Fenrotia.学生评价.StudentEvaluationNew studentEvaluation = new Fenrotia.学生评价.StudentEvaluationNew();
						imagePath = studentEvaluation.getFuJianPath(lab_Name.Text, nProjectID, userlogin, Term, "");
						MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", imagePath);
					}
					else if (functionName == "同学互评")
					{
						Fenrotia.学生评价.ClassmateEvaluation classmateEvaluation = new Fenrotia.学生评价.ClassmateEvaluation();
						imagePath = classmateEvaluation.getFuJianPath(lab_Name.Text, nProjectID, userlogin, Term, "");
						MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", imagePath);
					}
					else if (functionName == "按学生查询与导出")
					{
						Fenrotia.学生评价.StudentChaXunAndOutput_XiangQing chaXunAndOutput_XiangQing = new Fenrotia.学生评价.StudentChaXunAndOutput_XiangQing();
						imagePath = chaXunAndOutput_XiangQing.getFuJianPath(lab_Name.Text, nProjectID, userlogin, Term, "");
						// The one call with an empty first argument and "图片" as the fifth
						// argument.
						MessageHelper.VideoPlay("", point1, size1, ParentForm, "图片", imagePath);
					}
					else if (functionName == "教师评价")
					{
						Fenrotia.学生评价.TeacherEvaluation_PingJia teacherEvaluation_PingJia = new Fenrotia.学生评价.TeacherEvaluation_PingJia();
						imagePath = teacherEvaluation_PingJia.getFuJianPath(lab_Name.Text, nProjectID, userlogin, Term, "");
						MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", imagePath);
					}
					else if (functionName == "教师评价详情")
					{
						Fenrotia.学生评价.TeacherEvaluation_XiangQing teacherEvaluation_XiangQing = new Fenrotia.学生评价.TeacherEvaluation_XiangQing();
						imagePath = teacherEvaluation_XiangQing.getFuJianPath(lab_Name.Text, nProjectID, userlogin, Term, "");
						MessageHelper.VideoPlay("JPG", point1, size1, ParentForm, "VideoPlayer", imagePath);
					}
					else if (functionName == "家长评价")
					{
						Fenrotia.学生评价.ParentEvaluation parentEvaluation = new Fenrotia.学生评价.ParentEvaluation();
						imagePath = parentEvaluation.getFuJianPath(lab_Name.Text, nProjectID, userlogin, Term, "");
						MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", imagePath);
					}
					else if (functionName == "教师录入")
					{
						Fenrotia.AddRecordTea addRecordTea = new Fenrotia.AddRecordTea();
						imagePath = addRecordTea.getFuJianPath(lab_Name.Text, nProjectID, userlogin, Term, "");
						MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", imagePath);
					}
					else if (functionName == "家长录入")
					{
						Fenrotia.个人记录.ParentAddRecord parentAddRecord = new Fenrotia.个人记录.ParentAddRecord();
						imagePath = parentAddRecord.getFuJianPath(lab_Name.Text, nProjectID, userlogin, Term, "");
						MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", imagePath);
					}
					else
					{
						Fenrotia.个人记录.AddRecordNew studentAddRecord = new Fenrotia.个人记录.AddRecordNew();
						imagePath = studentAddRecord.getFuJianPath(lab_Name.Text, nProjectID, userlogin, Term, "");
						MessageHelper.VideoPlay("JPG", GetLocationEvent1(), GetSizeEvent1(), ParentForm, "VideoPlayer", imagePath);
					}
				}
			}
		}

		/// <summary>
		/// Scales down only when the source exceeds the canvas, keeps the aspect ratio and centres
		/// the result on a transparent canvas of exactly destWidth by destHeight. The input bitmap
		/// is disposed on success; if anything throws, it is returned unchanged.
		/// </summary>
		private Bitmap ZoomImage(Bitmap bitmap, int destWidth, int destHeight)
		{
			try
			{
				System.Drawing.Image sourImage = bitmap;
				int width = 0, height = 0;
				//按比例缩放           
				int sourWidth = sourImage.Width;
				int sourHeight = sourImage.Height;
				if (sourHeight > destHeight || sourWidth > destWidth)
				{
					// Cross-multiplied ratio test. Example: 200x400 into 100x100 gives 20000 <
					// 40000, so height 100 and width 200*100/400 = 50, drawn at (25, 0).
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
					// Example: 60x20 in a 100x100 canvas keeps its size and lands at (20, 40).
					width = sourWidth;
					height = sourHeight; 
				}
				Bitmap destImage = new Bitmap(destWidth, destHeight);
				System.Drawing.Graphics graphic = System.Drawing.Graphics.FromImage(destImage);
				graphic.Clear(Color.Transparent);//设置为透明色
				graphic.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;//设置高质量插值法 
				graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;//设置高质量,低速度呈现平滑程度 
				graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;//制定指定插值计算法
				graphic.DrawImage(sourImage, new Rectangle((destWidth - width) / 2, (destHeight - height) / 2, width, height), 0, 0, sourImage.Width, sourImage.Height, System.Drawing.GraphicsUnit.Pixel);
				graphic.Dispose();
				//设置压缩质量 
				EncoderParameters encoderParams = new EncoderParameters();
				long[] quality = new long[1];
				quality[0] = 100;
				EncoderParameter encoderParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
				encoderParams.Param[0] = encoderParam;
				// The same object as the bitmap argument, so the caller's bitmap is no longer
				// usable.
				sourImage.Dispose();
				return destImage;
			}
			catch (Exception)
			{
				return bitmap;
			}
        }

		#region 按钮样式与事件

		/// <summary>
		/// Dispose detaches the control from its parent, which removes the tile from the host's
		/// layout.
		/// </summary>
		private void btnShan_Click(object sender, EventArgs e)
		{	
			this.Dispose();
		}
		#endregion
		private void PictureControl_Load(object sender, System.EventArgs e)
		{

		}
        /// <summary>
        /// Output is JPEG regardless of RawFormat, so alpha is dropped and other formats are
        /// recompressed.
        /// </summary>
        public static byte[] ImageToBytes(System.Drawing.Image image)
        {
            ImageFormat format = image.RawFormat;
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

		private void btnShan_MouseEnter(object sender, EventArgs e)
		{
			// Hover and leave swap between two resources; the leave image must match the one the
			// constructor sets.
			btnShan.BackgroundImage = ImageHelper.GetImage("删除附件-悬停点击", "png");
		}

		private void btnShan_MouseLeave(object sender, EventArgs e)
		{
			btnShan.BackgroundImage = ImageHelper.GetImage("删除附件-原", "png");
		}

        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region 自动生成代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.pnl = new System.Windows.Forms.Panel();
            this.btnShan = new System.Windows.Forms.PictureBox();
            this.lab_Name = new System.Windows.Forms.Label();
            this.pic = new System.Windows.Forms.PictureBox();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.White;
            this.pnl.Controls.Add(this.btnShan);
            this.pnl.Controls.Add(this.lab_Name);
            this.pnl.Controls.Add(this.pic);
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(150, 125);
            this.pnl.TabIndex = 0;
            // 
            // btnShan
            // 
            this.btnShan.Location = new System.Drawing.Point(120, 2);
            this.btnShan.Name = "btnShan";
            this.btnShan.Size = new System.Drawing.Size(24, 24);
            this.btnShan.TabIndex = 3;
            this.btnShan.TabStop = false;
            this.btnShan.Click += new System.EventHandler(this.btnShan_Click);
            this.btnShan.MouseEnter += new System.EventHandler(this.btnShan_MouseEnter);
            this.btnShan.MouseLeave += new System.EventHandler(this.btnShan_MouseLeave);
            // 
            // lab_Name
            // 
            this.lab_Name.AutoSize = true;
            this.lab_Name.BackColor = System.Drawing.Color.White;
            this.lab_Name.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Name.Location = new System.Drawing.Point(18, 73);
            this.lab_Name.MaximumSize = new System.Drawing.Size(110, 0);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new System.Drawing.Size(80, 16);
            this.lab_Name.TabIndex = 1;
            this.lab_Name.Text = "图片1.jpg";
            this.lab_Name.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pic
            // 
            this.pic.BackColor = System.Drawing.Color.White;
            this.pic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic.Location = new System.Drawing.Point(0, 0);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(120, 70);
            this.pic.TabIndex = 1;
            this.pic.TabStop = false;
            this.pic.Click += new System.EventHandler(this.pic_Click);
            // 
            // PictureControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl);
            this.Name = "PictureControl";
            this.Size = new System.Drawing.Size(150, 125);
            this.Load += new System.EventHandler(this.PictureControl_Load);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
