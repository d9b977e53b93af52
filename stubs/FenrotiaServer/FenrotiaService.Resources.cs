// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.Linq;
using AlneDor;
using FenrotiaSystemModel.Model;

namespace FenrotiaServer
{
    /// <summary>
    /// 资源库：资源类型（resourcetype）、资源库（resourcebase）、目录节点（resourcenode）、资源与其属性（resource、resourceattribute）。
    /// 查询对所有登录用户开放（学生的资源库页面只读）；添加、修改、删除要求调用者的角色启用了对应功能且不是学生。
    /// </summary>
    public partial class FenrotiaService
    {
        /// <summary>
        /// 资源库的一行
        /// </summary>
        private sealed class ResourceBaseRow
        {
            public long ResourceBaseID { get; set; }
            public string ResourceBaseName { get; set; }
            public string ResourceTypeID { get; set; }
            public string ResourceTypeName { get; set; }
            public long LevelCount { get; set; }
        }

        /// <summary>
        /// 目录节点的一行
        /// </summary>
        private sealed class ResourceNodeRow
        {
            public long NodeID { get; set; }
            public long ResourceBaseID { get; set; }
            public long ParentNodeID { get; set; }
            public long NodeLevel { get; set; }
            public string NodeName { get; set; }
            public string NodeRemark { get; set; }
            public string OrganID { get; set; }
        }

        /// <summary>
        /// 资源的一行
        /// </summary>
        private sealed class ResourceRow
        {
            public long ResourceID { get; set; }
            public long ResourceBaseID { get; set; }
            public long NodeID { get; set; }
            public string ResourceName { get; set; }
            public string OrganID { get; set; }
            public string ResourceTypeID { get; set; }
        }

        /// <summary>
        /// 资源属性的一行
        /// </summary>
        private sealed class ResourceAttributeRow
        {
            public long AttributeID { get; set; }
            public long ResourceID { get; set; }
            public string AttributeName { get; set; }
            public string AttributeValue { get; set; }
        }

        #region 公共

        /// <summary>
        /// 管理资源库的用户：角色启用了 functionID（F0301 资源库管理、F0302 资源库目录管理、F0303 资源管理）且不是学生
        /// </summary>
        private static user RequireResourceManager(Request req, string functionID)
        {
            user caller = req.RequireCaller();
            if (caller.RoleID == "r004" ||
                Db.ScalarLong("SELECT count(*) FROM rolefunction WHERE RoleID=@RoleID AND FunctionID=@FunctionID AND IFUsed=1",
                    new { caller.RoleID, FunctionID = functionID }) == 0)
                throw new ServiceError("当前用户没有管理资源库的权限");
            return caller;
        }

        private static long ToID(string value, string message)
        {
            long id;
            if (!long.TryParse((value ?? "").Trim(), out id))
                throw new ServiceError(message);
            return id;
        }

        private static ResourceBaseRow FindResourceBase(long id)
        {
            ResourceBaseRow row = Db.First<ResourceBaseRow>(
                @"SELECT b.ResourceBaseID, b.ResourceBaseName, b.ResourceTypeID, t.ResourceTypeName, b.LevelCount
                  FROM resourcebase b LEFT JOIN resourcetype t ON t.ResourceTypeID = b.ResourceTypeID WHERE b.ResourceBaseID=@ID", new { ID = id });
            if (row == null)
                throw new ServiceError("资源库不存在");
            return row;
        }

        /// <summary>
        /// 资源库名称：不能为空，不超过 16 个汉字（32 个英文字符）
        /// </summary>
        private static string CheckResourceBaseName(string name)
        {
            name = (name ?? "").Trim();
            if (name.Length == 0)
                throw new ServiceError("请输入资源库名称");
            if (name.Sum(c => c > 0x7f ? 2 : 1) > 32)
                throw new ServiceError("资源库名称超过16个汉字或32个英文字符");
            return name;
        }

        /// <summary>
        /// 节点名称：不能为空，不超过 32 个字符，不含文件名不允许的字符
        /// </summary>
        private static string CheckNodeName(string name)
        {
            name = (name ?? "").Trim();
            if (name.Length == 0)
                throw new ServiceError("请输入节点名称");
            if (name.Length > 32)
                throw new ServiceError("节点名称超过32个字符");
            if (name.IndexOfAny(new[] { '*', ':', '?', '<', '>', '|', '\\', '/', '"' }) >= 0)
                throw new ServiceError("节点名称不允许有特殊字符");
            return name;
        }

        #endregion

        #region 资源类型、资源库

        /// <summary>
        /// 资源类型：List&lt;ResourceTypeModel&gt;
        /// </summary>
        public string ChaXun_InitResourceType(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                return Json(Db.List<ResourceTypeModel>("SELECT ResourceTypeID, ResourceTypeName FROM resourcetype ORDER BY OrderNum, ResourceTypeID"));
            });
        }

