// Stand-in for the platform that loads this module: the module contract its start calls.
namespace PluginInfrastructure
{
    public interface IModule
    {
        string EntryControllerName { get; }
    }
}
