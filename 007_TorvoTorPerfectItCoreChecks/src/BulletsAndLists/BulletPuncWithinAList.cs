/*
 * Defines the bullet-punctuation-within-a-list check and its analyzer, both tied to
 * CheckTypes.BulletPuncWithinAList. The check overrides the Punc paragraph-type handling so that
 * several raw codes are folded into the two list kinds before testing, and the analyzer only
 * passes its services to LegacyCheckAnalyzer.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Attributes;

namespace TorvoTor.PerfectIt.Core.Checks.BulletsAndLists
{
    public class BulletPuncWithinAList : Punc
    {
        public BulletPuncWithinAList() : base(Configuration.CheckTypes.BulletPuncWithinAList) { }

        /// <summary>
        /// Returns a new array the same length as the input and leaves the input untouched. Codes
        /// 34 and 41 become NumberedList, 31 and 35 become Bullet, and every other code is copied
        /// as is. For example, [31, 7, 41] becomes [Bullet, 7, NumberedList].
        /// </summary>
        [TraceGuid]
        public override int[] TransformParagraphsToTestSpecific(int[] paragraphTypes)
        {
            int[] localParaTypes = new int[paragraphTypes.Length];
            for (int x = 0; x <= paragraphTypes.GetUpperBound(0); x++)
            {
                switch (paragraphTypes[x])
                {
                    case 34:
                    case 41:
                        localParaTypes[x] = (int)Core.DataTypes.ParagraphTypes.ExpectedType.NumberedList;
                        continue;
                    case 31:
                    case 35:
                        localParaTypes[x] = (int)Core.DataTypes.ParagraphTypes.ExpectedType.Bullet;
                        continue;
                }
                localParaTypes[x] = paragraphTypes[x];
            }
            return localParaTypes;
        }
    }

    [TraceGuid]
    public class BulletPuncWithinAListAnalyzer : LegacyCheckAnalyzer
    {
        public BulletPuncWithinAListAnalyzer(global::TorvoTor.Logging.ILoggerService logger, global::TorvoTor.Spelling.ISpellingService spellingService, global::TorvoTor.PerfectIt.Core.IFeaturesService featuresService, global::TorvoTor.PerfectIt.Core.Services.ISectionsService sectionsService, global::TorvoTor.PerfectIt.Core.Services.IFixService fixService)
            : base(global::TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.BulletPuncWithinAList, logger, spellingService, featuresService, sectionsService, fixService)
        {
        }
    }
}
