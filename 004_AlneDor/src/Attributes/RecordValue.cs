/*
 * Carries a list of recordattributevalue entries together with the student, Term, phase, teacher
 * and project they belong to, plus Grade, Class and StuNo. valueList starts null.
 */
using System.Collections.Generic;
using FenrotiaSystemModel.Model;

namespace AlneDor.Attributes
{
    public class RecordValue
    {
        public List<recordattributevalue> valueList { get; set; }

        public string studentname { get; set; }

        public string Userlogin { get; set; }

        public string Term { get; set; }

        public string PhaseName { get; set; }

        public string TeacherName { get; set; }

        public string ProjectID { get; set; }




        //判断是否是同一个人
        public string Grade { get; set; }

        public string Class { get; set; }

        public string StuNo { get; set; }
    }
}
