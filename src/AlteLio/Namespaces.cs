// Namespaces that the files bring in with "using" only; nothing is declared in them.
namespace ESMTools { }
namespace AlteLio.Classes { }
namespace AlteLio.CustomControls.ControlStates { }
namespace Norsarix.DeviceAccess.Configuration.Content { }
