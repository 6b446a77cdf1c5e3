// Written new: the names of the current style and the style it is built on, as the Word task pane's start screen
// shows them (PerfectItTaskPane.RibbonAndBalloonTips.cs: RefreshStartScreenImages); the first commit does not hold it.
using LanguageExt;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace PerfectIt
{
    public class ParentChildStyleViewModel
    {
        public string CurrentStyleName { get; private set; } = string.Empty;

        /// <summary>Empty when the current style is built on no other style.</summary>
        public string ParentStyleName { get; private set; } = string.Empty;

        public void UpdateDetails(StyleDefinition current, Option<StyleDefinition> parent)
        {
            CurrentStyleName = current.Id.Name;
            ParentStyleName = parent.Match(p => p.Id.Name, () => string.Empty);
        }
    }
}
