using System;
using System.IO;
using System.Net.Http;
using Xunit;

namespace SolviNo.Tests
{
    // The wizard's pages, served by ./run.sh test as ./run.sh start serves them.
    [Collection("site")]
    public class SiteTests
    {
        public const string Site = "http://127.0.0.1:8080";
        /// <summary>
        /// Redirects are not followed, so tests can assert on the 302 status and its Location
        /// header.
        /// </summary>
        public static readonly HttpClient Http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        /// <summary>
        /// The config path is where the site reads and writes QNWX.config: its root folder,
        /// src/Install.
        /// </summary>
        public static readonly string Config = Path.Combine(SiteRoot(), "QNWX.config");

        static string SiteRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "src", "Install"))) dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "src", "Install");
        }

        public static string Get(string path)
        {
            // GetStringAsync throws on any status outside 2xx, so a redirect or error page fails
            // the test.
            return Http.GetStringAsync(Site + path).Result;
        }

        [Fact]
        public void LicencePage()
        {
            Assert.Contains("我已阅读并同意注册协议", Get("/"));
            Assert.Contains("class=\"AgreeProc\"", Get("/Install/Index"));
            Assert.Contains("jQuery v1.12.4", Get("/Scripts/jquery-1.4.4.min.js"));
        }

        [Fact]
        public void EnvironmentCheck()
        {
            string page = Get("/Install/CheckEnvior");
            // The environment page must report the site folder as writable and readable, and must
            // show the runtime version the tests run on.
            Assert.Contains("可以写入 可以读取", page);
            Assert.Contains(Environment.Version.ToString(), page);
        }

        [Fact]
        public void DatabaseFormHasTheDefaults()
        {
            string page = Get("/Install/SetDB");
            // Each entry is the tail of an input tag after name=", so the attributes must appear
            // in the order name, type, value.
            foreach (string field in new[] { "hostName\" type=\"text\" value=\"localhost\"", "hostUser\" type=\"text\" value=\"root\"",
                "hostPrex\" type=\"text\" value=\"qn_\"", "hostDbName\" type=\"text\" value=\"weiqndb\"", "hostAdminName\" type=\"text\" value=\"weiqnadmin\"" })
                Assert.Contains("name=\"" + field, page);
        }

        [Fact]
        public void CompletionPage()
        {
            Assert.Contains("恭喜安装完成!", Get("/Install/InstallComplete"));
        }
    }
}
