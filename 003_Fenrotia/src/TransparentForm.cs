/*
 * Shows a chosen modal dialog on top of a dimmed, borderless backdrop and hands the dialog's
 * outcome back to the caller. Each constructor builds at most one child dialog, picked by overload
 * and by a title, name or style string, fills its properties from the arguments, and keeps it in
 * the form field. The caller then shows the backdrop. Its Shown handler opens the stored dialog
 * with the backdrop as owner and copies the child's DialogResult onto the backdrop. For some child
 * types it also writes a result string into FilePath, which the caller reads with DialogResult
 * after the backdrop returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenrotia
{
    /// <summary>
    /// A semi-transparent window with no controls of its own that serves as a dimming layer and
    /// modal owner; all interaction happens in the child dialog it opens when first shown.
    /// </summary>
    public class TransparentForm : Form
    {
        /// <summary>
        /// The single child dialog chosen by the constructor. It is read in TransparentForm_Shown.
        /// Constructors whose branches find no match leave it null, so callers must pass a
        /// recognised title, name or style.
        /// </summary>
        private Form form;

        /// <summary>
        /// Result channel read by the caller after the backdrop closes. It stays string.Empty
        /// unless the child is one of the types checked in TransparentForm_Shown. Despite the name,
        /// it may hold a file path, a returned message, a rating, or a cancel marker ("Cancel" or
        /// "取消", depending on the child type).
        /// </summary>
        public string FilePath = string.Empty;
        /// <summary>
        /// Designer container; released in Dispose(bool) only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Message-box style dialog. roleid picks the variant: only the exact string "r004" selects
        /// BounceWindowNewForm, while null or any other value gives BounceWindowNew. Both variants
        /// receive the same title, content and cancel flag.
        /// </summary>
        public TransparentForm(string Title,string Content,Size s,Boolean IFCancel = false,string roleid = null)
        {
            InitializeComponent();
            if (roleid != null && roleid == "r004")
            {
                BounceWindowNewForm frm = new BounceWindowNewForm();
                frm.Title = Title;
                frm.Content = Content;
                frm.IFCancel = IFCancel;
                // Offset that centres the dialog inside an area of size s, using integer division.
                // For example, s = 1024×768 with a 400×300 dialog gives (312, 234); a dialog
                // larger than s gets negative coordinates.
                frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
                // The same Location/StartPosition pair recurs in every constructor below, so
                // placement changes have to be made in each one.
                frm.StartPosition = FormStartPosition.CenterParent;
                form = frm;
            }
            else
            {
                BounceWindowNew frm = new BounceWindowNew();
                frm.Title = Title;
                frm.Content = Content;
                frm.IFCancel = IFCancel;
                frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
                frm.StartPosition = FormStartPosition.CenterParent;
                form = frm; 
            }
            
        }
        /// <summary>
        /// The only overload that takes a list; DaoRuUserWindows receives the caller's list
        /// reference itself, along with the title, content and cancel flag.
        /// </summary>
        public TransparentForm(string Title, string Content, Size s, List<AlneDor.ViewModels.UserViewModel> list,Boolean IFCancel = false)
        {
            InitializeComponent();

            DaoRuUserWindows frm = new DaoRuUserWindows();
            frm.Title = Title;
            frm.Content = Content;
            frm.IFCancel = IFCancel;
            frm.list = list;
            frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
            frm.StartPosition = FormStartPosition.CenterParent;
            form = frm;

        }
        /// <summary>
        /// Project dialogs chosen by substring in Title. A call with (title, size, bool) binds here
        /// rather than to the FormName overload, because C# prefers the candidate that needs no
        /// default arguments. A plain (title, size) call binds to the IOInfo overload for the same
        /// reason.
        /// </summary>
        public TransparentForm(string Title,Size s,Boolean IFCancel = true)
        {
            InitializeComponent();
            // Order matters: a title containing both "项目内容" and "特色项目" gets AddAttribute. Title
            // must be non-null, since Contains is called on it.
            if (Title.Contains("项目内容"))
            {
                Fenrotia.项目管理.AddAttribute frm = new Fenrotia.项目管理.AddAttribute();
                frm.Title = Title;
                frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
                frm.StartPosition = FormStartPosition.CenterParent;
                form = frm;
                
            }
            else if (Title.Contains("特色项目"))
            {
                Fenrotia.项目管理.AddSchoolProject frm = new Fenrotia.项目管理.AddSchoolProject();
                frm.Title = Title;
                frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
                frm.StartPosition = FormStartPosition.CenterParent;
                form = frm;
            }
            else
            {
                // Any other title, including an empty one, falls through to AddProject.
                Fenrotia.项目管理.AddProject frm = new Fenrotia.项目管理.AddProject();
                frm.Title = Title;
                frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
                frm.StartPosition = FormStartPosition.CenterParent;
                form = frm;
            }
        }
        /// <summary>
        /// Organisation edit dialog with Function forwarded as given. On OK the dialog's back value
        /// is copied to FilePath; any other result sets FilePath to "取消".
        /// </summary>
        public TransparentForm(string Title,string Function,string OrganID,Size s)
        {
            InitializeComponent();
            Fenrotia.基础信息管理.EditOrganInfo frm = new Fenrotia.基础信息管理.EditOrganInfo();
            frm.Title = Title;
            frm.Function = Function;
            frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
            frm.StartPosition = FormStartPosition.CenterParent;
            form = frm;
            
        }
        /// <summary>
        /// Binds for a two-argument (title, size) call. On OK the IOInfo FilePath is copied out;
        /// otherwise FilePath becomes "Cancel".
        /// </summary>
        public TransparentForm(string Title,Size s)
        {
            InitializeComponent();

            Fenrotia.基础信息管理.IOInfo frm = new Fenrotia.基础信息管理.IOInfo();
            // IOInfo takes the title through its lowercase title member, unlike most dialogs here.
            frm.title = Title;
            frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
            frm.StartPosition = FormStartPosition.CenterParent;
            form = frm;
        }
        /// <summary>
        /// Only the two exact names below produce a dialog, and matching is case-sensitive.
        /// </summary>
        public TransparentForm(string Title,Point p,Size s)
        {
            InitializeComponent();
            switch (Title)
            {
                case "ImportSchoolUser":
                    Fenrotia.基础信息管理.ImportSchoolUser frm = new Fenrotia.基础信息管理.ImportSchoolUser();
                    frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    form = frm;
                    break;
                case "ImportUser":
                    Fenrotia.基础信息管理.ImportUser frm1 = new Fenrotia.基础信息管理.ImportUser();
                    frm1.Location = new Point((s.Width - frm1.Size.Width) / 2, (s.Height - frm1.Size.Height) / 2);
                    frm1.StartPosition = FormStartPosition.CenterParent;
                    form = frm1;
                    break;
                // Any other Title leaves form null. The Shown handler calls ShowDialog on it
                // unconditionally, so an unknown title ends in a NullReferenceException.
                default:
                    break;
            }
        }
        /// <summary>
        /// Download dialogs selected by style, which is also passed on to whichever dialog is
        /// built.
        /// </summary>
        public TransparentForm(Size s,Point p,string style = null)
        {
            InitializeComponent();
            // Exact, case-sensitive match; null and every other value choose DownloadUserTemp.
            if (style == "TutorialForUser")
            {
                Fenrotia.基础信息管理.DownloadForToturial frm = new Fenrotia.基础信息管理.DownloadForToturial();
                frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.style = style;
                form = frm;
            }
            else
            {
                Fenrotia.基础信息管理.DownloadUserTemp frm1 = new Fenrotia.基础信息管理.DownloadUserTemp();
                frm1.Location = new Point((s.Width - frm1.Size.Width) / 2, (s.Height - frm1.Size.Height) / 2);
                frm1.StartPosition = FormStartPosition.CenterParent;
                frm1.style = style;
                form = frm1; 
            }
        }
        
        /// <summary>
        /// This overload and the next differ only by a trailing optional string. Four arguments
        /// bind here to AddClass, and five bind to AddCourse, because the candidate needing no
        /// defaults wins. On OK the dialog's back value becomes FilePath.
        /// </summary>
        public TransparentForm(string Title, string Function, Size s,string OrganID)
        {
            InitializeComponent();
            Fenrotia.基础信息管理.AddClass frm1 = new Fenrotia.基础信息管理.AddClass();
            frm1.Title = Title;
            frm1.Function = Function;
            frm1.OrganID = OrganID;
            frm1.Location = new Point((s.Width - frm1.Size.Width) / 2, (s.Height - frm1.Size.Height) / 2);
            frm1.StartPosition = FormStartPosition.CenterParent;
            form = frm1;
        }
        /// <summary>
        /// Reached only when a fifth argument is passed explicitly. AddCourse gets the same Title,
        /// Function and OrganID as AddClass.
        /// </summary>
        public TransparentForm(string Title, string Function, Size s, string OrganID,string a = "")
        {
            InitializeComponent();
            Fenrotia.基础信息管理.AddCourse frm1 = new Fenrotia.基础信息管理.AddCourse();
            frm1.Title = Title;
            frm1.Function = Function;
            frm1.OrganID = OrganID;
            frm1.Location = new Point((s.Width - frm1.Size.Width) / 2, (s.Height - frm1.Size.Height) / 2);
            frm1.StartPosition = FormStartPosition.CenterParent;
            form = frm1;
        }
        /// <summary>
        /// Chosen when the third argument is a string rather than a bool. The InforManager dialog
        /// is not among the types checked in the Shown handler, so callers see only DialogResult.
        /// </summary>
        public TransparentForm(string Title, Size s, string backMessage)
        {
            InitializeComponent();

            Fenrotia.基础信息管理.InforManager frm = new Fenrotia.基础信息管理.InforManager();
            frm.Title = Title;
            frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
            frm.StartPosition = FormStartPosition.CenterParent;
            form = frm;

        }

        /// <summary>
        /// Evaluation detail view. Value goes to backmessage, and Info is a '|'-separated record
        /// whose first seven fields fill the dialog.
        /// </summary>
        public TransparentForm(Size s, string Value, string Info)
        {
            InitializeComponent();

            Fenrotia.学生评价.EvaluationDetail frm = new Fenrotia.学生评价.EvaluationDetail();
            frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.backmessage = Value;

            // Info needs at least seven fields, or indexing throws IndexOutOfRangeException; extra
            // fields are ignored. For example, "a|b|c|d|e|f|g" sets strName = "a" through Term =
            // "g". A null Info throws before any field is read.
            string[] result = Info.Split(new char[]{'|'});
            frm.strName = result[0];
            frm.StudentNum = result[1];
            frm.Section = result[2];
            frm.Class = result[3];
            frm.num_Start = result[4];
            frm.num_End = result[5];
            frm.Term = result[6];

            form = frm;
        }

        /// <summary>
        /// Student query view using the same '|'-separated Info convention. Here the seventh field
        /// is a teacher permission list, and s and p are handed on as size1 and point1.
        /// </summary>
        public TransparentForm(string backmessage,string Info,Size s,Point p)
        {
            InitializeComponent();


            Fenrotia.学生评价.StudentChaXunAndOutput_ChaKan frm = new Fenrotia.学生评价.StudentChaXunAndOutput_ChaKan();
            frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.backmessage = backmessage;

            // Seven fields are required here too. Empty fields between separators come through as
            // empty strings, so "a||c|d|e|f|g" gives stuNo = "".
            string[] result = Info.Split(new char[]{'|'});
            frm.stuName = result[0];
            frm.stuNo = result[1];
            frm.stuPhase = result[2];
            frm.stuClass = result[3];
            frm.stuStudyYear = result[4];
            frm.stuTerm = result[5];
            frm.TeaPermissionList = result[6];
            frm.size1 = s;
            frm.point1 = p;

            form = frm;
        }

        /// <summary>
        /// Result download dialog. Title may carry a one-character flag after a separator, and the
        /// code assumes that '|' is the second-to-last character.
        /// </summary>
        public TransparentForm(Size s, String Title)
        {
            InitializeComponent();

            Fenrotia.学生评价.StuResultDownload frm = new Fenrotia.学生评价.StuResultDownload();
            if(Title.Contains("|"))
            {
                // For example, "Report|1" gives title "Report" and IFShowDownload "1". The split
                // is positional, so "a|bc" gives title "a|" and flag "c", and a Title of just "|"
                // makes Substring throw ArgumentOutOfRangeException.
                frm.title = Title.Substring(0,Title.Length - 2);
                frm.IFShowDownload = Title.Substring(Title.Length - 1);
            }
            else
            {
                // Without '|' the whole title is used, and IFShowDownload keeps the dialog's own
                // initial value.
                frm.title = Title; 
            }
            frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
            frm.StartPosition = FormStartPosition.CenterParent;
            form = frm;
        }

        /// <summary>
        /// Runs after the backdrop is first displayed, so the dim layer is already on screen
        /// beneath the dialog. ShowDialog blocks here until the dialog closes. The backdrop is the
        /// dialog's owner, and that window is what CenterParent centres on (under Mono the active
        /// window is not taken as the owner, so it is passed).
        /// </summary>
        private void TransparentForm_Shown(object sender, EventArgs e)
        {
            // Assigning this.DialogResult mirrors the child's answer onto the backdrop. When the
            // backdrop itself was opened with ShowDialog, this assignment also closes it and
            // becomes the caller's return value. The checks below run only after the child has
            // closed, so they read the child's final property values.
            DialogResult = form.ShowDialog(this);
            // Each check is a separate if, not else-if. Results are copied only for the listed
            // child types; other children leave FilePath at string.Empty.
            if (form is Fenrotia.基础信息管理.IOInfo)
            {
                if (DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.FilePath = (form as Fenrotia.基础信息管理.IOInfo).FilePath;
                }
                else
                {
                    // Any result other than OK, such as Cancel or closing the dialog's window,
                    // yields the marker.
                    this.FilePath = "Cancel";
                }
            }
            if (form is Fenrotia.学生评价.StuResultDownload)
            {
                if (DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    
                    // Packs two values into one string joined by '&'; for example, values "x.xls"
                    // and "1" give "x.xls&1".
                    this.FilePath = (form as Fenrotia.学生评价.StuResultDownload).FilePath + "&" + (form as Fenrotia.学生评价.StuResultDownload).IFDownloadFile;
                }
                else
                {
                    this.FilePath = "Cancel";
                }
            }
            if(form is Fenrotia.基础信息管理.EditOrganInfo)
            {
                if(DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.FilePath = (form as Fenrotia.基础信息管理.EditOrganInfo).back;
                }
                else
                {
                    // EditOrganInfo, AddClass and AddCourse use the "取消" marker instead of
                    // "Cancel", so callers must compare against the marker of the dialog they
                    // opened.
                    this.FilePath = "取消";
                }
            }
            if(form is Fenrotia.基础信息管理.AddClass)
            {
                if (DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.FilePath = (form as Fenrotia.基础信息管理.AddClass).back;
                }
                else
                {
                    this.FilePath = "取消";
                }
            }
            if(form is Fenrotia.基础信息管理.AddCourse)
            {
                if (DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.FilePath = (form as Fenrotia.基础信息管理.AddCourse).back;
                }
                else
                {
                    this.FilePath = "取消";
                }
            }
            // ImportSchoolUser, ImportUser, DownloadUserTemp and DownloadForToturial all follow
            // one pattern: their FilePath on OK, "Cancel" otherwise.
            if(form is Fenrotia.基础信息管理.ImportSchoolUser)
            {
                if (DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.FilePath = (form as Fenrotia.基础信息管理.ImportSchoolUser).FilePath;
                }
                else
                {
                    this.FilePath = "Cancel";
                }
            }
            if (form is Fenrotia.基础信息管理.DownloadUserTemp)
            {
                if (DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.FilePath = (form as Fenrotia.基础信息管理.DownloadUserTemp).FilePath;
                }
                else
                {
                    this.FilePath = "Cancel";
                }
            }
            if (form is Fenrotia.基础信息管理.DownloadForToturial)
            {
                if (DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.FilePath = (form as Fenrotia.基础信息管理.DownloadForToturial).FilePath;
                }
                else
                {
                    this.FilePath = "Cancel";
                }
            }
            if(form is Fenrotia.基础信息管理.ImportUser)
            {
                if (DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.FilePath = (form as Fenrotia.基础信息管理.ImportUser).FilePath;
                }
                else
                {
                    this.FilePath = "Cancel";
                }
            }
            // SameEvaluation returns its currentStar value through FilePath rather than a path.
            if (form is Fenrotia.学生评价.SameEvaluation)
            {
                if (DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.FilePath = (form as Fenrotia.学生评价.SameEvaluation).currentStar;
                }
                else
                {
                    this.FilePath = "Cancel";
                }
            }
        }

        /// <summary>
        /// Dispatcher where FormName selects the dialog by exact string, and Title and Message are
        /// mostly forwarded as Title and backMessage. Because of overload resolution, FormName must
        /// be passed explicitly; a three-argument call binds to the project overload instead.
        /// </summary>
        public TransparentForm(string Title, Size s, Boolean IFCancel = true,string FormName = "",string Message = "")
        {
            InitializeComponent();
            // A FormName with no matching case, including the default "", leaves form null, so the
            // Shown handler throws when it opens it.
            switch(FormName)
            {
                case "AddResourceName":
                    AddResourceName frm = new AddResourceName();
                    frm.Title = Title;
                    frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.backMessage = Message;
                    form = frm;
                    break;
                case "AddResourceCatalogue":
                    AddResourceCatalogue frm1 = new AddResourceCatalogue();
                    frm1.Title = Title;
                    frm1.Location = new Point((s.Width - frm1.Size.Width) / 2, (s.Height - frm1.Size.Height) / 2);
                    frm1.StartPosition = FormStartPosition.CenterParent;
                    frm1.backMessage = Message;
                    this.form = frm1;
                    break;
                case "AddResource":
                    AddResource frm2 = new AddResource();
                    frm2.Title = Title;
                    frm2.Location = new Point((s.Width - frm2.Size.Width) / 2, (s.Height - frm2.Size.Height) / 2);
                    frm2.StartPosition = FormStartPosition.CenterParent;
                    frm2.backMessage = Message;
                    this.form = frm2;
                    break;
                case "DownloadOperatelog":
                    DownloadOperatelog frm3 = new DownloadOperatelog();
                    frm3.Title = Title;
                    frm3.Location = new Point((s.Width - frm3.Size.Width) / 2, (s.Height - frm3.Size.Height) / 2);
                    frm3.StartPosition = FormStartPosition.CenterParent;
                    frm3.backMessage = Message;
                    this.form = frm3;
                    break;
                case "DownloadRecordTemplate":
                    DownloadRecordTemplate frm4 = new DownloadRecordTemplate();
                    frm4.Title = Title;
                    frm4.Location = new Point((s.Width - frm4.Size.Width) / 2, (s.Height - frm4.Size.Height) / 2);
                    frm4.StartPosition = FormStartPosition.CenterParent;
                    frm4.backMessage = Message;
                    this.form = frm4;
                    break;
                case "UploadRecord":
                    BatchRecord frm5 = new BatchRecord();
                    frm5.Title = Title;
                    frm5.Location = new Point((s.Width - frm5.Size.Width) / 2, (s.Height - frm5.Size.Height) / 2);
                    frm5.StartPosition = FormStartPosition.CenterParent;
                    frm5.backMessage = Message;
                    // BatchRecord also receives the full size s, as formsize.
                    frm5.formsize = s;
                    this.form = frm5;
                    break;
                case "UploadRecordInfo":
                    UploadRecordInfo frm6 = new UploadRecordInfo();
                    frm6.Title = Title;
                    frm6.Location = new Point((s.Width - frm6.Size.Width) / 2, (s.Height - frm6.Size.Height) / 2);
                    frm6.StartPosition = FormStartPosition.CenterParent;
                    frm6.backMessage = Message;
                    this.form = frm6;
                    break;
                case "XuiGaiUser":
                    XuiGaiUser frm7 = new XuiGaiUser();
                    frm7.Title = Title;
                    frm7.Location = new Point((s.Width - frm7.Size.Width) / 2, (s.Height - frm7.Size.Height) / 2);
                    frm7.StartPosition = FormStartPosition.CenterParent;
                    frm7.backMessage = Message;
                    this.form = frm7;
                    break;
                case "ModifyOperationTime":
                    Fenrotia.系统管理.ModifyOperationTime frm8 = new Fenrotia.系统管理.ModifyOperationTime();
                    frm8.Title = Title;
                    frm8.Location = new Point((s.Width - frm8.Size.Width) / 2, (s.Height - frm8.Size.Height) / 2);
                    frm8.StartPosition = FormStartPosition.CenterParent;
                    frm8.backMessage = Message;
                    this.form = frm8;
                    break;
                case "OperationTime":
                    Fenrotia.系统管理.OperationTime frm9 = new Fenrotia.系统管理.OperationTime();
                    frm9.Title = Title;
                    frm9.Location = new Point((s.Width - frm9.Size.Width) / 2, (s.Height - frm9.Size.Height) / 2);
                    frm9.StartPosition = FormStartPosition.CenterParent;
                    frm9.backMessage = Message;
                    this.form = frm9;
                    break;
                case "AddOperationTime":
                    Fenrotia.系统管理.AddOperationTime frm10 = new Fenrotia.系统管理.AddOperationTime();
                    frm10.Title = Title;
                    frm10.Location = new Point((s.Width - frm10.Size.Width) / 2, (s.Height - frm10.Size.Height) / 2);
                    frm10.StartPosition = FormStartPosition.CenterParent;
                    frm10.backMessage = Message;
                    this.form = frm10;
                    break;
                case "AddFileInfoSetting":
                    Fenrotia.系统管理.AddFileInfoSetting frm11 = new Fenrotia.系统管理.AddFileInfoSetting();
                    frm11.Title = Title;
                    frm11.Location = new Point((s.Width - frm11.Size.Width) / 2, (s.Height - frm11.Size.Height) / 2);
                    frm11.StartPosition = FormStartPosition.CenterParent;
                    frm11.backMessage = Message;
                    this.form = frm11;
                    break;
                case "ModifyFileInfoSetting":
                    Fenrotia.系统管理.ModifyFileInfoSetting frm12 = new Fenrotia.系统管理.ModifyFileInfoSetting();
                    frm12.Title = Title;
                    frm12.Location = new Point((s.Width - frm12.Size.Width) / 2, (s.Height - frm12.Size.Height) / 2);
                    frm12.StartPosition = FormStartPosition.CenterParent;
                    frm12.backMessage = Message;
                    this.form = frm12;
                    break;
                case "FindPassword":
                    Fenrotia.基础信息管理.FindPassword frm13 = new Fenrotia.基础信息管理.FindPassword();
                    frm13.Title = Title;
                    frm13.Location = new Point((s.Width - frm13.Size.Width) / 2, (s.Height - frm13.Size.Height) / 2);
                    frm13.StartPosition = FormStartPosition.CenterParent;
                    frm13.backMessage = Message;
                    this.form = frm13;
                    break;
                case "DownloadEvaluationTemplate":
                    Fenrotia.学生评价.DownloadEvaluationTemplate frm14 = new Fenrotia.学生评价.DownloadEvaluationTemplate();
                    frm14.Title = Title;
                    frm14.Location = new Point((s.Width - frm14.Size.Width) / 2, (s.Height - frm14.Size.Height) / 2);
                    frm14.StartPosition = FormStartPosition.CenterParent;
                    frm14.backMessage = Message;
                    this.form = frm14;
                    break;
                case "TeacherEvaluation_XiangQing":
                    Fenrotia.学生评价.TeacherEvaluation_XiangQing frm15 = new Fenrotia.学生评价.TeacherEvaluation_XiangQing();
                    frm15.Title = Title;
                    frm15.Location = new Point((s.Width - frm15.Size.Width) / 2, (s.Height - frm15.Size.Height) / 2);
                    frm15.StartPosition = FormStartPosition.CenterParent;
                    frm15.backMessage = Message;
                    this.form = frm15;
                    break;
                case "AddUser":
                    Fenrotia.基础信息管理.AddUser frm16 = new Fenrotia.基础信息管理.AddUser();
                    frm16.Title = Title;
                    frm16.Location = new Point((s.Width - frm16.Size.Width) / 2, (s.Height - frm16.Size.Height) / 2);
                    frm16.StartPosition = FormStartPosition.CenterParent;
                    frm16.backMessage = Message;
                    this.form = frm16;
                    break;
                // The parameters are repurposed here: Title becomes the player's Type and Message
                // its path.
                case "VideoPlayer":
                    VideoPlayerNew frm17 = new VideoPlayerNew();
                    frm17.Location = new Point((s.Width - frm17.Size.Width) / 2, (s.Height - frm17.Size.Height) / 2);
                    frm17.StartPosition = FormStartPosition.CenterParent;
                    frm17.path = Message;
                    frm17.Type = Title;
                    this.form = frm17;
                    break;
                // Matched on this literal rather than a type name. Message becomes the path, and
                // the same literal is passed as Style.
                case "图片":
                    Fenrotia.个人记录.RecordFileOpen frm18 = new Fenrotia.个人记录.RecordFileOpen();
                    frm18.Location = new Point((s.Width - frm18.Size.Width) / 2, (s.Height - frm18.Size.Height) / 2);
                    frm18.StartPosition = FormStartPosition.CenterParent;
                    frm18.path = Message;
                    frm18.Style = "图片";
                    this.form = frm18;
                    break;
                case "UserAgreement":
                    Fenrotia.基础信息管理.UserAgreement frm19 = new Fenrotia.基础信息管理.UserAgreement();
                    frm19.Title = Title;
                    frm19.Location = new Point((s.Width - frm19.Size.Width) / 2, (s.Height - frm19.Size.Height) / 2);
                    frm19.StartPosition = FormStartPosition.CenterParent;
                    frm19.backMessage = Message;
                    this.form = frm19;
                    break;
                case "SameRecordErrorInfo":
                    SameRecordErrorInfo frm20 = new SameRecordErrorInfo();
                    frm20.Title = Title;
                    frm20.Location = new Point((s.Width - frm20.Size.Width) / 2, (s.Height - frm20.Size.Height) / 2);
                    frm20.StartPosition = FormStartPosition.CenterParent;
                    frm20.backMessage = Message;
                    this.form = frm20;
                    break;
                // No Title or Message is forwarded; the outcome comes back through currentStar in
                // the Shown handler.
                case "SameEvaluation":
                    Fenrotia.学生评价.SameEvaluation frm21 = new Fenrotia.学生评价.SameEvaluation();
                    frm21.Location = new Point((s.Width - frm21.Size.Width) / 2, (s.Height - frm21.Size.Height) / 2);
                    frm21.StartPosition = FormStartPosition.CenterParent;
                    this.form = frm21;
                    break;
                // Builds the same dialog with the same settings as the "UploadRecord" case.
                case "BatchRecord":
                    BatchRecord frm22 = new BatchRecord();
                    frm22.Title = Title;
                    frm22.Location = new Point((s.Width - frm22.Size.Width) / 2, (s.Height - frm22.Size.Height) / 2);
                    frm22.StartPosition = FormStartPosition.CenterParent;
                    frm22.backMessage = Message;
                    frm22.formsize = s;
                    this.form = frm22;
                    break;

            }
            
        }



        /// <summary>
        /// Passes every field individually. The "TeacherEvaluation_XiangQing" FormName case builds
        /// the same type but sets only Title and backMessage.
        /// </summary>
        public TransparentForm(string stuProjectName, string stuProjectID, string stuName, string stuPhaseName, string stuClass, string stuStudyYear, string stuTerm, string stuUserLogin, string stuRecordID, Size s, Point p)
        {
            InitializeComponent();
            Fenrotia.学生评价.TeacherEvaluation_XiangQing frm = new Fenrotia.学生评价.TeacherEvaluation_XiangQing();
            frm.stuProjectName = stuProjectName;
            frm.stuProjectID = stuProjectID;
            frm.stuName = stuName;
            frm.stuPhaseName = stuPhaseName;
            frm.stuClass = stuClass;
            frm.stuStudyYear = stuStudyYear;
            frm.stuTerm = stuTerm;
            frm.stuUserLogin = stuUserLogin;
            frm.stuRecordID = stuRecordID;
            frm.size1 = s;
            frm.point1 = p;
            frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
            frm.StartPosition = FormStartPosition.CenterParent;
            form = frm;
        }

        /// <summary>
        /// Only the exact Title "第三方机构权限分配" builds a dialog, AssignThirdParty, which receives
        /// Operate and message; any other title leaves form null.
        /// </summary>
        public TransparentForm(Size s, string Title, Point p, string Operate,string message)
        {
            InitializeComponent();
            if (Title == "第三方机构权限分配")
            {
                Fenrotia.系统管理.AssignThirdParty frm = new Fenrotia.系统管理.AssignThirdParty();
                frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.Operate = Operate;
                frm.message = message;
                form = frm;
            }
            
        }

        /// <summary>
        /// Dialogs selected by exact Title. Every case forwards the same four values: Attributes as
        /// backMessage, Operate as OperateName, and s and p as size and point.
        /// </summary>
        public TransparentForm(string Title, string Operate, Point p, Size s, string Attributes)
        {
            InitializeComponent();
            // Unmatched titles leave form null, as in the other switch-based overloads.
            switch (Title)
            {
                case "AddProfession":
                    Fenrotia.基础信息管理.AddProfession frm = new Fenrotia.基础信息管理.AddProfession();
                    frm.backMessage = Attributes;
                    frm.OperateName = Operate;
                    frm.size = s;
                    frm.point = p;
                    frm.Location = new Point((s.Width - frm.Size.Width) / 2, (s.Height - frm.Size.Height) / 2);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    form = frm;
                    break;
                case "XiuGaiProfession":
                    Fenrotia.基础信息管理.XiuGaiProfession frm1 = new Fenrotia.基础信息管理.XiuGaiProfession();
                    frm1.backMessage = Attributes;
                    frm1.OperateName = Operate;
                    frm1.size = s;
                    frm1.point = p;
                    frm1.Location = new Point((s.Width - frm1.Size.Width) / 2, (s.Height - frm1.Size.Height) / 2);
                    frm1.StartPosition = FormStartPosition.CenterParent;
                    form = frm1;
                    break;
                case "ChaKanPermission":
                    Fenrotia.权限分配.ChaKanPermission frm2 = new Fenrotia.权限分配.ChaKanPermission();
                    frm2.backMessage = Attributes;
                    frm2.OperateName = Operate;
                    frm2.size = s;
                    frm2.point = p;
                    frm2.Location = new Point((s.Width - frm2.Size.Width) / 2, (s.Height - frm2.Size.Height) / 2);
                    frm2.StartPosition = FormStartPosition.CenterParent;
                    form = frm2;
                    break;
                case "AssignTeacherNew":
                    Fenrotia.权限分配.AssignTeacherNew frm3 = new Fenrotia.权限分配.AssignTeacherNew();
                    frm3.backMessage = Attributes;
                    frm3.OperateName = Operate;
                    frm3.size = s;
                    frm3.point = p;
                    frm3.Location = new Point((s.Width - frm3.Size.Width) / 2, (s.Height - frm3.Size.Height) / 2);
                    frm3.StartPosition = FormStartPosition.CenterParent;
                    form = frm3;
                    break;
                case "PermissionDetail":
                    Fenrotia.权限分配.PermissionDetail frm4 = new Fenrotia.权限分配.PermissionDetail();
                    frm4.backMessage = Attributes;
                    frm4.OperateName = Operate;
                    frm4.size = s;
                    frm4.point = p;
                    frm4.Location = new Point((s.Width - frm4.Size.Width) / 2, (s.Height - frm4.Size.Height) / 2);
                    frm4.StartPosition = FormStartPosition.CenterParent;
                    form = frm4;
                    break;
                case "XiuGaiTeacherPermission":
                    Fenrotia.权限分配.XiuGaiTeacherPermission frm5 = new Fenrotia.权限分配.XiuGaiTeacherPermission();
                    frm5.backMessage = Attributes;
                    frm5.OperateName = Operate;
                    frm5.size = s;
                    frm5.point = p;
                    frm5.Location = new Point((s.Width - frm5.Size.Width) / 2, (s.Height - frm5.Size.Height) / 2);
                    frm5.StartPosition = FormStartPosition.CenterParent;
                    form = frm5;
                    break;
                

            }
        }

        /// <summary>
        /// Standard designer disposal; components is released only on the disposing path, not when
        /// called with false from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Makes this window the dim backdrop: borderless, silver at 30% opacity, absent from the
        /// taskbar, and using the Manual start position so a Location set by the caller is used as
        /// given. It also wires the Shown handler that opens the child dialog, which is why every
        /// constructor calls this first.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TransparentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(336, 283);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TransparentForm";
            this.Opacity = 0.3D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "透明窗";
            this.Shown += new System.EventHandler(this.TransparentForm_Shown);
            this.ResumeLayout(false);

        }

       
    }
}
