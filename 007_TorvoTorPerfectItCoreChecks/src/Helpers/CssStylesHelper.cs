/*
 * Holds two CSS style sheets as string constants: one styles elements with the de-entry classes
 * (lookup key, title, primary reference, content and its links), and one styles a back-navigation
 * list pinned to the top of the view.
 */
namespace TorvoTor.PerfectIt.Core.Checks.Helpers
{
    public static class CssStylesHelper
    {
        /// <summary>
        /// A verbatim string, so each doubled quote becomes one quote character in the CSS, as
        /// around the font names; the leading newline and indentation are part of the value.
        /// </summary>
        public const string DefaultCss = @"
            .de-entry {
                font-family: Georgia, ""Times New Roman"", Times, serif;
                font-size: 1em;
            }

            .de-entry__lookup-key {
                font-family: ""Arial"";
                font-size: 0.8em;
                font-weight: bold;
                margin-top: 3em;
                margin-bottom: 0.5em;
            }

            .de-entry__title {
            color: #2c8196;
                font-weight: 900;
                font-size: 1em;
                padding-bottom: 0.1em;
            }

            .de-entry__primary-reference {
            color: #ff2929;
                font-weight: 900;
                font-size: 1.25em;
                line-height: 1.3;
            }

            .de-entry__content {
                font-size: 0.9em;
                line-height: 1.3;
            }

            .de-entry__content a
            {
            color: #ff2929;
                    text-decoration: none;
            }";

        /// <summary>
        /// The list is fixed at the top at full width and its items float right, so the 20px-wide
        /// link boxes line up from the right edge; the closing brace follows the width declaration
        /// directly.
        /// </summary>
        public const string ExitNavigationStyle = @"
            ul.back-nav {
                list-style-type: none;
                margin: 0;
                padding: 2px 0 0 0;
                overflow: hidden;
                position: fixed;
                top: 0;
                width: 100%;
            }

            .back-nav li {
                float: right;
                margin-right: 10px;
            }

            .back-nav li a {                                                         
                display: block;
                background-color: white;
                color: black;
                text-align: center;
                text-decoration: none;
                border-radius: 4px;
                width: 20px}";
    }
}
