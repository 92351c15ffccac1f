#pragma warning disable 1591

namespace SolviNo.Views.Install
{
    #line 21 "..\..\Views\Install\CheckEnvior.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 17 "..\..\Views\Install\CheckEnvior.cshtml"
    using System.IO;
    
    #line default
    #line hidden
    using System.Text;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 18 "..\..\Views\Install\CheckEnvior.cshtml"
    using System.Text;
    
    #line default
    #line hidden
    
    #line 13 "..\..\Views\Install\CheckEnvior.cshtml"
    using PluginInfrastructure;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Views\Install\CheckEnvior.cshtml"
    using EvteFen.BDB;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Views\Install\CheckEnvior.cshtml"
    using EvteFen.BLL;
    
    #line default
    #line hidden
    
    #line 11 "..\..\Views\Install\CheckEnvior.cshtml"
    using EvteFen.Common;
    
    #line default
    #line hidden
    
    #line 10 "..\..\Views\Install\CheckEnvior.cshtml"
    using EvteFen.Model;
    
    #line default
    #line hidden
    
    #line 16 "..\..\Views\Install\CheckEnvior.cshtml"
    using EvteFen.Model.CenterModels;
    
    #line default
    #line hidden
    
    #line 15 "..\..\Views\Install\CheckEnvior.cshtml"
    using EvteFen.Model.WeiQnwebsite;
    
    #line default
    #line hidden
    
    #line 20 "..\..\Views\Install\CheckEnvior.cshtml"
    using EvteFen.WebUI.Score;
    
