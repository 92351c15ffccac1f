/*
 * Registers the setup wizard with the plugin host through PluginInfrastructure.IModule.
 * EntryControllerName points the host at the Install controller, and ModelCover gives its image
 * path. The name is fixed, and the version and full name come from this assembly's metadata. The
 * admin and member flags are false, both message hooks return null, and install and uninstall
 * report success without doing any work.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web;

namespace SolviNo
{
    public class SolviNoMudle : PluginInfrastructure.IModule
    {
        public string AdminActionName
        {
            get { return ""; }
        }

        public string AdminCtrllerName
        {
            get { return ""; }
        }

        public string EntryControllerName
        {
            get { return "Install"; }
        }

        public WeiXin.Message GetRequestMessage()
        {
            return null;
        }

        /// <summary>
        /// Returns null, so this module produces no reply to incoming messages.
        /// </summary>
        public WeiXin._Message GetResponseMessage(WeiXin.Message RequestMsg, WeiXin.EvteFenAPI evteFenAPI, List<Common.Reply> list)
        {
            return null;
        }

        public bool InstallModel()
        {
            return true;
        }

        public bool IsAdmin
        {
            get { return false; }
        }

        public bool IsMember
        {
            get { return false; }
        }

        public string Matype
        {
            get { return ""; }
        }

        public string MatypeName
        {
            get { return ""; }
        }

        public string ModelCover
        {
            get { return "/Content/Install/Images/steup.jpg"; }
        }

        public string ModelFileName
        {
            // The assembly full name includes its simple name, version, culture and public key
            // token.
            get { return Assembly.GetAssembly(GetType()).GetName().FullName; }
        }

        public string MoudleLiId
        {
            get { return ""; }
        }

        public string Name
        {
            get { return "趣能微信安装模块"; }
        }

        public string Title
        {
            get { return ""; }
        }

        public bool UnInstallModel()
        {
            return true;
        }

        public Version Version
        {
            get { return Assembly.GetAssembly(GetType()).GetName().Version; }
        }
    }
}
