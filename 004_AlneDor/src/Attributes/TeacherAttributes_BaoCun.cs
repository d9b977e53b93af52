using System;
using System.Collections.Generic;
using FenrotiaSystemModel.Model;

namespace AlneDor.Attributes
{
    /// <summary>
    /// 保存老师，学生分配要用的条件
    /// </summary>
    [Serializable()]
    public class TeacherAttributes_BaoCun
    {

        /// <summary>
        /// 是否是首次分配
        /// </summary>
        public string IFFirstAssign { get; set; }

        /// <summary>
        /// 学校登录账号
        /// </summary>
        public string schoolUserLogin { get; set; }

        /// <summary>
        /// 教师登录账号
        /// </summary>
        public string teaUserLogin { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectID { get; set; }

        /// <summary>
        /// 年级
        /// </summary>
        public string Grade { get; set; }


        /// <summary>
        /// 旧班级
        /// </summary>
        public string OldClass { get; set; }
        
        /// <summary>
        /// 是否为分配的
        /// </summary>
        public string IFAssign { get; set; }

        /// <summary>
        ///班级列表
        /// </summary>
        public List<string> ClassList { get; set; }


        /// <summary>
        /// 教师列表
        /// </summary>
        public List<user> TeacherList { get; set; }

        /// <summary>
        /// Each entry is again a TeacherAttributes_BaoCun, so one request can carry many
        /// assignments.
        /// </summary>
        public List<TeacherAttributes_BaoCun> SaveList { get; set; }

        /// <summary>
        /// 项目列表
        /// </summary>
        public List<project> ProjectList { get; set; }

        /// <summary>
        /// Grade and class pairs, each with its own class list.
        /// </summary>
        public List<GradeAndClassTemp> GradeAndClassList { get; set; }

        public List<string> ProjectIDList { get; set; }
    }
     /// <summary>
     /// One grade with a class name and a list of classes.
     /// </summary>
     [Serializable()]
    public class GradeAndClassTemp
    {
        public string GradeName { get; set; }

        public string ClassName { get; set; }

        public List<string> ClassList { get; set; }
     }
}
