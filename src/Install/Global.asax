<%@ Application Inherits="PluginInfrastructure.ModuleApplication" Language="C#" %>
