/*
 * Carries one uploaded attachment and the record it belongs to as plain auto-properties with no
 * logic: storage name, extension, paths, size, thumbnail bytes, a file name list, a hash and a
 * list of records that share a login.
 */
using System.Collections.Generic;

namespace AlneDor.Attributes
{
    public class AttributevalueAdd
    {
        public string strFileName { get; set; }//文件在服务器上的保存名

        public string strFileExtension { get; set; }//后缀名

        /// <summary>
        /// 文件在服务器上的绝对路径
        /// </summary>
        public string strFileServerPath { get; set; }

        /// <summary>
        /// 登录用户名
        /// </summary>
        public string UserLogin { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        public string ProjectID { get; set; }

        public string path { get; set; }

        /// <summary>
        /// This is a plain int, so it reads 0 until set and cannot hold a length above int.MaxValue
        /// bytes.
        /// </summary>
        public int FileLength { get; set; }

        public string studentname { get; set; }

        public string Term { get; set; }

        public byte[] ThumbnailContent { get; set; }

        /// <summary>
        /// This list is not created here, so it stays null until a caller assigns one.
        /// </summary>
        public List<string> FileNameList { get; set; }

        public string UpLoadTime { get; set; }
        /// <summary>
        /// 存放登录名相同的记录
        /// </summary>
        public List<StudentAddState_ChaXun> AddSameUserList { get; set; }
        /// <summary>
        /// 附件的哈希值
        /// </summary>
        public string HashValue { get; set; }
        /// <summary>
        /// 是否不能被删除 如果为N删除附件的时候找到这个成长记录就是要删除的
        /// </summary>
        public string IFNotDelete { get; set; }

    }
}
