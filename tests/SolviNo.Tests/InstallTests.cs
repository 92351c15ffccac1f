/*
 * Posts the wizard's SetDB form to the running site over HTTP, then checks the result in MariaDB
 * and in the site's config file. Post fills every field with fixed values and changes only the
 * database, the admin name and the root password. Every test ends in CleanUp, which deletes the
 * config file and drops the database, so later tests start from a site that is not installed. The
 * "site" collection keeps xUnit from running these tests alongside SiteTests, which expect no
 * config file.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using MySql.Data.MySqlClient;
using Xunit;

namespace SolviNo.Tests
{
    // Posts the database form of the site that ./run.sh test starts, against its MariaDB.
    [Collection("site")]
    public class InstallTests
    {
        /// <summary>
        /// Start of every page the site serves once it counts as installed (see the loop below).
        /// </summary>
        const string Installed = "已经安装过趣能微信";

        /// <summary>
        /// The default pwd is the root password in DatabaseTests.Root; any other value makes
        /// database creation fail.
        /// </summary>
        static HttpResponseMessage Post(string db, string adminName, string pwd = "solvino")
        {
            var form = new FormUrlEncodedContent(new Dictionary<string, string> {
                { "hostName", "localhost" }, { "hostUser", "root" }, { "hostPwd", pwd }, { "hostPrex", "t_" },
                { "hostDbName", db }, { "hostAdminName", adminName }, { "hostAdminPwd", "123456" }, { "hostAdminPwd2", "123456" } });
            // The shared client does not follow redirects, so callers see the 302 and its
            // Location.
            return SiteTests.Http.PostAsync(SiteTests.Site + "/Install/SetDB", form).Result;
        }

        static void CleanUp(string db)
        {
            // File.Delete does not throw when the file is absent, so cleanup also works after a
            // failed install.
            File.Delete(SiteTests.Config);
            MySqlHelper.ExecuteNonQuery(DatabaseTests.Root, "drop database if exists " + db);
        }

        [Fact]
        public void InstallCreatesTheDatabaseTheAdministratorAndTheConfig()
        {
            string db = DatabaseTests.Root + "Database=solvino_install;";
            try
            {
                HttpResponseMessage answer = Post("solvino_install", "weiqnadmin");
                Assert.Equal(HttpStatusCode.Redirect, answer.StatusCode);
                Assert.EndsWith("/Install/InstallComplete", answer.Headers.Location.ToString());
                // The table name carries the posted prefix t_, and the stored password must equal
                // this fixed hash.
                Assert.Equal("E1DB6F0379E148A24BE84916D1457BD0", MySqlHelper.ExecuteScalar(db, "select PassWord from t_admin_manager where UserName = 'weiqnadmin'"));
                Assert.True(File.Exists(SiteTests.Config));

                // After install, every wizard page and a repeated post answer with the installed
                // message.
                foreach (string path in new[] { "/", "/Install/CheckEnvior", "/Install/SetDB" })
                    Assert.StartsWith(Installed, SiteTests.Get(path));
                Assert.StartsWith(Installed, Post("solvino_install", "weiqnadmin").Content.ReadAsStringAsync().Result);

                // With the config gone, the same post installs again, so the installed check rests
                // on the config file and not on the database.
                File.Delete(SiteTests.Config);
                Assert.Equal(HttpStatusCode.Redirect, Post("solvino_install", "weiqnadmin").StatusCode);
            }
            finally
            {
                CleanUp("solvino_install");
            }
        }

        [Fact]
        public void BadInputGivesTheFormAgain()
        {
            try
            {
                string page = Post("solvino_bad", "abc").Content.ReadAsStringAsync().Result;
                Assert.Contains("alert(\"数据填写有误.\")", page);
                Assert.Contains("name=\"hostAdminName\"", page);
                // "show databases like" returns no rows for a database that does not exist, so
                // ExecuteScalar gives null.
                Assert.Null(MySqlHelper.ExecuteScalar(DatabaseTests.Root, "show databases like 'solvino_bad'"));
                Assert.Contains("alert(\"数据库创建失败.\")", Post("solvino_bad", "weiqnadmin", "wrong").Content.ReadAsStringAsync().Result);
                // A failed install must not leave a config file behind.
                Assert.False(File.Exists(SiteTests.Config));
            }
            finally
            {
                CleanUp("solvino_bad");
            }
        }
    }
}
