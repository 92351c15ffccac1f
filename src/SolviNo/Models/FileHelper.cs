/*
 * Reads a whole file as UTF-8 text. It returns an empty string instead of throwing when the file
 * is missing or cannot be read.
 */
using System;
using System.Text;
using System.IO;

namespace SolviNo.Models
{
    public class FileHelper
    {
        #region 文件读写
        /// <summary>
        ///  读文件
        /// </summary>
        /// <param name="FileName">文件路径</param>
        /// <returns></returns>
        public static string ReadFile(string FileName)
        {
            FileStream fs = null;
            StreamReader sr = null;
            try
            {
                if (!File.Exists(FileName)) return "";
                fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs, Encoding.UTF8);
                return sr.ReadToEnd();
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                // The finally block closes the reader and then the stream on every path, including
                // the early return and the catch.
                if (sr != null) sr.Close();
                if (fs != null) fs.Close();
            }
        }
        #endregion
    }
}
