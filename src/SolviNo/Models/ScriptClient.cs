/*
 * Turns the ViewData keys ErrorMsg and ExecSrcipt into an inline script block for a view. ErrorMsg
 * becomes a browser alert, ExecSrcipt runs after a 3000 ms timer, and both keys together give the
 * alert and then the delayed script. Each snippet waits for jQuery's document-ready callback.
 */
using System.Web.Mvc;

namespace SolviNo.Models
{
    public class ScriptClient
    {
        public static string ClientMsg(ViewDataDictionary ViewData)
        {
            // Both keys take precedence, then ErrorMsg alone, then ExecSrcipt alone. With neither
            // key the result is an empty string.
            if (ViewData.ContainsKey("ErrorMsg") && ViewData.ContainsKey("ExecSrcipt"))
            {
                // ErrorMsg is passed as an object, so a null value yields an empty string rather
                // than an exception.
                return ScriptClient.ClientMsg(ViewData["ErrorMsg"], ViewData["ExecSrcipt"].ToString());
            }
            else if (ViewData.ContainsKey("ErrorMsg"))
            {
                return ScriptClient.ClientMsg(ViewData["ErrorMsg"]);
            }
            else if (ViewData.ContainsKey("ExecSrcipt"))
            {
                // The true argument only selects the private overload; its body never reads flag.
                return ScriptClient.ClientMsg(ViewData["ExecSrcipt"].ToString(), true);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 注册js方法 
        /// </summary>
        /// <param name="script"></param>
        /// <param name="flag"></param>
        private static string ClientMsg(string script, bool flag)
        {
            // The script text is placed as-is inside the timer callback.
            return "<script type=\"text/javascript\">" +
                "$(function () {" +
                "setTimeout(function () { " + script + " }, 3000)});" +
                "</script>";
        }

        /// <summary>
        /// 只弹出消息框,没有跳转页面
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ClientMsg(object obj)
        {
            if (obj != null)
            {
                return "<script type=\"text/javascript\">"+
                "$(function () {"+
                "alert(\"" + obj.ToString() + "\");" +
                "});"+
                "</script>";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 弹出消息并跳转页面
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="script"></param>
        /// <returns></returns>
        public static string ClientMsg(object obj, string script)
        {
            if (obj != null)
            {
                // alert blocks the page, so the 3000 ms timer starts only after the user dismisses
                // the message.
                return "<script type=\"text/javascript\">" +
                "$(function () {" +
                "alert(\"" + obj.ToString() + "\");" +
                "setTimeout(function () { " + script + " }, 3000)" +
                "});" +
                "</script>";
            }
            else
            {
                return "";
            }
        }


    }
}
