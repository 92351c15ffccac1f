// Stand-in for the platform that loads this module: its start creates the modules of the site's assemblies,
// renders their precompiled views and routes the site to the module's entry controller.
using System;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Compilation;
using System.Web.Mvc;
using System.Web.Routing;

namespace PluginInfrastructure
{
    public class ModuleApplication : HttpApplication
    {
        protected void Application_Start()
        {
            Assembly[] assemblies = BuildManager.GetReferencedAssemblies().Cast<Assembly>().ToArray();
            IModule[] modules = assemblies.SelectMany(a => a.GetTypes())
                .Where(t => typeof(IModule).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract)
                .Select(t => (IModule)Activator.CreateInstance(t)).ToArray();

            ViewEngines.Engines.Insert(0, new PrecompiledViewEngine(modules.Select(m => m.GetType().Assembly)));
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = modules[0].EntryControllerName, action = "Index", id = UrlParameter.Optional });
        }

        // Mono, unlike the platform's host, names no charset unless one is set: the module's plain messages are UTF-8.
        protected void Application_BeginRequest()
        {
            Response.Charset = "utf-8";
        }
    }
}
