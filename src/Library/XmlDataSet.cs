/*
 * Reads and writes one XML file through a DataSet: each operation reloads the whole file, edits it
 * in memory and rewrites it with its inline schema, so nothing is cached between calls. Row edits
 * touch table 0, and the counter lives in table 1's first cell. The two row methods return "true"
 * or the exception message instead of throwing.
 */
using System;
using System.Data;
using System.IO;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// 以 DataSet 读写的 XML 文件（商品列表、预埋单）。预埋单文件带内联架构：
    /// 表 0 为预埋单，表 1 第 0 行第 0 列为最后使用的编号。
    /// </summary>
    public class XmlDataSet
    {
        private string xmlPath;

        public XmlDataSet(string xmlPath)
        {
            this.xmlPath = xmlPath;
        }

        public DataSet GetDataSetByXml()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(xmlPath);
            return ds;
        }

        /// <summary>
        /// 目标文件不存在时由模板复制
        /// </summary>
        public bool WriteNewXml(string srcPath, string destPath)
        {
            try
            {
                // An existing destination is kept and still reports true; only a failed copy is
                // logged and returns false.
                if (!File.Exists(destPath))
                {
                    File.Copy(srcPath, destPath);
                }
                return true;
            }
            catch (Exception err)
            {
                WriteLog.WriteMsg("复制XML文件错误：" + err.Message);
                return false;
            }
        }

        public void UpdateXmlCounter(int counter)
        {
            DataSet ds = GetDataSetByXml();
            // Needs table 1 to have at least one row; the counter is stored as text, so 42 is
            // written as "42".
            ds.Tables[1].Rows[0][0] = counter.ToString();
            ds.WriteXml(xmlPath, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// 追加一行，成功返回 "true"，否则返回错误信息
        /// </summary>
        public string WriteXmlByDataSet(string[] columns, string[] columnValues)
        {
            try
            {
                DataSet ds = GetDataSetByXml();
                DataRow dr = ds.Tables[0].NewRow();
                for (int i = 0; i < columns.Length; i++)
                {
                    // Names and values pair by index, so columnValues needs at least as many
                    // entries as columns; an unknown column name throws and its message is
                    // returned.
                    dr[columns[i]] = columnValues[i];
                }
                ds.Tables[0].Rows.Add(dr);
                ds.WriteXml(xmlPath, XmlWriteMode.WriteSchema);
                return "true";
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }

        /// <summary>
        /// 删除列值在 values 中的行，成功返回 "true"，否则返回错误信息
        /// </summary>
        public string DeleteXmlRows(string columnName, string[] values)
        {
            try
            {
                DataSet ds = GetDataSetByXml();
                // Select() returns an array, so rows can be marked deleted while the loop runs.
                foreach (DataRow dr in ds.Tables[0].Select())
                {
                    if (Array.IndexOf(values, dr[columnName].ToString()) >= 0)
                    {
                        dr.Delete();
                    }
                }
                ds.WriteXml(xmlPath, XmlWriteMode.WriteSchema);
                return "true";
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }
    }
}
