// Written new: the task pane (001 PerfectItTaskPane.UI.cs) names XMLSettingsDataAccess of the
// PerfectIt 5, TorroTra and PerfectIt 4 style formats in using aliases and calls no member of
// them; the first commit declares none of them.

namespace TorvoTor.PerfectIt.Serialization.Xml.PerfectIt5
{
	public class XMLSettingsDataAccess
	{
	}
}

namespace TorvoTor.PerfectIt.Serialization.Xml.TorroTra
{
	public class XMLSettingsDataAccess
	{
	}
}

namespace TorvoTor.PerfectIt.Serialization.Xml.PerfectIt4
{
	public class XMLSettingsDataAccess
	{
	}
}
