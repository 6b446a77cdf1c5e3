/*
 * Holds three lists of exception terms as plain strings. It converts them to and from the domain
 * ExceptTerms, wrapping each string with ExceptTerm.New and unwrapping with casts.
 */
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static LanguageExt.Prelude;


namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles
{
    public class ExceptTermsDto
    {
        /// <summary>
        /// The three lists start empty, but a deserializer or caller can still assign null.
        /// </summary>
        public List<string> ExceptFor { get; set; } = new List<string>();
        public List<string> ExceptBefore { get; set; } = new List<string>();
        public List<string> ExceptAfter { get; set; } = new List<string>();

        public ExceptTerms ToDomain()
            => ExceptTerms.New(
                (ExceptFor ?? new List<string>()).Map(ExceptTerm.New).Freeze(),
                (ExceptBefore ?? new List<string>()).Map(ExceptTerm.New).Freeze(),
                (ExceptAfter ?? new List<string>()).Map(ExceptTerm.New).Freeze());

        public static ExceptTermsDto FromDomain(ExceptTerms value)
            => new ExceptTermsDto
            {
                ExceptFor = value.ExceptFor.Select(x => (string) x).ToList(),
                ExceptBefore = value.ExceptBefore.Select(x => (string) x).ToList(),
                ExceptAfter = value.ExceptAfter.Select(x => (string) x).ToList(),
            };
    }
}
