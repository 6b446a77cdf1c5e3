namespace TorvoTor.PerfectIt.Core.Checks
{
    public partial class PunctuationSigns
    {
        /// <summary>
        /// The descriptions that a style sheet's settings rows carry for a check: the values of the
        /// check's style options, in their order. A check that is not known has none.
        /// </summary>
        public string[] BespokeStyleDescriptions(TorvoTor.PerfectIt.DataTypes.Checks.CheckId checkId)
        {
            return Configuration.CheckTypes.GetById(checkId)
                .Map(i => System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(i.Options, o => o.Value)))
                .IfNone(new string[0]);
        }
    }
}
