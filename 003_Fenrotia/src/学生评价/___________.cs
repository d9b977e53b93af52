namespace Fenrotia.学生评价
{
using System.Windows.Forms;
// 获取年级信息类
    public class GradeInfo
    {
      
            /// <summary>
            /// 获取或设置年级名称
            /// </summary>
            public string GradeName{ get; set; }
    }
// 获取班级信息类    
public class ClassInfo
    {
           
            /// <summary>
            /// 获取或设置班级名称
            /// </summary>
            public string ClassName{ get; set; }
            /// <summary>
            /// 获取或设置年级名称
            /// </summary>
            public string GradeName{ get; set; }
    }
    // 获取学生基本信息
    public class StudentInfo  
    {
       /// <summary>
            /// 获取或设置学生姓名
            /// </summary>
            public string StuName{ get; set; }
            /// <summary>
            /// 获取或设置学生状态
            /// </summary>
            public string State{ get; set; }
            /// <summary>
            /// 获取或设置学生年级
            /// </summary>
            public string Grade{ get; set; }
            /// <summary>
            /// 获取或设置学生班级
            /// </summary>
            public string Class{ get; set; }
    }
}
