namespace TorvoTor.PerfectIt.StyleSheetEditor.Services
{
    using System;

    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
    using TorvoTor.PerfectIt.Styles;
    using LanguageExt;

    /// <summary>
    /// Service for handling superscripts.
    /// </summary>
    public class SuperscriptService : PrefixesService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SuperscriptService" /> class.
        /// </summary>
        /// <param name="styleService">The style service.</param>
        /// <param name="preparer">The preparer.</param>
        public SuperscriptService(IStyleReaderWriterService styleService, Func<StyleDefinition, Either<TorvoTor.DataTypes.Failure, CustomStyleReturnState>>? preparer = null)
            : base(styleService, preparer)
        {
        }

        /// <summary>
        /// Transforms a search term to find the relevant style.  No change is made.
        /// </summary>
        /// <param name="textToFind">The text to find.</param>
        /// <returns>The transformed string.</returns>
        protected override string SearchTermTransform(string textToFind)
        {
            // The term is passed through unchanged, so superscript entries are matched exactly as
            // stored; unlike other prefix-based services, no normalisation is applied before the
            // search.
            return textToFind;
        }
    }
}
