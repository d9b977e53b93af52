// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System.Collections.Generic;
using System.Linq;
using AlneDor.ViewModels;
using FenrotiaSystemModel.Model;

namespace FenrotiaServer
{
    /// <summary>
    /// 启动与公共下拉数据：心跳、服务器时间、全局参数、下拉单、年级班级
    /// </summary>
    public partial class FenrotiaService
    {
        /// <summary>
        /// 心跳（客户端 WaitForm、更新程序探测服务）：确认数据库可用
        /// </summary>
        public string GetHeartBeat()
        {
            return Open(req =>
            {
                Db.Scalar("SELECT count(*) FROM role");
                return "OK";
            });
        }

        /// <summary>
        /// 服务器时间，"yyyy-MM-dd HH:mm:ss"
        /// </summary>
        public string GetServiceTime()
        {
            return Open(req => Now());
        }

        /// <summary>
        /// 全局参数（UserLogin 加载时 str1 为未编码的 "-1"，登录后为编码的账号）：
        /// 该用户的参数组（users.ConfigNum，默认 Num001）中 ConfigType 为 type 的参数，
        /// 加上附件服务地址 FileServerUrl、FileServerInnerUrl。返回 List&lt;configinfodetail&gt;。
        /// </summary>
        public string GetGlobalVariables_Config(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string str1_Encode, string type = "1")
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                string userLogin = str1_Encode == "-1" || string.IsNullOrEmpty(str1_Encode) ? "-1" : req.Text(str1_Encode);
                string configType = string.IsNullOrEmpty(type) ? "1" : type;

                string configNum = "Num001";
                if (userLogin != "-1")
                {
                    string num = Db.ScalarString("SELECT ConfigNum FROM users WHERE UserLogin=@UserLogin", new { UserLogin = userLogin });
                    if (num == null)
                        throw new ServiceError("用户不存在");
                    if (num != "")
                        configNum = num;
                }

                List<configinfodetail> list = Db.List<configinfodetail>(
                    "SELECT ConfigName, ConfigValue FROM configinfodetail WHERE ConfigNum=@ConfigNum AND ConfigType=@ConfigType ORDER BY ConfigName",
                    new { ConfigNum = configNum, ConfigType = configType });
                if (configType == "1")
                {
                    list.RemoveAll(c => c.ConfigName == "FileServerUrl" || c.ConfigName == "FileServerInnerUrl");
                    list.Add(new configinfodetail { ConfigName = "FileServerUrl", ConfigValue = ServerSettings.FileStoreUrl });
                    list.Add(new configinfodetail { ConfigName = "FileServerInnerUrl", ConfigValue = ServerSettings.FileStoreUrl });
                }
                return Json(list);
            });
        }

        /// <summary>
        /// 下拉单数据（注册、个人信息、用户修改、统计页面）：List&lt;Register_ChaXunViewModel&gt;，按 Type 分组：
        /// "学段"（strID/nID=PhaseID）、"学校"（strID=OrganID，HignOrganID=上级区县或市）、
        /// "地址"（区县，strID=OrganID）、"课程"（strID=CourseID，OrganID=学校）、"角色"（strID=RoleID）
        /// </summary>
        public string Initialcombo()
        {
            return Open(req =>
            {
                List<Register_ChaXunViewModel> list = new List<Register_ChaXunViewModel>();

                foreach (studyingphase p in Db.List<studyingphase>("SELECT PhaseID, PhaseName FROM studyingphase ORDER BY PhaseID"))
                {
                    list.Add(new Register_ChaXunViewModel { strID = p.PhaseID, nID = p.PhaseID, Name = p.PhaseName, Type = "学段" });
                }

                foreach (organization o in Db.List<organization>(
                    "SELECT OrganID, OrganName, OrgTypeID, HighOrganID FROM organization WHERE OrgTypeID='Code16' ORDER BY OrganName"))
                {
                    list.Add(new Register_ChaXunViewModel
                    {
                        strID = o.OrganID,
                        nID = o.OrganID,
                        Name = o.OrganName,
                        Type = "学校",
                        OrganID = o.OrganID,
                        HignOrganID = o.HighOrganID
                    });
                }

                foreach (organization o in Db.List<organization>(
                    "SELECT OrganID, OrganName, OrgTypeID, HighOrganID FROM organization WHERE OrgTypeID='Code15' ORDER BY OrganName"))
                {
                    list.Add(new Register_ChaXunViewModel { strID = o.OrganID, nID = o.OrganID, Name = o.OrganName, Type = "地址", OrganID = o.OrganID, HignOrganID = o.HighOrganID });
                }

                foreach (course c in Db.List<course>("SELECT CourseID, CourseName, OrganID FROM course ORDER BY OrganID, CourseID"))
                {
                    list.Add(new Register_ChaXunViewModel { strID = c.CourseID, nID = c.CourseID, Name = c.CourseName, Type = "课程", OrganID = c.OrganID });
                }

                foreach (role r in Db.List<role>("SELECT RoleID, RoleName FROM role ORDER BY RoleID"))
                {
                    list.Add(new Register_ChaXunViewModel { strID = r.RoleID, nID = r.RoleID, Name = r.RoleName, Type = "角色" });
                }
                return Json(list);
            });
        }

        /// <summary>
        /// 一个学校的年级与班级：List&lt;classes&gt;（GradeName 如 "2024级"，ClassName 如 "1班"，OrganID 为学校）
        /// </summary>
        public string GetGradeAndClass(string str_chaxun_Encode)
        {
            return Open(req =>
            {
                string organID = req.Text(str_chaxun_Encode);
                List<classes> list = Db.List<classes>(
                    "SELECT GradeName, ClassName, OrganID FROM classes WHERE OrganID=@OrganID ORDER BY GradeName DESC, length(ClassName), ClassName",
                    new { OrganID = organID });
                return Json(list);
            });
        }
    }
}
