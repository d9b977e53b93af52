/*
 * Shows a small borderless star-rating dialog. Three star pictures pick a rating of one to three,
 * stored as text in currentStar, and two picture buttons close the dialog with an OK or Cancel
 * result. Images are loaded on Load, not in the designer. Each star click repaints all three
 * stars, so the first N show the selected image and the rest the unselected one. Hovering over
 * either button swaps its image, and leaving restores it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using AlneDor;
namespace Fenrotia.学生评价
{
     public partial class SameEvaluation : Form
    {
        //用于弹窗数值回传
        public string  backmessage=string.Empty;
        public string strName = string.Empty;
        public string StudentNum = string.Empty;
        public string Section = string.Empty;
        public string Class = string.Empty;
        public string num_Start = string.Empty;
        public string num_End = string.Empty;
        public string Term = string.Empty;
        /// <summary>
        /// Holds the chosen rating as text. It is empty until a star is clicked, then 一星, 二星 or 三星,
        /// or 无星 after the one-star selection is cleared.
        /// </summary>
        public string currentStar = string.Empty;
        
        public SameEvaluation()
        {
            InitializeComponent();
        }

        //确定
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Both the close button and the confirm picture are wired to this handler, so either
            // one ends the dialog with OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void EvaluationDetail_Load(object sender, EventArgs e)
        {
            InitImage();
        }

        private void InitImage()
        {
            pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            btn_Close.BackgroundImageLayout = ImageLayout.Stretch;
            pic_chakan.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star1.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star2.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Star3.BackgroundImageLayout = ImageLayout.Stretch;
            
            this.pictureBox2.BackgroundImage = ImageHelper.GetImage("横条", "png");
            this.btn_Close.BackgroundImage = ImageHelper.GetImage("关闭-原-弹窗", "png");
            this.pic_chakan.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
            this.pic_return.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
            // All three stars start with the unselected image, which matches an empty currentStar.
            this.pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");
            this.pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
            this.pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
        }
        
        //截取字符串
        public string stringformat(string str, int n)   
        {   
            String temp = "";   
            // Returns the string unchanged when its byte count in the system default encoding fits
            // within n; only longer strings reach the weighted loop below.
            if (Encoding.Default.GetByteCount(str) <= n) return str;   
            else  
            {  
                int tempn=0;    
                char[] s = str.ToCharArray();   
                for (int i = 0; i < s.Length; i++) 
                {   
                    // Characters in the CJK range U+4E00 to U+9FA5 count as two units, and all
                    // others count as one.
                    if (s[i] >= 0x4e00 && s[i] <= 0x9fa5) 
                    {   
                        temp += s[i].ToString();   
                        tempn += 2;   
                    }   
                    else  
                    {   
                        temp += s[i].ToString();   
                        tempn += 1;   
                    }   
                    // The character that reaches or passes n is still kept. For example, "张三丰"
                    // with n = 3 keeps 张 (2) and 三 (4), then stops, giving "张三...".
                    if (tempn >= n)
                    {   
                        break;   
                    }   
                } 
                return temp+ "...";   
            }   
        }

        protected override CreateParams CreateParams//防止闪烁
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which has Windows paint the form and its child
                // controls double-buffered.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void pic_chakan_MouseEnter(object sender, EventArgs e)
        {
            pic_chakan.BackgroundImage = ImageHelper.GetImage("确定-悬停点击", "png");
        }

        private void pic_chakan_MouseLeave(object sender, EventArgs e)
        {
            pic_chakan.BackgroundImage = ImageHelper.GetImage("确定-原", "png");
        }

        //一星
        private void pic_Star1_Click(object sender, EventArgs e)
        {
            // Only the first star toggles. Clicking it again while one star is selected clears
            // every star and records 无星.
            if (currentStar == "一星")//已点击过一星再次点击一星取消
            {
                this.pic_Star1.BackgroundImage = ImageHelper.GetImage("星2", "png");
                this.pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
                this.pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                currentStar = "无星";
            }
            else
            {
                this.pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
                this.pic_Star2.BackgroundImage = ImageHelper.GetImage("星2", "png");
                this.pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
                currentStar = "一星";
            }
        }

        //二星
        private void pic_Star2_Click(object sender, EventArgs e)
        {
            // Clicking the second or third star always sets that rating; there is no toggle back
            // to none.
            this.pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
            this.pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");
            this.pic_Star3.BackgroundImage = ImageHelper.GetImage("星2", "png");
            currentStar = "二星";
        }

        //三星
        private void pic_Star3_Click(object sender, EventArgs e)
        {
            this.pic_Star1.BackgroundImage = ImageHelper.GetImage("星1", "png");
            this.pic_Star2.BackgroundImage = ImageHelper.GetImage("星1", "png");
            this.pic_Star3.BackgroundImage = ImageHelper.GetImage("星1", "png");
            currentStar = "三星";
        }

        private void pic_return_Click(object sender, EventArgs e)
        {
            // Only the dialog result differs from confirming; currentStar keeps whatever the stars
            // last set.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void pic_return_MouseEnter(object sender, EventArgs e)
        {
            pic_return.BackgroundImage = ImageHelper.GetImage("取消-悬停点击", "png");
        }

        private void pic_return_MouseLeave(object sender, EventArgs e)
        {
            pic_return.BackgroundImage = ImageHelper.GetImage("取消-原", "png");
        }
    }
}
