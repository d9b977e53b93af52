/*
 * Holds shapes for user information screens. They are a classes entity paired with a num string, a
 * password-change form, and a teacher's grade, class, course and director flag. There is also a
 * grid source with matching combo-box strings. InfoManagerViewModel is internal and has no
 * members.
 */
using FenrotiaSystemModel.Model;

namespace AlneDor.ViewModels
{
    class InfoManagerViewModel
    {
    }
    public class ClassesAttribute
    {
        public classes cla { get; set; }
        public string num { get; set; }
    }

    public class PwdInfoManagerViewModel
    {
        public string UserLogin { get; set; }//学号

        public string name { get; set; }//姓名

        public string OldPwd { get; set; }//原密码

        public string NewPwd { get; set; }//新密码

        public string NewPwd_Sure { get; set; }//确认密码
    }

    public class TeacherInfoViewModel
    {
        public string UserLogin { get; set; }
        public string t_Grade { get; set; }
        public string t_Class { get; set; }
        public string t_Course { get; set; }
        public string t_IFDirector { get; set; }
    }

    public class dgv_DataSourse
    {
        public string cbGrade { get; set; }
        public string cbClass { get; set; }
        public string cbCourse { get; set; }
        public string cbIFDirector { get; set; }
    }
}
