/*
 * Defines student state shapes for a project. StuStateViewModel holds one student's login, name,
 * number, school, phase, grade, class, project state, record adder, judge state, judger and record
 * ID. SelectStuInfoViewModel groups such entries under a project, grade and class.
 * ReturnStuInfoViewModel is a student lookup result with error text.
 */
using System.Collections.Generic;

namespace AlneDor.ViewModels
{
    public class StuStateViewModel
    {
        public string StuUserLogin { get; set; }
        public string StuName { get; set; }
        public string StuNo { get; set; }
        public string SchoolID { get; set; }
        public string ProjectID { get; set; }
        public string PhaseID { get; set; }
        public string ProjectState { get; set; }
        public string Grade { get; set; }
        public string Class { get; set; }
        public string AddRecordUser { get; set; }
        public string JudgeState { get; set; }
        public string Judger { get; set; }
        public string RecordID { get; set; }
    }

    public class SelectStuInfoViewModel
    {
        public string ProjectID { get; set; }
        public string ProjectName { get; set; }
        public string Grade { get; set; }
        public string Class { get; set; }
        /// <summary>
        /// Null until assigned, because no constructor creates it, so readers need a null check
        /// before iterating.
        /// </summary>
        public List<StuStateViewModel> StuList { get; set; }
    }

    public class ReturnStuInfoViewModel
    {
        public string StuUserLogin { get; set; } //学生编号
        public string StuName { get; set; }      //学生姓名
        public string StuNo { get; set; }        //学号
        public string Grade { get; set; }        //学生年级
        public string Class { get; set; }        //学生班级
        public string errorinfo { get; set; }    //错误信息
        public string TotalInfo { get; set; }    //学生详细信息
    }
}
