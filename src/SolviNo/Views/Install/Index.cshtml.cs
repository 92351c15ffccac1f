#pragma warning disable 1591

namespace SolviNo.Views.Install
{
    #line 2 "../../Views/Install/Index.cshtml"
    
    
    
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Install/Index.cshtml")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MvcRazorClassGenerator", "1.0")]
    
    #line default
    #line hidden
    
    public class _Page_Views_Install_Index_cshtml : System.Web.Mvc.WebViewPage<object>
    {
#line hidden

        public _Page_Views_Install_Index_cshtml()
        {
        }

        protected System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }

        public override void Execute()
        {
            
            #line 1 "../../Views/Install/Index.cshtml"
  
    Layout = null;

            
            #line default
            #line hidden
WriteLiteral(@"<!DOCTYPE html>
<html>
<head>
    <meta http-equiv=""Content-Type"" content=""text/html; charset=utf-8"" />
    <title>示例平台(Evtefen)安装向导</title>
    <link href=""/Content/Install/style/anzhuang.css"" rel=""stylesheet"" type=""text/css"" />
    <script src=""/Scripts/jquery-1.4.4.min.js"" type=""text/javascript""></script>
    <script src=""/Scripts/Js/Tool.js"" type=""text/javascript""></script>
</head>
<body>
    <div class=""header"">
        <div class=""top"">
            <span class=""left"">欢迎安装示例平台</span>
            <ul>
                <li><a href=""http://www.vendor.example/"" target=""_blank"">官方网站</a>|</li>
                <li><a href=""http://bbs.vendor.example/"" target=""_blank"">技术论坛</a>|</li>
                <li><a href=""http://bbs.vendor.example/f361"" target=""_blank"">系统帮助</a></li>
            </ul>
        </div>
        <div class=""head_m"">
            <div class=""logo"">
                <img src=""../../Content/Install/Images/logo.jpg"" /></div>
            <div class=""nav"">
                <span>EvteFen 1.5 </span>安装向导
            </div>
        </div>
    </div>
    <div class=""main"">
        <div class=""anztil"">
            <ul>
                <li class=""ans1"">1.认可协议</li>
                <li class=""ans2"">2.环境监测</li>
                <li class=""ans3"">3.数据库设置</li>
                <li class=""ans4"">4.安装产品 </li>
                <li class=""ans5"">5.安装协议</li>
            </ul>
        </div>
        <ul class=""xy1"">
            <li>
                <h3>
                    示例平台(Evtefen) 系列产品最终用户许可协议(安装时请阅读)</h3>
                <p class=""mt10"">
                    版权所有 (c) 2012-2013 示例软件公司<br />
                    保留所有权利。</p>
                <p class=""mt10"">
                    示例软件公司为 示例平台(Evtefen) 系列产品的开发商，依法独立拥有 示例平台(Evtefen) 系列产品著作权</p>
                <p class=""mt10"">
                    您一旦安装、复制或使用 示例平台(Evtefen) 系列产品 ，表示您已经同意本协议条款。</p>
                <p class=""mt10"">
                    示例软件公司拥有对本授权协议的最终解释权。</p>
                <h3 class=""mt10"">
                    一、协议许可的权利</h3>
                <p class=""mt10"">
                    您可以在页面底部保留版权标识的情况下将本软件应用于非商业用途（仅限于个人以及慈善公益机构建站使用），而不必支付软件版权授权费用。</p>
                <p>
                    获得商业授权之后，您可以将本软件应用于商业用途。商业授权用户享有反映和提出意见的权力，相关意见将被作为首要考虑，但没有一定被采纳的承诺或保证。</p>
                <p>
                    您拥有使用本软件构建的网站中全部文件、文章及相关信息的所有权，并独立承担与文章内容的相关法律义务。
                </p>
                <p>
                    您可以依据所购买的服务类型中确定的技术支持期限、技术支持方式和技术支持内容，自购买时刻起，在技术支持期限内拥有通过指定的方式获得指定范围内的技术支持服务。</p>
                <p>
                    购买服务的用户享有反映和提出意见的权力，相关意见将被作为首要考虑，但没有一定被采纳的承诺或保证。 获得软件贴牌(OEM)授权之后，您可以在协议规定的约束和限制范围内清除或修改本软件或文档上的版权、商标的声明和标记。</p>
                <h3 class=""mt10"">
                    二、协议规定的约束和限制</h3>
                <p>
                    未获商业授权之前，不得将本软件用于商业用途。
                </p>
                <p>
                    未获得软件贴牌(OEM)授权之前，无论何种用途，不得以任何形式清除或修改本软件或文档上的任何版权、商标的声明和标记（包括但不限于示例平台(Evtefen) 系列产品名称、标识、产品网站链接）。</p>
                <p>
                    如果您未能遵守本协议的条款，您的使用权将被终止，所被许可的权利将被收回，并承担相应法律责任。</p>
                <h3 class=""mt10"">
                    三、有限担保和免责声明 本软件及所附带的文件是作为不提供任何明确的或隐含的赔偿或担保的形式提供的。</h3>
                <p class=""mt10"">
                    用户出于自愿而使用本软件，您必须了解使用本软件的风险，在尚未购买产品技术服务之前，我们不承诺提供任何形式的技术支持、使用担保， 也不承担任何因使用本软件而产生问题的相关责任。
                </p>
                <p>
                    示例软件公司不对使用本软件构建的网站中的文章或信息承担责任。</p>
                <p>
                    有关 示例平台(Evtefen) 系列产品最终用户授权协议、商业授权与技术服务的详细内容，均由 示例平台(Evtefen) 官方网站独家提供。</p>
                <p>
                    示例软件公司拥有在不事先通知的情况下，修改授权协议和服务价目表的权力，修改后的协议或价目表对自改变之日起的新授权用户生效。</p>
                <p>
                    电子文本形式的授权协议如同双方书面签署的协议一样，具有完全的和等同的法律效力。</p>
                <p>
                    您一旦开始安装 示例平台(Evtefen) 系列产品，即被视为完全理解并接受本协议的各项条款，在享有上述条款授予的权力的同时，受到相关的约束和限制。协议许可范围以外的行为，将直接违反本授权协议并构成侵权，我们有权随时终止授权，责令停止损害，并保留追究相关责任的权力。
                </p>
                </p> </li>
            <li>
                <input type=""checkbox"" class=""AgreeProc"" />
                我已阅读并同意注册协议</li>
            <li>
                <input type=""button"" value=""继&nbsp;&nbsp;续"" class=""but202 NextToSEC"" />
            </li>
        </ul>
    </div>
    <div id=""footer"">
      示例科技公司 示例软件公司 版权所有
    </div>
</body>
</html>
<script language=""javascript"" type=""text/javascript"">
    $(function () {
        $("".NextToSEC"").attr({ ""disabled"": ""disabled"" });
    });

    $("".AgreeProc"").on('click', function () {
        var agree = $(this).is("":checked"");
        if (agree) {
            $("".NextToSEC"").removeAttr(""disabled"");
        } else {
            $("".NextToSEC"").attr({ ""disabled"": ""disabled"" });
        }
    });
    $("".NextToSEC"").on('click', function () {
        var agree = $("".AgreeProc"").is("":checked"");
        if (agree) {
            window.location.href = ""/Install/CheckEnvior"";
        } else {
            _alert(""请先阅读许可协议."");
        }
    });
</script>
");
        }
    }
}
#pragma warning restore 1591
