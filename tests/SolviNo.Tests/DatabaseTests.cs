/*
 * Runs two xUnit checks straight against the local MariaDB, with no site involved. The first shows
 * that InstallController.GetMySqlPath returns the server version through its ref argument, and a
 * fixed message when the login fails. The second shows that InstallHelper.InstallTable puts the
 * prefix in place of {QN_PREIX} in every statement of a script, and creates and drops its own
 * scratch database in finally.
 */
using MySql.Data.MySqlClient;
using SolviNo.Controllers;
using SolviNo.Models;
using Xunit;

namespace SolviNo.Tests
{
    public class DatabaseTests
    {
        // MariaDB's root, as run.sh sets it up and the README names it.
        public const string Root = "Server=localhost;Port=3306;Uid=root;Pwd=solvino;CharSet=utf8;";

        [Fact]
        public void GetMySqlPathReadsTheServerVersion()
        {
            string version = null;
            Assert.True(InstallController.GetMySqlPath(Root, ref version));
            Assert.Contains("MariaDB", version);

            // "solvino" occurs in Root only as the password, so this is the same server with a
            // wrong password.
            Assert.False(InstallController.GetMySqlPath(Root.Replace("solvino", "wrong"), ref version));
            Assert.Equal("未安装Mysql", version);
        }

        [Fact]
        public void InstallTableRunsTheScriptWithThePrefix()
        {
            // Root ends with ';', so the database name can simply be appended.
            string db = Root + "Database=solvino_tabletest;";
            MySqlHelper.ExecuteNonQuery(Root, "create database if not exists solvino_tabletest");
            try
            {
                string script = "create table `{QN_PREIX}demo` (id int); insert into `{QN_PREIX}demo` values (1);";
                Assert.True(InstallHelper.InstallTable(db, "t_", script));
                // count(*) comes back from MySQL as a 64-bit integer, hence 1L rather than 1.
                Assert.Equal(1L, MySqlHelper.ExecuteScalar(db, "select count(*) from t_demo"));
                // Here the replace changes both the password and the database name, so the
                // connection itself fails.
                Assert.False(InstallHelper.InstallTable(db.Replace("solvino", "wrong"), "u_", script));
            }
            finally
            {
                MySqlHelper.ExecuteNonQuery(Root, "drop database solvino_tabletest");
            }
        }
    }
}
