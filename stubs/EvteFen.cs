// Stand-in for the platform that loads this module: the namespaces the precompiled views import.
namespace EvteFen.BDB { class Placeholder { } }
namespace EvteFen.BLL { class Placeholder { } }
namespace EvteFen.Common { class Placeholder { } }
namespace EvteFen.Model { class Placeholder { } }
namespace EvteFen.Model.CenterModels { class Placeholder { } }
namespace EvteFen.Model.WeiQnwebsite { class Placeholder { } }
namespace EvteFen.WebUI.Score { class Placeholder { } }
