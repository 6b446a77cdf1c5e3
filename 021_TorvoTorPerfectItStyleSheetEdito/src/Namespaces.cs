// Written anew: namespaces of this assembly that using lines of the style sheet editor name and that the first
// commit declares nowhere (their types are not part of it). They are declared empty so those using lines stay.

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Validation { }
namespace TorvoTor.PerfectIt.StyleSheetEditor.Events { }
namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers.Legacy { }
namespace TorvoTor.PerfectIt.StyleSheetEditor.Home { }
namespace TorvoTor.PerfectIt.StyleSheetEditor.Model { }
namespace TorvoTor.PerfectIt.StyleSheetEditor.Model.Legacy { }
namespace TorvoTor.PerfectIt.StyleSheetEditor.Services.Legacy { }
namespace TorvoTor.PerfectIt.StyleSheetEditor.Utilities { }
namespace TorvoTor.PerfectIt.StyleSheetEditor.ViewModels.Validation { }
namespace TorvoTor.PerfectIt.StyleSheetEditor.Views { }
namespace TorvoTor.PerfectIt.StyleSheetEditor.Widgets { }
