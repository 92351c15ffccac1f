/*
 * Runs a web setup wizard for a MySQL-backed site. Index, CheckEnvior and both SetDB actions first
 * call ReLoadConf and return a plain text message instead of their view whenever
 * BaseConfig._BaseInfo is already set. The POST form of SetDB fills BaseConfig._BaseInfo from the
 * submitted InstallModel, connects to the database or creates it, runs the table script with the
 * table prefix substituted, inserts the first admin row, then saves the configuration and
 * redirects to InstallComplete. Each failure returns the form with ViewData["ErrorMsg"] set, which
 * ScriptClient turns into an alert.
 */
using System;
using System.Globalization;
using System.Web.Mvc;
using MySql.Data.MySqlClient;
using Common;
using SolviNo.Models;

namespace SolviNo.Controllers
{
    public class InstallController : Controller
    {
        /// <summary>
        /// 版权说明
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            // The guard depends on ReLoadConf running first; a non-null _BaseInfo afterwards means
            // setup already ran.
            BaseConfig.ReLoadConf();
            if (BaseConfig._BaseInfo != null)
                return Content("已经安装过趣能微信,如果需要重新安装,请删除网站根目录的QNWX.config后重新运行安装程序");
            return View();
        }

        /// <summary>
        /// Runs SELECT VERSION() on the given connection. A non-null result is copied into
        /// str_MySqlVersion and gives true. A null result or any thrown error gives false and
        /// leaves the placeholder text in the ref parameter.
        /// </summary>
        public static bool GetMySqlPath(string _ConnectionString, ref string str_MySqlVersion)
        {
            str_MySqlVersion = "未安装Mysql";
            string mysqlcmd = "select VERSION()";
            try
            {
                object mysqlVerObj = MySqlHelper.ExecuteScalar(_ConnectionString, mysqlcmd);
                if (mysqlVerObj != null)
                {
                    str_MySqlVersion = mysqlVerObj.ToString();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// 环境检测
        /// </summary>
        /// <returns></returns>
        public ActionResult CheckEnvior()
        {
            BaseConfig.ReLoadConf();
            if (BaseConfig._BaseInfo != null) return Content("已经安装过趣能微信,如果需要重新安装,请删除网站根目录的QNWX.config后重新运行安装程序");
            return View();
        }

        /// <summary>
        /// 设置数据库
        /// </summary>
        /// <returns></returns>
        public ActionResult SetDB()
        {
            BaseConfig.ReLoadConf();
            if (BaseConfig._BaseInfo != null) return Content("已经安装过趣能微信,如果需要重新安装,请删除网站根目录的QNWX.config后重新运行安装程序");
            // These defaults prefill the form. The password fields start blank, so the user must
            // fill them before the Required checks in InstallModel pass on post.
            InstallModel m = new InstallModel();
            m.hostAdminName = "weiqnadmin";
            m.hostAdminPwd = "";
            m.hostAdminPwd2 = "";
            m.hostDbName = "weiqndb";
            m.hostName = "localhost";
            m.hostPrex = "qn_";
            m.hostPwd = "";
            m.hostUser = "root";
            return View(m);
        }

        /// <summary>
        /// 安装完成
        /// </summary>
        public ActionResult InstallComplete()
        {
            return View();
        }

        [HttpPost]
        public ActionResult SetDB(InstallModel m)
        {
            BaseConfig.ReLoadConf();
            if (BaseConfig._BaseInfo != null) return Content("已经安装过趣能微信,如果需要重新安装,请删除网站根目录的QNWX.config后重新运行安装程序");
            // Validity comes from the InstallModel attributes: every field is Required, and the
            // admin name and both passwords must be 6 to 16 characters.
            if (ModelState.IsValid)
            {
                // _BaseInfo is set in memory before any database step succeeds. The configuration
                // is saved only through SaveConf at the end of the success path.
                BaseConfig._BaseInfo = new BaseInfo();
                BaseConfig._BaseInfo._DBName = m.hostDbName;
                BaseConfig._BaseInfo._Exp1 = "0A3168190C5A5C793B249F3CB302940F";
                BaseConfig._BaseInfo._Host = m.hostName;
                BaseConfig._BaseInfo._PassWord = m.hostPwd;
                BaseConfig._BaseInfo._Priex = m.hostPrex;
                BaseConfig._BaseInfo._SqlType = "MySql";
                BaseConfig._BaseInfo._UserName = m.hostUser;
                // The port is fixed at 3306. For example, host localhost, database weiqndb and
                // user root give "Server=localhost;Port=3306;Database=weiqndb;Uid=root;Pwd=...".
                BaseConfig._BaseInfo._ConnectionString = string.Format("Server={0};Port=3306;Database={1};Uid={2};Pwd={3};CharSet=utf8;Allow Zero Datetime=True"
                    , BaseConfig._BaseInfo._Host, BaseConfig._BaseInfo._DBName, BaseConfig._BaseInfo._UserName, BaseConfig._BaseInfo._PassWord);

                int affrow = 0;
                bool hasDb = false;
                try
                {
                    // The connection names the target database, so opening it tests the
                    // credentials and that the database exists. On success affrow is set to 1,
                    // which skips database creation and goes straight to the table script.
                    using (MySqlConnection mcnn = new MySqlConnection(BaseConfig._BaseInfo._ConnectionString))
                    {
                        mcnn.Open();
                        hasDb = true;
                        affrow = 1;
                        mcnn.Close();
                    }
                }
                catch
                {
                    // Any open failure, including wrong credentials, leads to the create step.
                    // With wrong credentials that step also fails, affrow stays 0, and the
                    // "数据库创建失败" message is shown.
                    hasDb = false;
                }
                if (!hasDb)
                {
                    // Connects to the server's built-in mysql schema, because the target database
                    // may not exist yet.
                    string mysql = string.Format("Server={0};Port=3306;Database={1};Uid={2};Pwd={3};CharSet=utf8;Allow Zero Datetime=True"
                    , BaseConfig._BaseInfo._Host, "mysql", BaseConfig._BaseInfo._UserName, BaseConfig._BaseInfo._PassWord);
                    // Doubling backticks keeps the name inside the quoted identifier, so a`b
                    // becomes a``b. A null name becomes empty.
                    string dbName = (BaseConfig._BaseInfo._DBName ?? "").Replace("`", "``");
                    try
                    {
                        // A successful CREATE DATABASE reports one affected row, so affrow > 0
                        // marks success. Any exception resets it to 0.
                        affrow = MySqlHelper.ExecuteNonQuery(mysql, string.Concat("create database `", dbName, "` default charset utf8;"));
                    }
                    catch
                    {
                        affrow = 0;
                    }
                }

                if (affrow > 0)
                {
                    // ReadFile returns an empty string for a missing or unreadable file, and the
                    // IsNullOrEmpty check below catches that.
                    string Scripts = FileHelper.ReadFile(Server.MapPath("~/Content/Install/Scripts/evtefen.sql"));

                    if (string.IsNullOrEmpty(Scripts))
                    {
                        ViewData["ErrorMsg"] = "数据表脚本丢失.";
                        return View(m);
                    }

                    // Every {QN_PREIX} placeholder becomes the chosen prefix; with qn_,
                    // {QN_PREIX}admin_manager becomes qn_admin_manager.
                    Scripts = Scripts.Replace("{QN_PREIX}", BaseConfig._BaseInfo._Priex);
                    // There is no try block here, so an error in the script propagates out of the
                    // action rather than setting ErrorMsg. The next step needs a positive
                    // affected-row count.
                    affrow = MySqlHelper.ExecuteNonQuery(BaseConfig._BaseInfo._ConnectionString, Scripts);
                    if (affrow > 0)
                    {
                        // Builds the admin row with id 1. The name is bound through @AdminName,
                        // the password is stored as the hex MD5 of hostAdminPwd, and both
                        // timestamp columns get the current time in invariant format.
                        string script = "INSERT INTO `{QN_PREIX}admin_manager` VALUES ('1',@AdminName, '" + InstallHelper.StringToMd5(m.hostAdminPwd) + "', '管理员', ' ', 'SUPERMANAGER', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "', '127.0.0.1', '127.0.0.1', 0, 0)";
                        script = script.Replace("{QN_PREIX}", BaseConfig._BaseInfo._Priex);
                        MySqlHelper.ExecuteNonQuery(BaseConfig._BaseInfo._ConnectionString, script, new MySqlParameter("@AdminName", m.hostAdminName));
                        // The configuration is saved only after the tables and the admin row are
                        // written.
                        BaseConfig.SaveConf();
                        return RedirectToAction("InstallComplete");
                    }
                    else
                    {
                        ViewData["ErrorMsg"] = "数据表创建失败.";
                        return View(m);
                    }
                }
                else
                {
                    ViewData["ErrorMsg"] = "数据库创建失败.";
                    return View(m);
                }
            }
            else
            {
                ViewData["ErrorMsg"] = "数据填写有误.";
                return View(m);
            }
        }
    }
}
