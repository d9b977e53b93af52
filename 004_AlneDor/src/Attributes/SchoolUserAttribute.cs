/*
 * Serializable holder for a saved file's storage name, extension and server path; all are strings,
 * null until set.
 */
using System;

namespace AlneDor.Attributes
{
    [Serializable()]
    public class SchoolUserAttribute
    {
        public string strFileName { get; set; }//文件在服务器上的保存名

        public string strFileExtension { get; set; }//后缀名

        /// <summary>
        /// 文件在服务器上的绝对路径
        /// </summary>
        public string strFileServerPath { get; set; }
    }
}
