// Stand-in for the platform that loads this module: renders the view types compiled into a module's assembly,
// found by their PageVirtualPathAttribute.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using System.Web.WebPages;

namespace PluginInfrastructure
{
    public class PrecompiledViewEngine : VirtualPathProviderViewEngine
    {
        readonly Dictionary<string, Type> views = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        public PrecompiledViewEngine(IEnumerable<Assembly> assemblies)
        {
            foreach (Type t in assemblies.SelectMany(a => a.GetTypes()))
                foreach (PageVirtualPathAttribute a in t.GetCustomAttributes(typeof(PageVirtualPathAttribute), false))
                    views[a.VirtualPath] = t;
            ViewLocationFormats = new[] { "~/Views/{1}/{0}.cshtml" };
        }

        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            return views.ContainsKey(virtualPath);
        }

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
        {
            return new PrecompiledView(views[viewPath], viewPath);
        }

        protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath)
        {
            return CreateView(controllerContext, partialPath, null);
        }

        class PrecompiledView : IView
        {
            readonly Type type;
            readonly string path;

            public PrecompiledView(Type type, string path)
            {
                this.type = type;
                this.path = path;
            }

            public void Render(ViewContext viewContext, TextWriter writer)
            {
                WebViewPage page = (WebViewPage)Activator.CreateInstance(type);
                page.VirtualPath = path;
                page.ViewContext = viewContext;
                page.ViewData = viewContext.ViewData;
                page.InitHelpers();
                page.ExecutePageHierarchy(new WebPageContext(viewContext.HttpContext, null, null), writer, null);
            }
        }
    }
}
