/*
 * Three plain data classes hold grade, class and student records as strings, linking a class or
 * student to its grade only by matching name text rather than object references.
 */
namespace Fenrotia.个人记录
{
    /// <summary>
    /// 年级信息
    /// </summary>
    public class GradeInfo
    {
        public string GradeName { get; set; }

    }
    /// <summary>
    /// 班级信息
    /// </summary>
    public class ClassInfo
    {
        public string ClassName { get; set; }
        /// <summary>
        /// 用于区分班级名称相同的班级
        /// </summary>
        public string GradeName { get; set; }
    }
    /// <summary>
    ///  学生信息
    /// </summary>
    public class StudentInfo
    {
        public string StuName { get; set; }
        public string State { get; set; }
        public string Grade { get; set; }
        /// <summary>
        /// Class holds a class name as text; nothing here checks that it matches an existing
        /// ClassInfo.
        /// </summary>
        public string Class { get; set; }
    }

}
