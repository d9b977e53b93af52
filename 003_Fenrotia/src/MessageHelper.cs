/*
 * Opens modal TransparentForm dialogs of many kinds over an owner form. Each method builds the
 * form through one TransparentForm constructor overload, places it at p with size s, shows it with
 * ShowDialog, and returns either the DialogResult or the form's FilePath. Which content the dialog
 * shows is decided by the constructor that C# binds to, so the argument types and their order in
 * each call matter.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ServiceModel;
using Newtonsoft.Json;
using AlneDor.ViewModels;

namespace Fenrotia
{
    public class MessageHelper
    {
        /// <summary>
        /// 提示框的默认标题与失败代码（标题|代码）
        /// </summary>
        public const string TITLE = "示例市促进中小学生全面发展\"十个一\"项目管理系统";
        /// <summary>
        /// Fits the Type argument of the second BoxShow: BoxShow(content, p, s, owner, CODE_FAILED,
        /// TITLE, false) passes TITLE + "|3" as the title.
        /// </summary>
        public const string CODE_FAILED = "3";
        //创建新窗体，并返回执行后，组件的值
        public static DialogResult BoxShow(string Title, string Content, Point p, Size s,Form e, bool IFCancel = false)
        {
            // RoleID is read from Global.Items on every call and is "" when absent. The form
            // receives it together with the title, content, size and IFCancel.
            string RoleID = !Global.Items.ContainsKey("RoleID") ? "" : Global.Items["RoleID"].ToString();
            TransparentForm dlg = new TransparentForm(Title, Content, s, IFCancel, RoleID);
            // Location and Size are set again after construction, as in every method here. Passing
            // e to ShowDialog makes the dialog modal to that owner.
            dlg.Location = p;
            dlg.Size = s;
            DialogResult result = dlg.ShowDialog(e);
            return result;
        }
        //更新程序的调用形式：内容、位置、大小、父窗体、提示类型、标题、是否显示取消
        public static DialogResult BoxShow(string Content, Point p, Size s, Form e, string Type, string Title, bool IFCancel)
        {
            // Packs title and type into one "Title|Type" string. This overload takes Content
            // first, unlike the overload it calls.
            return BoxShow(Title + "|" + Type, Content, p, s, e, IFCancel);
        }
        public static string DownloadBoxShow(string Title,Point p, Size s, Form e)
        {
            TransparentForm dlg = new TransparentForm(Title,s);
            dlg.Location = p;
            dlg.Size =s;
            dlg.ShowDialog(e);
            // A form closed after ShowDialog is hidden rather than disposed, so FilePath can still
            // be read here.
            return dlg.FilePath;
        }
        public static string DaoRuBoxShow(Point p, Size s, Form e,string Title)
        {
            TransparentForm dlg = new TransparentForm(Title,p,s);
            dlg.Location = p;
            dlg.Size = s;
            dlg.ShowDialog(e);
            return dlg.FilePath;

        }

        public static string DaoChuBoxShow(Point p, Size s, Form e,string style=null)
        {
            TransparentForm dlg = new TransparentForm(s,p,style);
            dlg.Location = p;
            dlg.Size = s;
            dlg.ShowDialog(e);
            return dlg.FilePath;
        }

        public static DialogResult AddBoxShow(string Title, Point p, Size s, Form e)
        {
            // The trailing true or "" selects between constructors taking a bool or a string third
            // argument: (Title, s, true) here versus (Title, s, "") in InfoManager_AddBox.
            TransparentForm dlg = new TransparentForm(Title, s, true);
            dlg.Location = p;
            dlg.Size = s;
            return dlg.ShowDialog(e);
        }
        public static string Organ_AddBox(string Title, string Function, string OrganID, Point p, Size s, Form e)
        {
            // Takes the same strings as AddClass, but the Size comes last here and after Function
            // there, so the two calls bind to different constructors.
            TransparentForm dlg = new TransparentForm(Title, Function, OrganID, s);
            dlg.Location = p;
            dlg.Size = s;
            dlg.ShowDialog(e);
            return dlg.FilePath;
        }

        public static string AddClass(string Title, string Function, string OrganID, Point p, Size s, Form e)
        {
            TransparentForm dlg = new TransparentForm(Title, Function, s, OrganID);
            dlg.Location = p;
            dlg.Size = s;
            dlg.ShowDialog(e);
            return dlg.FilePath;
        }

        public static string AddCourse(string Title, string Function, string OrganID, Point p, Size s, Form e)
        {

            // Differs from AddClass only by the trailing empty string.
            TransparentForm dlg = new TransparentForm(Title, Function, s,  OrganID,"");
            dlg.Location = p;
            dlg.Size = s;
            dlg.ShowDialog(e);
            return dlg.FilePath;
        }

        public static DialogResult InfoManager_AddBox(string Title, string Function, Point p, Size s, Form e)
        {
            TransparentForm dlg = new TransparentForm(Title, s,"");
            dlg.Location = p;
            dlg.Size = s;
            return dlg.ShowDialog(e);
        }
        public static DialogResult AddShow(string Title, Point p, Size s, Form e,string Name,string Message)
        {
            // AddShow, VideoPlay, RecordFileOpen and AddShowEvaluation build the form from the
            // same (Title, s, true, Name, Message) argument list, so they differ only in the
            // values passed.
            TransparentForm dlg = new TransparentForm(Title, s, true, Name, Message);
            dlg.Location = p;
            dlg.Size = s;
            return dlg.ShowDialog(e);
        }

        public static DialogResult VideoPlay(string Title, Point p, Size s, Form e, string Name, string Message)
        {
            TransparentForm dlg = new TransparentForm(Title, s, true, Name, Message);
            dlg.Location = p;
            dlg.Size = s;
            return dlg.ShowDialog(e);
        }

        public static DialogResult RecordFileOpen(string Title, Point p, Size s, Form e, string Name, string Message)
        {
            TransparentForm dlg = new TransparentForm(Title, s, true, Name, Message);
            dlg.Location = p;
            dlg.Size = s;
            return dlg.ShowDialog(e);
        }

        public static DialogResult AddShowEvaluation(string Title, Point p, Size s, Form e, string Name, string Message)
        {
            TransparentForm dlg = new TransparentForm(Title, s, true, Name, Message);
            dlg.Location = p;
            dlg.Size = s;
            return dlg.ShowDialog(e);
        }
        public static DialogResult Evaluation_XiangQing(Point p, Size s, Form e, string stuProjectName, string stuProjectID,
            string stuName, string stuPhaseName, string stuClass, string stuStudyYear, string stuTerm, string stuUserLogin, string stuRecordID)
        {
            // The student fields go to the form by position, followed by s and p. Swapping two of
            // the strings still compiles but hands the form the wrong data.
            TransparentForm dlg = new TransparentForm(stuProjectName, stuProjectID, stuName, stuPhaseName, stuClass, stuStudyYear, stuTerm, stuUserLogin, stuRecordID, s, p);
            dlg.Location = p;
            dlg.Size = s;
            return dlg.ShowDialog(e);
        }

        public static DialogResult ShowEvaDetail(Point p, Size s, Form e, string Value, string Info)
        {
            TransparentForm dlg = new TransparentForm(s, Value, Info);
            dlg.Location = p;
            dlg.Size = s;
            return dlg.ShowDialog(e);
        }

        public static DialogResult AssignPermission(Point p, Size s, Form e, string Title, string Operate, string message)
        {
            // The Point p is passed to the constructor as well as set as Location, as also in
            // DaoRuBoxShow, DaoChuBoxShow, Evaluation_XiangQing, ChaKanEvaResult and OperateShow.
            TransparentForm dlg = new TransparentForm(s, Title, p, Operate, message);
            dlg.Location = p;
            dlg.Size = s;
            return dlg.ShowDialog(e);
        }

        public static DialogResult ChaKanEvaResult(Point p, Size s, Form e, string backmessage, string Info)
        {
            TransparentForm dlg = new TransparentForm(backmessage, Info, s, p);
            dlg.Location = p;
            dlg.Size = s;
            return dlg.ShowDialog(e);
        }

        public static string DownloadStuResultShow(string Title, Point p, Size s, Form e)
        {
            TransparentForm dlg = new TransparentForm(s,Title);
            dlg.Location = p;
            dlg.Size = s;
            dlg.ShowDialog(e);
            return dlg.FilePath;
        }
        /// <summary>
        /// 显示权限分配的窗体
        /// </summary>
        public static DialogResult OperateShow(string FormName, Point p, Size s, Form e,string Operate,string Attributes)
        {
            TransparentForm dlg = new TransparentForm(FormName,Operate, p, s,Attributes);
            dlg.Location = p;
            dlg.Size = s;
            DialogResult result= dlg.ShowDialog(e);
            return result;
        }

        public static DialogResult DaoRuUserInfoShow(string Title, string Content, Point p, Size s, Form e,List<UserViewModel> list, bool IFCancel = false)
        {
            // The form receives the list object together with title, content, size and IFCancel,
            // and the caller gets the DialogResult.
            TransparentForm dlg = new TransparentForm(Title, Content, s, list, IFCancel);
            dlg.Location = p;
            dlg.Size = s;
            DialogResult result = dlg.ShowDialog(e);
            return result;
        }

        public static string EvaluationShow(string Title, Point p, Size s,string FormName, Form e)
        {
            // Uses the same constructor as AddShow with an empty message, but returns FilePath
            // instead of the DialogResult.
            TransparentForm dlg = new TransparentForm(Title,s,true,FormName,"");
            dlg.Location = p;
            dlg.Size = s;
            dlg.ShowDialog(e);
            return dlg.FilePath;
        }
    }
}
