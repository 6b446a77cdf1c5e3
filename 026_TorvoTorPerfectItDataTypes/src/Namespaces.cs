// Namespaces that using directives of this part name but that hold no type here; declaring them
// lets those using lines stand.
namespace TorvoTor.DataTypes.Utilities { }
namespace TorvoTor.DataTypes.Converters { }
namespace TorvoTor.Utility { }
namespace TorvoTor.Utilities.Extensions { }
namespace TorvoTor.PerfectIt.DataTypes.Style { }
namespace TorvoTor.PerfectIt.DataTypes.Parameters { }
namespace TorvoTor.PerfectIt.DataTypes.Exceptions { }
namespace TorvoTor.PerfectIt.DataTypes.Styles.DataModels { }
