// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.Linq;
using AlneDor.Attributes;
using FenrotiaSystemModel.Model;

namespace FenrotiaServer
{
    /// <summary>
    /// 课程管理（CourseManager、AddCourse）：每个学校自己的课程，同一学校课程名不重复。
    /// 各操作回答该校（按查询条件的）课程列表 List&lt;course&gt;。
    /// </summary>
    public partial class FenrotiaService
    {
        /// <summary>
        /// 查询课程：course（OrganID，CourseName 模糊匹配）
        /// </summary>
        public string ChaXun_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_chaxun_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                course query = req.Json<course>(str_chaxun_Encode) ?? new course();
                return CourseList(SchoolOf(req.RequireCaller(), query.OrganID), query.CourseName);
            });
        }

        /// <summary>
        /// 新增课程：course（OrganID、CourseName）
        /// </summary>
        public string XinJian_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xinzeng_Encode, string str_chaxun_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                course attr = req.Json<course>(str_xinzeng_Encode) ?? new course();
                course query = req.Json<course>(str_chaxun_Encode) ?? new course();
                string school = SchoolOf(req.RequireCaller(), attr.OrganID);
                Db.InTransaction(s => AddCourse(s, school, attr.CourseName));
                return CourseList(school, query.CourseName);
            });
        }

        /// <summary>
        /// 修改课程名：course（OrganID、CourseID、新 CourseName）；教师任教中的课程名跟着改
        /// </summary>
        public string XiuGai_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_xiugai_Encode, string str_chaxun_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                course attr = req.Json<course>(str_xiugai_Encode) ?? new course();
                course query = req.Json<course>(str_chaxun_Encode) ?? new course();
                string school = SchoolOf(req.RequireCaller(), attr.OrganID);
                string name = CheckCourseName(attr.CourseName);
                Db.InTransaction(s =>
                {
                    course old = s.First<course>("SELECT * FROM course WHERE CourseID=@CourseID AND OrganID=@OrganID", new { attr.CourseID, OrganID = school });
                    if (old == null)
                        throw new ServiceError("课程不存在");
                    if (s.ScalarLong("SELECT count(*) FROM course WHERE OrganID=@OrganID AND CourseName=@Name AND CourseID<>@CourseID",
                        new { OrganID = school, Name = name, old.CourseID }) > 0)
                        throw new ServiceError("课程名称已存在");
                    s.Execute("UPDATE course SET CourseName=@Name WHERE CourseID=@CourseID", new { Name = name, old.CourseID });
                    s.Execute("UPDATE teacher SET Course=@Name WHERE Course=@Old AND UserLogin IN (SELECT UserLogin FROM users WHERE OrganID=@OrganID)",
                        new { Name = name, Old = old.CourseName, OrganID = school });
                });
                return CourseList(school, query.CourseName);
            });
        }

        /// <summary>
        /// 删除课程：List&lt;course&gt;（OrganID、CourseID）
        /// </summary>
        public string ShanChu_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str_shanchu_Encode, string str_chaxun_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = req.RequireCaller();
                List<course> list = req.Json<List<course>>(str_shanchu_Encode) ?? new List<course>();
                course query = req.Json<course>(str_chaxun_Encode) ?? new course();
                if (list.Count == 0)
                    throw new ServiceError("请选择需要删除的记录");
                string school = SchoolOf(caller, query.OrganID ?? list[0].OrganID);
                Db.InTransaction(s =>
                {
                    foreach (course c in list)
                    {
                        s.Execute("DELETE FROM course WHERE CourseID=@CourseID AND OrganID=@OrganID", new { c.CourseID, OrganID = SchoolOf(caller, c.OrganID ?? school) });
                    }
                });
                return CourseList(school, null);
            });
        }

        /// <summary>
        /// 导入课程（课程信息导入模板：课程名称），文件已上传到交换目录（OrganAttributes 的 strFileServerPath 等）。
        /// 已有的课程跳过；有错误的行时全部不导入，回答各行的错误
        /// </summary>
        public string DaoRu_Course(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strList_Encode, string str_chaxun_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                OrganAttributes file = req.Json<OrganAttributes>(strList_Encode);
                course query = req.Json<course>(str_chaxun_Encode) ?? new course();
                string school = SchoolOf(req.RequireCaller(), query.OrganID);
                if (file == null || string.IsNullOrEmpty(file.strFileServerPath))
                    throw new ServiceError("请先上传导入文件");
                List<Dictionary<string, string>> rows = ExcelFiles.Read(UploadedFile(file.strFileServerPath, file.strFileName, file.strFileExtension),
                    ExcelFiles.Templates["课程信息导入模板.xlsx"]);
                if (rows.Count == 0)
                    throw new ServiceError("导入文件中没有数据");
                Db.InTransaction(s =>
                {
                    List<string> errors = new List<string>();
                    foreach (Dictionary<string, string> row in rows)
                    {
                        try
                        {
                            string name = CheckCourseName(row["课程名称"]);
                            if (s.ScalarLong("SELECT count(*) FROM course WHERE OrganID=@OrganID AND CourseName=@Name", new { OrganID = school, Name = name }) == 0)
                                AddCourse(s, school, name);
                        }
                        catch (ServiceError ex)
                        {
                            errors.Add("第" + row["#行号"] + "行：" + ex.Message);
                        }
                    }
                    if (errors.Count > 0)
                        throw new ServiceError("导入失败，请修改后重新导入\r\n" + string.Join("\r\n", errors.Take(10)) + (errors.Count > 10 ? "\r\n……" : ""));
                });
                return CourseList(school, null);
            });
        }

        #region 通用

        private static string CheckCourseName(string name)
        {
            string n = (name ?? "").Trim();
            if (n == "")
                throw new ServiceError("课程名称不能为空");
            if (n.Length > 64)
                throw new ServiceError("课程名称不能超过128位");
            return n;
        }

        /// <summary>
        /// 新增一门课程：编号 Course0001 起，全库连续
        /// </summary>
        private static void AddCourse(DbSession s, string school, string courseName)
        {
            string name = CheckCourseName(courseName);
            if (s.ScalarLong("SELECT count(*) FROM course WHERE OrganID=@OrganID AND CourseName=@Name", new { OrganID = school, Name = name }) > 0)
                throw new ServiceError("课程“" + name + "”已存在");
            int max = s.List<course>("SELECT CourseID FROM course").Select(c =>
            {
                int n;
                return c.CourseID != null && c.CourseID.StartsWith("Course") && int.TryParse(c.CourseID.Substring(6), out n) ? n : 0;
            }).DefaultIfEmpty(0).Max();
            s.Execute("INSERT INTO course (CourseID, CourseName, OrganID) VALUES (@CourseID, @Name, @OrganID)",
                new { CourseID = "Course" + (max + 1).ToString("D4"), Name = name, OrganID = school });
        }

        private static string CourseList(string school, string name)
        {
            return Json(Db.List<course>("SELECT CourseID, CourseName, OrganID FROM course WHERE OrganID=@OrganID AND CourseName LIKE @Name ORDER BY CourseID",
                new { OrganID = school, Name = "%" + (name ?? "").Trim() + "%" }));
        }

        #endregion
    }
}
