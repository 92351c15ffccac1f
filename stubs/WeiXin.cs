// Stand-in for the platform that loads this module: the message types named in IModule's message methods.
namespace WeiXin
{
    public class Message { }

    public class _Message { }

    public class EvteFenAPI { }
}

namespace Common
{
    public class Reply { }
}