    #line default
    #line hidden
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    
    #line 14 "..\..\Views\Install\CheckEnvior.cshtml"
    using SolviNo;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MvcRazorClassGenerator", "1.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Install/CheckEnvior.cshtml")]
    public class _Page_Views_Install_CheckEnvior_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Page_Views_Install_CheckEnvior_cshtml()
        {
        }
        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return Context.ApplicationInstance;
            }
        }
        public override void Execute()
        {
            
            #line 1 "..\..\Views\Install\CheckEnvior.cshtml"
  
    Layout = null;


            
            #line default
            #line hidden
            
            #line 23 "..\..\Views\Install\CheckEnvior.cshtml"
  
      
    FileStream fileStream = null;
    StreamWriter sw = null;

    FileStream fileStream2 = null;
    StreamReader sr2 = null;
    string sysPath1 = Server.MapPath("~/1.txt");
    String test = "";
    try
    {
        ///写入权限测试
        if (!File.Exists(sysPath1))
        {
            File.Create(sysPath1).Close();
        }
        fileStream = new FileStream(sysPath1, FileMode.Open, FileAccess.Write);
        sw = new StreamWriter(fileStream, Encoding.Default);
        sw.Write("test");
        test = "可以写入";
    }
    catch(Exception exw)
    {
        test = "不可写入";
    }
    finally
    {
        if (sw != null)
        {
            sw.Close();
        }
        if (fileStream != null)
        {
            fileStream.Close();
        }
        
    }
    try
    {
        ///读取权限测试
        if (!File.Exists(sysPath1))
        {
            test += " 不可读取";
        }
        else
        {
            fileStream2 = new FileStream(sysPath1, FileMode.Open,
                  FileAccess.Read);
            sr2 = new StreamReader(fileStream2, Encoding.Default);
            string str = sr2.ReadToEnd();
            test += " 可以读取";
        }
    }
    catch (Exception exr)
    {
        test += " 不可读取";
    }
    finally
    {
        if (sr2 != null)
        {
            sr2.Close();
        }
        if (fileStream2 != null)
        {
            fileStream2.Close();
        }
        System.IO.File.Delete(sysPath1);
    }
      
      

            
            #line default
            #line hidden
            WriteLiteral("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n    <meta http-equiv=\"Content-Type\" conten" +
"t=\"text/html; charset=utf-8\" />\r\n    <title>示例平台(Evtefen)安装向导</title>\r\n    <link h" +
"ref=\"/Content/Install/style/anzhuang.css\" rel=\"stylesheet\" type=\"text/css\" />\r\n   " +
" <script src=\"/Scripts/jquery-1.4.4.min.js\" type=\"text/javascript\"></script>\r\n    <sc" +
"ript src=\"/Scripts/Js/Tool.js\" type=\"text/javascript\"></script>\r\n</head>\r\n<body>\r\n " +
"   <div class=\"header\">\r\n        <div class=\"top\">\r\n            <span class=\"left\">欢迎" +
"安装示例平台</span>\r\n            <ul>\r\n                <li><a href=\"http://www.evtefen.example/\"" +
" target=\"_blank\">官方网站</a>|</li>\r\n                <li><a href=\"http://bbs.evtefen.example/\" t" +
"arget=\"_blank\">技术论坛</a>|</li>\r\n                <li><a href=\"http://bbs.evtefen.example/f361\"" +
" target=\"_blank\">系统帮助</a></li>\r\n            </ul>\r\n        </div>\r\n        <div " +
"class=\"head_m\">\r\n            <div class=\"logo\">\r\n                <img src=\"../../Cont" +
"ent/Install/Images/logo.jpg\" /></div>\r\n            <div class=\"nav\">\r\n                " +
"<span>EvteFen 1.5 </span>安装向导\r\n            </div>\r\n        </div>\r\n    </div>\r\n   " +
" <div class=\"main\">\r\n        <div class=\"anztil anztil2\">\r\n            <ul>\r\n       " +
"         <li class=\"ans1\">1.认可协议</li>\r\n                <li class=\"ans2\">2.环境监测</" +
"li>\r\n                <li class=\"ans3\">3.数据库设置</li>\r\n                <li class=\"ans4\"" +
">4.安装产品 </li>\r\n                <li class=\"ans5\">5.安装协议</li>\r\n            </ul>\r" +
"\n        </div>\r\n        <div class=\"jiance\">\r\n            <h1>\r\n                服务器" +
"信息</h1>\r\n            <div class=\"btab\">\r\n                <ul>\r\n                    <" +
"li><i class=\"td45\">参数</i> <i class=\"td45\" style=\"border: none\">值</i> </li>\r\n         " +
"           <li class=\"cofff\">\r\n                        <div class=\"td45\">\r\n              " +
"              服务器域名</div>\r\n                        <div class=\"td45\" style=\"border:" +
" none\">");
            
            #line 65 "..\..\Views\Install\CheckEnvior.cshtml"
                                                Write(Request.ServerVariables["HTTP_HOST"]);
            
            #line default
            #line hidden
            WriteLiteral("</div>\r\n                    </li>\r\n                    <li class=\"cofff\">\r" +
"\n                        <div class=\"td45\">\r\n                            EvteFen 版本</div>" +
"\r\n                        <div class=\"td45\" style=\"border: none\">\r\n                     " +
"       1.5</div>\r\n                    </li>\r\n                    <li class=\"cofff\">\r\n      " +
"                  <div class=\"td45\">\r\n                            .NET版本</div>\r\n           " +
"             <div class=\"td45\" style=\"border: none\">");
            
            #line 79 "..\..\Views\Install\CheckEnvior.cshtml"
                                                Write(Environment.Version);
            
            #line default
            #line hidden
            WriteLiteral("</div>\r\n                    </li>\r\n                </ul>\r\n            </" +
"div>\r\n        </div>\r\n        <div class=\"jiance\">\r\n            <h1>\r\n               " +
" 目录权限检测</h1>\r\n            <div class=\"btab\">\r\n                <ul>\r\n             " +
"       <li><i class=\"td30\">目录</i> <i class=\"td30\">名所需状态 </i><i class=\"td30\" style=\"bord" +
"er: none\">\r\n                        当前状态</i> </li>\r\n                    <li>\r\n          " +
"              <div class=\"td30\">\r\n                            /*</div>\r\n                  " +
"      <div class=\"td30\">\r\n                            读写权限\r\n                        </d" +
"iv>\r\n                        <div class=\"td30\" style=\"border: none\">");
            
            #line 104 "..\..\Views\Install\CheckEnvior.cshtml"
                                             Write(test);
            
            #line default
            #line hidden
            WriteLiteral("</div>\r\n                    </li>\r\n                </ul>\r\n            </d" +
"iv>\r\n            <div class=\"zhuyi f12\">\r\n                <span>注意 </span>系统环境要求必须" +
"满足下列所有条件，否则系统或系统部份功能将无法使用。</div>\r\n        </div>\r\n        <div>\r\n  " +
"          <span class=\"left\" style=\"margin: 10px 30px 0 0;\">\r\n                <input typ" +
"e=\"button\" value=\"后&nbsp;&nbsp;退\" class=\"but108 BackFir\" />\r\n            </span><span clas" +
"s=\"left\">\r\n                <input type=\"button\" value=\"继&nbsp;&nbsp;续\" class=\"but202 NextThi\" " +
"/>\r\n            </span>\r\n        </div>\r\n    </div>\r\n    <div id=\"footer\">\r\n       " +
" 示例网络科技有限公司 样板信息技术有限公司 版权所有</div>\r\n</body>\r\n</html>\r\n<scr" +
"ipt language=\"javascript\" type=\"text/javascript\">\r\n    $(\".BackFir\").on(\'click\', funct" +
"ion () {\r\n        window.location.href = \"/Install/Index\";\r\n    });\r\n    $(\".NextTh" +
"i\").on(\'click\', function () {\r\n        window.location.href = \"/Install/SetDB\";\r\n    });" +
"\r\n</script>\r\n");
            
        }
    }
}

#pragma warning restore 1591
