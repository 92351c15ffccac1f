/*
 * Offers setup helpers. InstallTable puts the table prefix into a SQL script and runs it, and
 * StringToMd5 produces the hex digest that InstallController stores as the admin password.
 */
using System;
using System.Text;
using System.Data;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;

namespace SolviNo.Models
{
    public class InstallHelper
    {
        /// <summary>
        /// 创建数据表
        /// </summary>
        /// <param name="_Connstring"></param>
        /// <param name="_Priex"></param>
        /// <param name="_tbScript"></param>
        /// <returns></returns>
        public static bool InstallTable(string _Connstring, string _Priex, string _tbScript)
        {
            try
            {
                _tbScript = _tbScript.Replace("{QN_PREIX}", _Priex);
                // Returns true only when the script reports a positive affected-row count. Any
                // exception, including a null script, gives false.
                return MySqlHelper.ExecuteNonQuery(_Connstring, _tbScript) > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string StringToMd5(string targetString)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            // On .NET Framework, Encoding.Default is the machine's ANSI code page, so the bytes
            // hashed for non-ASCII text depend on the system locale.
            Byte[] hash = md5.ComputeHash(Encoding.Default.GetBytes(targetString));
            // BitConverter produces dash-separated uppercase byte pairs. Removing the dashes
            // leaves 32 uppercase hex characters.
            return BitConverter.ToString(hash).Replace("-", "");
        }
    }
}
