// Written new: the styles a trial check's server call sends back (PerfectItTaskPane.SyncHandlers.cs: DoTrialCheckHandler), in
// PerfectIt 5's form; the first commit does not hold the type.
using System.Collections.Generic;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace PerfectIt
{
    public class PerfectIt5Styles
    {
        public PerfectIt5Styles(IEnumerable<StyleDefinition> styles)
        {
            Styles = new List<StyleDefinition>(styles ?? new StyleDefinition[0]);
        }

        public IReadOnlyList<StyleDefinition> Styles { get; }

        public override string ToString() => $"{Styles.Count} style(s)";
    }
}
