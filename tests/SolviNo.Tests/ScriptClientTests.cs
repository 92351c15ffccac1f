/*
 * Checks the script that ScriptClient.ClientMsg builds from ViewData. "ErrorMsg" becomes an alert
 * and "ExecSrcipt" runs after 3000 ms through setTimeout, both inside a jQuery ready handler. With
 * neither key present the result is an empty string, with no script tag.
 */
using System.Web.Mvc;
using SolviNo.Models;
using Xunit;

namespace SolviNo.Tests
{
    public class ScriptClientTests
    {
        [Fact]
        public void ClientMsgAlertsAndRunsWhatViewDataHolds()
        {
            // With both keys present, the alert comes before the delayed call.
            var both = new ViewDataDictionary { { "ErrorMsg", "错误" }, { "ExecSrcipt", "go();" } };
            Assert.Equal("<script type=\"text/javascript\">$(function () {alert(\"错误\");setTimeout(function () { go(); }, 3000)});</script>",
                ScriptClient.ClientMsg(both));

            var error = new ViewDataDictionary { { "ErrorMsg", "错误" } };
            Assert.Equal("<script type=\"text/javascript\">$(function () {alert(\"错误\");});</script>", ScriptClient.ClientMsg(error));

            var exec = new ViewDataDictionary { { "ExecSrcipt", "go();" } };
            Assert.Equal("<script type=\"text/javascript\">$(function () {setTimeout(function () { go(); }, 3000)});</script>",
                ScriptClient.ClientMsg(exec));

            Assert.Equal("", ScriptClient.ClientMsg(new ViewDataDictionary()));
        }
    }
}