        /// <summary>
        /// 资源库查询：List&lt;ResourceNameAttributes_BianJi&gt;（ResourceBaseID、strResourceBaseName、ResourceTypeID、ResourceTypeName、
        /// LevelCount，带 PageCount、DateCount），按名称（包含）、资源类型（"-1" 为全部）、资源库编号筛选。
        /// </summary>
        public string ChaXun_ResourceName(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode, string type = "1")
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                ResourceNameAttributes_ChaXun attr = req.Json<ResourceNameAttributes_ChaXun>(strattributes_Encode) ?? new ResourceNameAttributes_ChaXun();
                return Json(QueryResourceBase(attr, req.Int(maxQueryNum_Encode, 100), req.Int(pageIndex_Encode, 1)));
            });
        }

        private static List<ResourceNameAttributes_BianJi> QueryResourceBase(ResourceNameAttributes_ChaXun attr, int maxQueryNum, int pageIndex)
        {
            if (attr == null)
                attr = new ResourceNameAttributes_ChaXun();
            int pageCount, dataCount;
            List<ResourceBaseRow> rows = Db.Page<ResourceBaseRow>(
                @"SELECT b.ResourceBaseID, b.ResourceBaseName, b.ResourceTypeID, t.ResourceTypeName, b.LevelCount
                  FROM resourcebase b LEFT JOIN resourcetype t ON t.ResourceTypeID = b.ResourceTypeID
                  WHERE (@Name = '' OR instr(b.ResourceBaseName, @Name) > 0)
                    AND (@TypeID = '' OR b.ResourceTypeID = @TypeID)
                    AND (@BaseID = '' OR b.ResourceBaseID = @BaseID)
                  ORDER BY b.ResourceBaseID",
                new
                {
                    Name = (attr.strResourceBaseName ?? "").Trim(),
                    TypeID = IsAll(attr.ResourceTypeID) ? "" : attr.ResourceTypeID,
                    BaseID = IsAll(attr.strResourceBaseID) ? "" : attr.strResourceBaseID
                },
                maxQueryNum, pageIndex, out pageCount, out dataCount);
            return rows.Select(r => new ResourceNameAttributes_BianJi
            {
                ResourceBaseID = r.ResourceBaseID.ToString(),
                strResourceBaseName = r.ResourceBaseName,
                ResourceTypeID = r.ResourceTypeID,
                ResourceTypeName = r.ResourceTypeName ?? "",
                LevelCount = (int)r.LevelCount,
                PageCount = pageCount,
                DateCount = dataCount
            }).ToList();
        }

        /// <summary>
        /// 添加资源库（名称不重复，类型存在，层级数量 1..5），返回按查询条件的资源库列表
        /// </summary>
        public string XinZeng_ResourceName(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = RequireResourceManager(req, "F0301");
                ResourceNameAttributes_XinZeng attr = req.Json<ResourceNameAttributes_XinZeng>(strattributes_Encode);
                if (attr == null)
                    throw new ServiceError("请输入资源库名称");
                string name = CheckResourceBaseName(attr.strResourceBaseName);
                if (Db.ScalarLong("SELECT count(*) FROM resourcetype WHERE ResourceTypeID=@ResourceTypeID", new { attr.ResourceTypeID }) == 0)
                    throw new ServiceError("请选择资源类型");
                if (attr.LevelCount < 1 || attr.LevelCount > 5)
                    throw new ServiceError("层级数量应为1到5");
                Db.InTransaction(s =>
                {
                    if (s.ScalarLong("SELECT count(*) FROM resourcebase WHERE ResourceBaseName=@Name", new { Name = name }) > 0)
                        throw new ServiceError("资源库名称已存在");
                    s.Execute(@"INSERT INTO resourcebase (ResourceBaseName, ResourceTypeID, LevelCount, CreateUser, CreateTime)
                                VALUES (@Name, @ResourceTypeID, @LevelCount, @UserLogin, @Now)",
                        new { Name = name, attr.ResourceTypeID, attr.LevelCount, caller.UserLogin, Now = Now() });
                });
                ResourceNameAttributes_ChaXun query = req.Json<ResourceNameAttributes_ChaXun>(strattributes_ChaXun_Encode);
                return Json(QueryResourceBase(query, req.Int(maxQueryNum_Encode, 100), req.Int(pageIndex_Encode, 1)));
            });
        }

        /// <summary>
        /// 修改资源库的名称和层级数量（层级数量不能小于已有目录的级别；已有资源时不能改资源类型），返回按查询条件的资源库列表
        /// </summary>
        public string XiuGai_ResourceName(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireResourceManager(req, "F0301");
                ResourceNameAttributes_BianJi attr = req.Json<ResourceNameAttributes_BianJi>(strattributes_Encode);
                if (attr == null)
                    throw new ServiceError("没有选择资源库");
                long id = ToID(attr.ResourceBaseID, "没有选择资源库");
                string name = CheckResourceBaseName(attr.strResourceBaseName);
                if (attr.LevelCount < 1 || attr.LevelCount > 5)
                    throw new ServiceError("层级数量应为1到5");
                Db.InTransaction(s =>
                {
                    ResourceBaseRow old = s.First<ResourceBaseRow>("SELECT ResourceBaseID, ResourceTypeID, LevelCount FROM resourcebase WHERE ResourceBaseID=@ID", new { ID = id });
                    if (old == null)
                        throw new ServiceError("资源库不存在");
                    if (s.ScalarLong("SELECT count(*) FROM resourcebase WHERE ResourceBaseName=@Name AND ResourceBaseID<>@ID", new { Name = name, ID = id }) > 0)
                        throw new ServiceError("资源库名称已存在");
                    string typeID = string.IsNullOrEmpty(attr.ResourceTypeID) || attr.ResourceTypeID == "-1" ? old.ResourceTypeID : attr.ResourceTypeID;
                    if (typeID != old.ResourceTypeID && s.ScalarLong("SELECT count(*) FROM resource WHERE ResourceBaseID=@ID", new { ID = id }) > 0)
                        throw new ServiceError("资源库中已有资源，不能修改资源类型");
                    long maxLevel = s.ScalarLong("SELECT COALESCE(max(NodeLevel), 0) FROM resourcenode WHERE ResourceBaseID=@ID", new { ID = id });
                    if (attr.LevelCount < maxLevel)
                        throw new ServiceError("资源库目录已有" + maxLevel + "级节点，层级数量不能小于" + maxLevel);
                    s.Execute("UPDATE resourcebase SET ResourceBaseName=@Name, ResourceTypeID=@TypeID, LevelCount=@LevelCount WHERE ResourceBaseID=@ID",
                        new { Name = name, TypeID = typeID, attr.LevelCount, ID = id });
                });
                ResourceNameAttributes_ChaXun query = req.Json<ResourceNameAttributes_ChaXun>(strattributes_ChaXun_Encode);
                return Json(QueryResourceBase(query, req.Int(maxQueryNum_Encode, 100), req.Int(pageIndex_Encode, 1)));
            });
        }

        /// <summary>
        /// 删除资源库（连同目录、资源和资源属性），返回按查询条件的资源库列表
        /// </summary>
        public string ShanChu_ResourceName(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireResourceManager(req, "F0301");
                ResourceNameAttributes_ShanChu attr = req.Json<ResourceNameAttributes_ShanChu>(strattributes_Encode);
                if (attr == null || attr.DeleteList == null || attr.DeleteList.Count == 0)
                    throw new ServiceError("您没有选择任何记录，请选择后重试");
                List<long> ids = attr.DeleteList.Select(d => ToID(d, "资源库编号不正确")).ToList();
                Db.InTransaction(s =>
                {
                    foreach (long id in ids)
                    {
                        s.Execute("DELETE FROM resourceattribute WHERE ResourceID IN (SELECT ResourceID FROM resource WHERE ResourceBaseID=@ID)", new { ID = id });
                        s.Execute("DELETE FROM resource WHERE ResourceBaseID=@ID", new { ID = id });
                        s.Execute("DELETE FROM resourcenode WHERE ResourceBaseID=@ID", new { ID = id });
                        s.Execute("DELETE FROM resourcebase WHERE ResourceBaseID=@ID", new { ID = id });
                    }
                });
                ResourceNameAttributes_ChaXun query = req.Json<ResourceNameAttributes_ChaXun>(strattributes_ChaXun_Encode);
                return Json(QueryResourceBase(query, req.Int(maxQueryNum_Encode, 100), req.Int(pageIndex_Encode, 1)));
            });
        }

        #endregion

        #region 目录节点

        /// <summary>
        /// 一个资源库的全部目录节点：List&lt;ResourceCatalogueAttributes_BianJi&gt;（nParentNodeID 0 为一级节点），按级别与编号排序
        /// </summary>
        public string ChaXun_ResourceNode(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strAttributes_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                ResourceCatalogueAttributes_ChaXun attr = req.Json<ResourceCatalogueAttributes_ChaXun>(strAttributes_Encode);
                if (attr == null)
                    throw new ServiceError("请选择资源库");
                return Json(QueryNodes(ToID(attr.nResourceBaseID, "请选择资源库")));
            });
        }

        private static List<ResourceCatalogueAttributes_BianJi> QueryNodes(long baseID)
        {
            return Db.List<ResourceNodeRow>(
                "SELECT * FROM resourcenode WHERE ResourceBaseID=@ID ORDER BY NodeLevel, NodeID", new { ID = baseID })
                .Select(n => new ResourceCatalogueAttributes_BianJi
                {
                    nResourceBaseID = n.ResourceBaseID.ToString(),
                    nNodeID = n.NodeID.ToString(),
                    nParentNodeID = (int)n.ParentNodeID,
                    nNodeLevel = (int)n.NodeLevel,
                    strNodeName = n.NodeName,
                    strNodeRemark = n.NodeRemark ?? "",
                    strOrgID = n.OrganID ?? ""
                }).ToList();
        }

        /// <summary>
        /// 添加目录节点：挂在 nParentNodeID（0 为资源库本身）下，级别为上级加一，不超过资源库的层级数量；同级不重名。
        /// 返回该资源库的全部节点
        /// </summary>
        public string XinZeng_ResourceNode(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string MaxQueryNum_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = RequireResourceManager(req, "F0302");
                ResourceCatalogueAttributes_XinZeng attr = req.Json<ResourceCatalogueAttributes_XinZeng>(strattributes_Encode);
                if (attr == null)
                    throw new ServiceError("请选择资源库");
                long baseID = ToID(attr.nResourceBaseID, "请选择资源库");
                long parentID = attr.nParentNodeID ?? 0;
                string name = CheckNodeName(attr.strNodeName);
                Db.InTransaction(s =>
                {
                    ResourceBaseRow b = s.First<ResourceBaseRow>("SELECT ResourceBaseID, LevelCount FROM resourcebase WHERE ResourceBaseID=@ID", new { ID = baseID });
                    if (b == null)
                        throw new ServiceError("资源库不存在");
                    long level = 1;
                    if (parentID != 0)
                    {
                        ResourceNodeRow parent = s.First<ResourceNodeRow>("SELECT * FROM resourcenode WHERE NodeID=@ID AND ResourceBaseID=@BaseID", new { ID = parentID, BaseID = baseID });
                        if (parent == null)
                            throw new ServiceError("上级节点不存在");
                        level = parent.NodeLevel + 1;
                    }
                    if (level > b.LevelCount)
                        throw new ServiceError("当前节点级别为题库结构最大级别，无法为其增加下级节点，请选择其他非末级节点后重试");
                    if (s.ScalarLong("SELECT count(*) FROM resourcenode WHERE ResourceBaseID=@BaseID AND ParentNodeID=@ParentID AND NodeName=@Name",
                            new { BaseID = baseID, ParentID = parentID, Name = name }) > 0)
                        throw new ServiceError("同一级下已有名称为" + name + "的节点");
                    s.Execute(@"INSERT INTO resourcenode (ResourceBaseID, ParentNodeID, NodeLevel, NodeName, NodeRemark, OrganID)
                                VALUES (@BaseID, @ParentID, @Level, @Name, @Remark, @OrganID)",
                        new { BaseID = baseID, ParentID = parentID, Level = level, Name = name, Remark = attr.strNodeRemark ?? "", OrganID = string.IsNullOrEmpty(attr.strOrgID) ? caller.OrganID : attr.strOrgID });
                });
                return Json(QueryNodes(baseID));
            });
        }

        /// <summary>
        /// 修改目录节点的名称（同级不重名），返回该资源库的全部节点
        /// </summary>
        public string XiuGai_ResourceNode(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string MaxQueryNum_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireResourceManager(req, "F0302");
                ResourceCatalogueAttributes_BianJi attr = req.Json<ResourceCatalogueAttributes_BianJi>(strattributes_Encode);
                if (attr == null)
                    throw new ServiceError("请先选择需要修改的节点");
                long nodeID = ToID(attr.nNodeID, "请先选择需要修改的节点");
                string name = CheckNodeName(attr.strNodeName);
                long baseID = 0;
                Db.InTransaction(s =>
                {
                    ResourceNodeRow node = s.First<ResourceNodeRow>("SELECT * FROM resourcenode WHERE NodeID=@ID", new { ID = nodeID });
                    if (node == null)
                        throw new ServiceError("节点不存在");
                    baseID = node.ResourceBaseID;
                    if (s.ScalarLong("SELECT count(*) FROM resourcenode WHERE ResourceBaseID=@BaseID AND ParentNodeID=@ParentID AND NodeName=@Name AND NodeID<>@ID",
                            new { BaseID = node.ResourceBaseID, ParentID = node.ParentNodeID, Name = name, ID = nodeID }) > 0)
                        throw new ServiceError("同一级下已有名称为" + name + "的节点");
                    s.Execute("UPDATE resourcenode SET NodeName=@Name, NodeRemark=COALESCE(@Remark, NodeRemark) WHERE NodeID=@ID",
                        new { Name = name, Remark = attr.strNodeRemark, ID = nodeID });
                });
                return Json(QueryNodes(baseID));
            });
        }

        /// <summary>
        /// 删除目录节点：有下级节点或节点下有资源时不能删除
        /// </summary>
        public string ShanChu_ResourceNode(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireResourceManager(req, "F0302");
                ResourceCatalogueAttributes_ShanChu attr = req.Json<ResourceCatalogueAttributes_ShanChu>(strattributes_Encode);
                if (attr == null || string.IsNullOrEmpty(attr.nNodeID))
                    throw new ServiceError("请先选择需要删除的节点");
                long nodeID = ToID(attr.nNodeID, "请先选择需要删除的节点");
                long baseID = 0;
                Db.InTransaction(s =>
                {
                    ResourceNodeRow node = s.First<ResourceNodeRow>("SELECT * FROM resourcenode WHERE NodeID=@ID", new { ID = nodeID });
                    if (node == null)
                        throw new ServiceError("节点不存在");
                    baseID = node.ResourceBaseID;
                    if (s.ScalarLong("SELECT count(*) FROM resourcenode WHERE ParentNodeID=@ID", new { ID = nodeID }) > 0)
                        throw new ServiceError("当前节点下还有下级节点，请先删除下级节点后重试");
                    if (s.ScalarLong("SELECT count(*) FROM resource WHERE NodeID=@ID", new { ID = nodeID }) > 0)
                        throw new ServiceError("当前节点下还有资源，请先在资源管理中删除资源后重试");
                    s.Execute("DELETE FROM resourcenode WHERE NodeID=@ID", new { ID = nodeID });
                });
                return Json(QueryNodes(baseID));
            });
        }

        #endregion

        #region 资源

        /// <summary>
        /// 资源查询：资源库 nResourceBaseID 中、目录节点 nNodeID（含其下级节点；为空时为整个资源库）中的资源，
        /// 按名称（包含）筛选。List&lt;ResourceAttributes_BianJi&gt;，属性按录入顺序，带 PageCount、DateCount
        /// </summary>
        public string ChaXun_Resource(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                req.RequireCaller();
                ResourceAttributes_ChaXun attr = req.Json<ResourceAttributes_ChaXun>(strattributes_Encode);
                return Json(QueryResources(attr, req.Int(maxQueryNum_Encode, 100), req.Int(pageIndex_Encode, 1)));
            });
        }

        private static List<ResourceAttributes_BianJi> QueryResources(ResourceAttributes_ChaXun attr, int maxQueryNum, int pageIndex)
        {
            if (attr == null || string.IsNullOrEmpty(attr.nResourceBaseID))
                throw new ServiceError("请先选择资源库和目录节点");
            long baseID = ToID(attr.nResourceBaseID, "请先选择资源库和目录节点");
            ResourceBaseRow b = FindResourceBase(baseID);

            // 所选节点及其下级节点
            List<long> nodes = null;
            if (!string.IsNullOrEmpty(attr.nNodeID) && attr.nNodeID != "0")
            {
                long nodeID = ToID(attr.nNodeID, "目录节点不正确");
                List<ResourceNodeRow> all = Db.List<ResourceNodeRow>("SELECT NodeID, ParentNodeID FROM resourcenode WHERE ResourceBaseID=@ID", new { ID = baseID });
                nodes = new List<long> { nodeID };
                for (int i = 0; i < nodes.Count; i++)
                    nodes.AddRange(all.Where(n => n.ParentNodeID == nodes[i] && !nodes.Contains(n.NodeID)).Select(n => n.NodeID));
            }

            string name = (attr.strResourceName ?? "").Trim();
            List<ResourceRow> rows = Db.List<ResourceRow>(
                @"SELECT ResourceID, ResourceBaseID, NodeID, ResourceName, OrganID FROM resource
                  WHERE ResourceBaseID=@ID AND (@Name = '' OR instr(ResourceName, @Name) > 0) ORDER BY NodeID, ResourceID",
                new { ID = baseID, Name = name });
            if (nodes != null)
                rows = rows.Where(r => nodes.Contains(r.NodeID)).ToList();

            List<ResourceAttributes_BianJi> list = Db.PageOf(rows.Select(r => new ResourceAttributes_BianJi
            {
                nResourceBaseID = r.ResourceBaseID.ToString(),
                nNodeID = r.NodeID.ToString(),
                nResourceID = r.ResourceID.ToString(),
                strResourceName = r.ResourceName,
                strOrgID = r.OrganID ?? "",
                ResourceTypeID = b.ResourceTypeID
            }).ToList(), maxQueryNum, pageIndex);

            if (list.Count > 0)
            {
                List<ResourceAttributeRow> atts = Db.List<ResourceAttributeRow>(
                    "SELECT AttributeID, ResourceID, AttributeName, AttributeValue FROM resourceattribute WHERE ResourceID IN (SELECT ResourceID FROM resource WHERE ResourceBaseID=@ID) ORDER BY ResourceID, OrderNum, AttributeID",
                    new { ID = baseID });
                foreach (ResourceAttributes_BianJi item in list)
                {
                    item.AttributeList = atts.Where(a => a.ResourceID.ToString() == item.nResourceID).Select(a => new ResourceAtt_BianJi
                    {
                        ResourceID = item.nResourceID,
                        AttributeID = a.AttributeID.ToString(),
                        AttributeName = a.AttributeName,
                        AttributeValue = a.AttributeValue ?? ""
                    }).ToList();
                }
            }
            return list;
        }

        /// <summary>
        /// 添加资源：放在 nNodeID 节点下，属性按 AttributeList 的顺序保存，第一项属性的值为资源名称（不能为空，同一节点下不重名）。
        /// 返回按查询条件的资源列表（查询条件为空时为空列表）
        /// </summary>
        public string XinZeng_Resource(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                user caller = RequireResourceManager(req, "F0303");
                ResourceAttributes_XinZeng attr = req.Json<ResourceAttributes_XinZeng>(strattributes_Encode);
                if (attr == null)
                    throw new ServiceError("请选择资源所属的目录节点");
                long baseID = ToID(attr.nResourceBaseID, "请选择资源库");
                long nodeID = ToID(attr.nNodeID, "请选择资源所属的目录节点");
                List<ResourceAtt_XinZeng> atts = (attr.AttributeList ?? new List<ResourceAtt_XinZeng>()).Where(a => !string.IsNullOrEmpty(a.strAttributeName)).ToList();
                string name = atts.Count == 0 ? "" : (atts[0].strAttributeValue ?? "").Trim();
                if (!string.IsNullOrWhiteSpace(attr.strResourceName))
                    name = attr.strResourceName.Trim();
                if (name.Length == 0)
                    throw new ServiceError("请输入资源名称");
                ResourceBaseRow b = FindResourceBase(baseID);
                if (!string.IsNullOrEmpty(attr.ResourceTypeID) && attr.ResourceTypeID != b.ResourceTypeID)
                    throw new ServiceError("资源类型与资源库的类型不一致");
                Db.InTransaction(s =>
                {
                    if (s.ScalarLong("SELECT count(*) FROM resourcenode WHERE NodeID=@NodeID AND ResourceBaseID=@BaseID", new { NodeID = nodeID, BaseID = baseID }) == 0)
                        throw new ServiceError("目录节点不存在");
                    if (s.ScalarLong("SELECT count(*) FROM resource WHERE NodeID=@NodeID AND ResourceName=@Name", new { NodeID = nodeID, Name = name }) > 0)
                        throw new ServiceError("该目录下已有名称为" + name + "的资源");
                    s.Execute(@"INSERT INTO resource (ResourceBaseID, NodeID, ResourceName, OrganID, CreateUser, CreateTime)
                                VALUES (@BaseID, @NodeID, @Name, @OrganID, @UserLogin, @Now)",
                        new { BaseID = baseID, NodeID = nodeID, Name = name, OrganID = string.IsNullOrEmpty(attr.strOrgID) ? caller.OrganID : attr.strOrgID, caller.UserLogin, Now = Now() });
                    long resourceID = s.ScalarLong("SELECT last_insert_rowid()");
                    int order = 0;
                    foreach (ResourceAtt_XinZeng a in atts)
                    {
                        s.Execute("INSERT INTO resourceattribute (ResourceID, AttributeName, AttributeValue, OrderNum) VALUES (@ResourceID, @Name, @Value, @Order)",
                            new { ResourceID = resourceID, Name = a.strAttributeName, Value = a.strAttributeValue ?? "", Order = ++order });
                    }
                });
                return ResourceListAnswer(req, strattributes_ChaXun_Encode, maxQueryNum_Encode, pageIndex_Encode);
            });
        }

        /// <summary>
        /// 修改资源的属性值（按 AttributeID，属于该资源的属性），资源名称随第一项属性更新。返回按查询条件的资源列表
        /// </summary>
        public string XiuGai_Resource(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireResourceManager(req, "F0303");
                ResourceAttributes_BianJi attr = req.Json<ResourceAttributes_BianJi>(strattributes_Encode);
                if (attr == null)
                    throw new ServiceError("没有选择需要修改的资源");
                long resourceID = ToID(attr.nResourceID, "没有选择需要修改的资源");
                Db.InTransaction(s =>
                {
                    ResourceRow r = s.First<ResourceRow>("SELECT ResourceID, NodeID FROM resource WHERE ResourceID=@ID", new { ID = resourceID });
                    if (r == null)
                        throw new ServiceError("资源不存在");
                    foreach (ResourceAtt_BianJi a in attr.AttributeList ?? new List<ResourceAtt_BianJi>())
                    {
                        long attributeID;
                        if (long.TryParse(a.AttributeID, out attributeID))
                        {
                            s.Execute("UPDATE resourceattribute SET AttributeValue=@Value WHERE AttributeID=@AttributeID AND ResourceID=@ID",
                                new { Value = a.AttributeValue ?? "", AttributeID = attributeID, ID = resourceID });
                        }
                        else if (!string.IsNullOrEmpty(a.AttributeName))
                        {
                            s.Execute("UPDATE resourceattribute SET AttributeValue=@Value WHERE AttributeName=@Name AND ResourceID=@ID",
                                new { Value = a.AttributeValue ?? "", Name = a.AttributeName, ID = resourceID });
                        }
                    }
                    string name = s.ScalarString("SELECT AttributeValue FROM resourceattribute WHERE ResourceID=@ID ORDER BY OrderNum, AttributeID LIMIT 1", new { ID = resourceID });
                    name = (name ?? "").Trim();
                    if (name.Length == 0)
                        throw new ServiceError("请输入资源名称");
                    if (s.ScalarLong("SELECT count(*) FROM resource WHERE NodeID=@NodeID AND ResourceName=@Name AND ResourceID<>@ID", new { r.NodeID, Name = name, ID = resourceID }) > 0)
                        throw new ServiceError("该目录下已有名称为" + name + "的资源");
                    s.Execute("UPDATE resource SET ResourceName=@Name WHERE ResourceID=@ID", new { Name = name, ID = resourceID });
                });
                return ResourceListAnswer(req, strattributes_ChaXun_Encode, maxQueryNum_Encode, pageIndex_Encode);
            });
        }

        /// <summary>
        /// 删除资源（连同属性），返回按查询条件的资源列表
        /// </summary>
        public string ShanChu_Resource(string strSign, string strUserLogin, string strPassword, string strClientVer, string strMac, string strattributes_Encode, string strattributes_ChaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            return Signed(strSign, strUserLogin, strPassword, strClientVer, strMac, req =>
            {
                RequireResourceManager(req, "F0303");
                ResourceAttributes_ShanChu attr = req.Json<ResourceAttributes_ShanChu>(strattributes_Encode);
                if (attr == null || attr.DeleteList == null || attr.DeleteList.Count == 0)
                    throw new ServiceError("您没有选择任何记录，请选择后重试");
                List<long> ids = attr.DeleteList.Select(d => ToID(d, "资源编号不正确")).ToList();
                Db.InTransaction(s =>
                {
                    foreach (long id in ids)
                    {
                        s.Execute("DELETE FROM resourceattribute WHERE ResourceID=@ID", new { ID = id });
                        s.Execute("DELETE FROM resource WHERE ResourceID=@ID", new { ID = id });
                    }
                });
                return ResourceListAnswer(req, strattributes_ChaXun_Encode, maxQueryNum_Encode, pageIndex_Encode);
            });
        }

        /// <summary>
        /// 增删改后的回答：按查询条件的资源列表；没有资源库条件时为空列表
        /// </summary>
        private static string ResourceListAnswer(Request req, string chaXun_Encode, string maxQueryNum_Encode, string pageIndex_Encode)
        {
            ResourceAttributes_ChaXun query = req.Json<ResourceAttributes_ChaXun>(chaXun_Encode);
            if (query == null || string.IsNullOrEmpty(query.nResourceBaseID))
                return Json(new List<ResourceAttributes_BianJi>());
            return Json(QueryResources(query, req.Int(maxQueryNum_Encode, 100), req.Int(pageIndex_Encode, 1)));
        }

        #endregion
    }
}
