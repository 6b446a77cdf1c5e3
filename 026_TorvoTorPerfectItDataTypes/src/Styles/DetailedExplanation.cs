#region Usings

using System;
using System.Net;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;

#endregion

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    ///     Detailed Explanation
    ///     <para>
    ///         Type safe wrapper on a string.
    ///     </para>
    /// </summary>
    [ JsonConverter( typeof( DetailedExplanationJsonConverter ) ) ]
    public class DetailedExplanation : NewType<DetailedExplanation, string>
    {
        /// <summary>
        ///     Constructor.
        ///     <para>
        ///         Construct a new <see cref="DetailedExplanation" /> from a <see cref="string" />.
        ///     </para>
        /// </summary>
        /// <param name="value">A <see cref="string" /> to create a new <see cref="DetailedExplanation" /> from.</param>
        public DetailedExplanation( string value ) : base( WebUtility.HtmlEncode( value ) ?? "" ) { }

        /// <summary>
        /// Holds the encoding of the empty string; GetChecksumHash compares against it, so any
        /// value equal to Empty hashes to 0.
        /// </summary>
        public static readonly DetailedExplanation Empty = New( "" );

        public string DecodedValue => WebUtility.HtmlDecode( Value );

        /// <summary>
        /// Decodes first because the constructor encodes again, so already-encoded text is not
        /// escaped twice ("&amp;amp;" stays "&amp;amp;", not "&amp;amp;amp;").
        /// </summary>
        public static DetailedExplanation NewFromEncoded( string encoded )
        {
            return New( WebUtility.HtmlDecode( encoded ) );
        }

        public static int GetChecksumHash( DetailedExplanation value )
        {
            // Empty explanations contribute 0 rather than a string hash, so an empty value does
            // not change the style checksum.
            if( ! value.Equals( Empty ) )
                return ChecksumHashHelper.Calculate( new (Func<object, int, int>, object)[] { ( ChecksumHashHelper.HashCalculator<string>.Hash, value.Value ) } );

            return 0;
        }
    }
}
