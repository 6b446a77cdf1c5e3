using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using System;
using System.Text.RegularExpressions;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Styles.Helpers
{
    public static class StyleIdHelpers
    {
        /// <summary>
        /// Create a new style Id from two existing styles
        /// </summary>
        /// <param name="rootStyle">The root style. This will be the base of the new name</param>
        /// <param name="additionalStyle">The second style</param>
        /// <param name="connectingWord">The connecting word to use between the two - defaults to 'with'</param>
        /// <returns>A StyleId that is a concatenation of the two with rootStyle as the base</returns>
        public static StyleId CreateStyleIdFromRootAndAdditional(StyleId rootStyle, StyleId additionalStyle, string connectingWord = "with")
        {
            // The new style always gets edition 0.0 whatever the editions of the two sources; e.g.
            // "House" and "Legal" give "House with Legal".
            StyleId returnValue = new StyleId((rootStyle.Name) + " " + connectingWord + " " + (additionalStyle.Name), 0.0M);
            return returnValue;
        }

        /// <summary>
        /// Builds a parent-derived name, then inserts "New" until no available style has the same
        /// name.
        /// </summary>
        public static StyleId CreateNewStyleIdFromParent(Lst<StyleId> availableStyles, StyleId parentStyleId, StyleId defaultMyStyle)
        {
            return CreateStyleIdFromParent(parentStyleId, defaultMyStyle)
                .Apply(stylename => IncrementStyleIdWithNewUntilUnique(availableStyles, stylename));
        }

        public static StyleId CreateStyleIdFromParent(StyleId parentStyleId, StyleId defaultMyStyle)
        {
            StyleId returnValue;
            // An empty parent, a blank name, the default style or "Normal" itself all fall back to
            // plain "Normal".
            if (parentStyleId == StyleId.Empty
                    || string.IsNullOrWhiteSpace(parentStyleId.Name)
                    || parentStyleId.ToString() == defaultMyStyle.ToString()
                    || parentStyleId.Name == "Normal")
            {
                returnValue = new StyleId("Normal");
            }
            else if (parentStyleId.Name.Contains("Normal"))
            {
                // Names already containing "Normal" anywhere are reused unchanged, keeping their
                // edition.
                returnValue = parentStyleId;
            }
            else
            {
                // Otherwise the parent name is prefixed, e.g. "House" becomes "Normal House", and
                // the parent's edition is kept.
                returnValue = new StyleId("Normal" + " " + parentStyleId.Name, parentStyleId.Edition);
            }

            return returnValue;
        }

        public static StyleId PrependMyIfBuiltInStyle(Lst<StyleId> builtInStyles, StyleId styleId)
        {
            //prepend My to the start of the name if it's a built-in style
            if (builtInStyles.Any(s => s == styleId))
            {
                // Despite the comment above, the prefix added is "Normal", not "My".
                return StyleId.New("Normal" + " " + styleId.Name, styleId.Edition);
            }
            else
            {
                return styleId;
            }
        }

        /// <summary>
        /// Attempts to uniquely increment the name of a style until it doesn't clash with an existing style.
        /// </summary>
        /// <param name="availableStyles">List of currently available styles</param>
        /// <param name="styleId">The style to try and increment</param>
        /// <returns>Returns spaces and ' New' if it doesn't already exist.</returns>
        public static StyleId IncrementStyleIdWithNewUntilUnique(Lst<StyleId> availableStyles, StyleId styleId)
        {
            bool running = true;
            while (running == true)
            {
                // Only names are compared, so a style differing just by edition still counts as a
                // clash.
                if (availableStyles.Any(i => i.Name == styleId.Name))
                    styleId = IncrementStyleIdWithNew(styleId);
                else
                    running = false;
            }
            return styleId;
        }

        /// <summary>
        /// Increments the name of a style with spaces and ' New'.
        /// </summary>
        /// <param name="styleId">The style to increment</param>
        /// <returns>Returns spaces and ' New'.</returns>
        public static StyleId IncrementStyleIdWithNew(StyleId styleId)
        {
            // Words come from ToString rather than Name, and the result carries no edition from
            // the input.
            var words = styleId.ToString().Split(' ').Freeze();
            // "New" goes after a leading "Normal", otherwise in front: "Normal House" becomes
            // "Normal New House", "House" becomes "New House".
            return words.Insert(words.FirstOrDefault() == "Normal" ? 1 : 0, "New")
                .Apply(i => string.Join(" ", i))
                .Apply(stylename => new StyleId(stylename));
        }

        /// <summary>
        /// Increments a style until it doesn't clash with an existing style.
        /// </summary>
        /// <param name="availableStyles">List of currently available styles</param>
        /// <param name="styleId">The style to increment</param>
        /// <returns>New unique style</returns>
        public static StyleId IncrementStyleIdWithOldUntilUnique(Lst<StyleId> availableStyles, StyleId styleId)
        {
            bool running = true;
            while (running == true)
            {
                // Same name-only comparison as the "New" variant; each pass raises the bracketed
                // counter by one.
                if (availableStyles.Any(i => i.Name == styleId.Name))
                    styleId = IncrementStyleIdWithOld(styleId);
                else
                    running = false;
            }
            return styleId;
        }

        /// <summary>
        /// Increments a style by 1.
        /// </summary>
        /// <param name="styleId">Style to increment</param>
        /// <returns>New incremented style</returns>
        public static StyleId IncrementStyleIdWithOld(StyleId styleId)
        {
            // Only the first "(digits)" group is used; later groups stay untouched.
            var r = Regex.Matches(styleId.Name, @"\((\d+)\)");
            StyleId returnValue;
            // With no counter yet, "(1)" is appended directly with no space, e.g. "House" becomes
            // "House(1)".
            if (r.Count <= 0)
                returnValue = StyleId.New(styleId.Name + "(1)", styleId.Edition);
            else
            {
                // If the digits do not parse as an int, for example on overflow, counting restarts
                // as if from 1, giving "(2)".
                var i = parseInt(r[0].Groups[1].Value).IfNone(1);
                // The matched group is replaced in place, so "House(3) Draft" becomes "House(4)
                // Draft".
                returnValue = StyleId.New(styleId.Name.Remove(r[0].Index, r[0].Length).Insert(r[0].Index, $"({(i + 1)})"), styleId.Edition);
            }
            return returnValue;
        }
    }
}
