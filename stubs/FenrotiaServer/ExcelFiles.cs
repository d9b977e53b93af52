// 替代品（stub）：产品的服务器不在本仓库中，这里是按客户端调用写成的可运行的替代服务。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace FenrotiaServer
{
    /// <summary>
    /// Excel 文件（NPOI）：导入模板的生成、导入文件的读取、导出文件的写入。
    /// 表格的第一行是列名，其后每行一条数据；按列名取值，列的先后不限。文件名以 ".xls" 结尾时为 Excel 97-2003 格式，否则为 .xlsx。
    /// </summary>
    public static class ExcelFiles
    {
        /// <summary>
        /// 客户端下载的导入模板（文件名与客户端请求的一致）及其列名
        /// </summary>
        public static readonly Dictionary<string, string[]> Templates = new Dictionary<string, string[]>
        {
            { "机构信息导入模板.xlsx", new[] { "机构名称", "机构类型", "上级机构" } },
            { "课程信息导入模板.xlsx", new[] { "课程名称" } },
            { "学生用户信息导入模板.xlsx", new[] { "登录名", "密码", "姓名", "性别", "邮箱", "学籍号", "年级", "班级" } },
            { "教师用户信息导入模板.xlsx", new[] { "登录名", "密码", "姓名", "性别", "邮箱", "电话" } },
            { "家长用户信息导入模板.xlsx", new[] { "登录名", "密码", "姓名", "性别", "邮箱", "孩子学籍号" } },
            { "学校管理员用户信息导入模板.xlsx", new[] { "登录名", "密码", "姓名", "性别", "邮箱", "所属学校" } }
        };

        /// <summary>
        /// 生成导入模板：只有列名一行，各列为文本格式（学籍号等数字按原样保存）
        /// </summary>
        public static void WriteTemplate(string name, string path)
        {
            string[] headers;
            if (!Templates.TryGetValue(name, out headers))
                throw new FenrotiaService.ServiceError("文件不存在：" + name);
            Write(path, headers, new List<string[]>());
        }

        /// <summary>
        /// 写一个表格文件：第一行列名（加粗），其后每行一条数据；全部按文本写入
        /// </summary>
        public static void Write(string path, string[] headers, IEnumerable<string[]> rows)
        {
            IWorkbook workbook = path.EndsWith(".xls", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");

            ICellStyle textStyle = workbook.CreateCellStyle();
            textStyle.DataFormat = workbook.CreateDataFormat().GetFormat("@");
            ICellStyle headerStyle = workbook.CreateCellStyle();
            headerStyle.CloneStyleFrom(textStyle);
            IFont bold = workbook.CreateFont();
            bold.IsBold = true;
            headerStyle.SetFont(bold);

            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < headers.Length; i++)
            {
                ICell cell = header.CreateCell(i);
                cell.SetCellValue(headers[i]);
                cell.CellStyle = headerStyle;
                sheet.SetDefaultColumnStyle(i, textStyle);
                sheet.SetColumnWidth(i, 20 * 256);
            }

            int r = 1;
            foreach (string[] values in rows)
            {
                IRow row = sheet.CreateRow(r++);
                for (int i = 0; i < values.Length && i < headers.Length; i++)
                {
                    ICell cell = row.CreateCell(i);
                    cell.CellStyle = textStyle;
                    cell.SetCellValue(values[i] ?? "");
                }
            }

            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string temp = path + ".tmp";
            using (FileStream fs = new FileStream(temp, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
            if (File.Exists(path))
                File.Delete(path);
            File.Move(temp, path);
        }

        /// <summary>
        /// 读第一个工作表：每个非空的数据行为一个“列名 → 文本”的字典（另有 "#行号" 为该行在表格中的行号，从 1 开始）。
        /// 缺少 required 中的列时报错。格式不是 Excel 时报错。
        /// </summary>
        public static List<Dictionary<string, string>> Read(string path, params string[] required)
        {
            IWorkbook workbook;
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    workbook = WorkbookFactory.Create(fs);
                }
            }
            catch (Exception)
            {
                throw new FenrotiaService.ServiceError("导入文件不是有效的Excel文件，请使用下载的模板");
            }

            ISheet sheet = workbook.NumberOfSheets > 0 ? workbook.GetSheetAt(0) : null;
            IRow header = sheet == null ? null : sheet.GetRow(sheet.FirstRowNum);
            if (header == null)
                throw new FenrotiaService.ServiceError("导入文件中没有数据");

            DataFormatter formatter = new DataFormatter();
            Dictionary<int, string> columns = new Dictionary<int, string>();
            for (int c = header.FirstCellNum; c >= 0 && c < header.LastCellNum; c++)
            {
                string name = CellText(formatter, header.GetCell(c));
                if (name.Length > 0 && !columns.ContainsValue(name))
                    columns[c] = name;
            }
            string[] missing = required.Where(h => !columns.ContainsValue(h)).ToArray();
            if (missing.Length > 0)
                throw new FenrotiaService.ServiceError("导入文件的格式不正确，缺少列：" + string.Join("、", missing) + "，请使用下载的模板");

            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            for (int r = header.RowNum + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null)
                    continue;
                Dictionary<string, string> values = new Dictionary<string, string>();
                bool empty = true;
                foreach (KeyValuePair<int, string> column in columns)
                {
                    string text = CellText(formatter, row.GetCell(column.Key));
                    values[column.Value] = text;
                    if (text.Length > 0)
                        empty = false;
                }
                if (empty)
                    continue;
                values["#行号"] = (r + 1).ToString();
                rows.Add(values);
            }
            return rows;
        }

        private static string CellText(DataFormatter formatter, ICell cell)
        {
            if (cell == null)
                return "";
            return (formatter.FormatCellValue(cell) ?? "").Trim();
        }
    }
}
