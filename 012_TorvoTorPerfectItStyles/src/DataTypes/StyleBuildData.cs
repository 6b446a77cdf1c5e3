/*
 * Bundles a style id, the processor for its events, a primary checksum and any alternative
 * checksums into an immutable record; LanguageExt's Record base gives it equality and hashing by
 * field. Two constructors exist so that JSON can bind the list directly while code can list the
 * alternatives inline.
 */
using System.Diagnostics.CodeAnalysis;
using LanguageExt;
using Newtonsoft.Json;
using TorvoTor.PerfectIt.DataTypes.Styles;
using static LanguageExt.Prelude;
using LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.Styles.DataTypes
{
  [SuppressMessage("Usage", "CC0055:Inconsistent record usage", Justification = "<Pending>")]
	public class StyleBuildData : Record<StyleBuildData>
	{
    public readonly StyleId                 Id;
    public readonly StyleEventBuilder.StyleEventProcessor        Processor;
    public readonly StyleChecksum                PrimaryChecksum;
    public readonly Lst<StyleChecksum>		AlternativeChecksums;

    /// <summary>
    /// Newtonsoft.Json builds instances through this constructor, matching JSON property names to
    /// parameter names, so the parameter names must stay in line with stored data.
    /// </summary>
    [JsonConstructor]
    public StyleBuildData(StyleId id,
                          	StyleEventBuilder.StyleEventProcessor processor,
                          	StyleChecksum primaryChecksum,
                          	Lst<StyleChecksum>	alternativeChecksums)
		{
			Id = id;
			Processor = processor;
			PrimaryChecksum = primaryChecksum;
			AlternativeChecksums = alternativeChecksums;
		}


    /// <summary>
    /// Copies the params array into an immutable Lst; passing no alternatives gives an empty list,
    /// as Empty does.
    /// </summary>
    public StyleBuildData(StyleId id, 
      StyleEventBuilder.StyleEventProcessor processor, 
      StyleChecksum primaryChecksum,
      params StyleChecksum[] alternativeChecksums)
    {
      Id = id;
      Processor = processor;
      PrimaryChecksum = primaryChecksum;
      AlternativeChecksums = new Lst<StyleChecksum>(alternativeChecksums);
    }

    /// <summary>
    /// Default instance with empty id and checksum and no alternatives, using
    /// StyleEventBuilder.Process as its processor.
    /// </summary>
    /// <summary>The primary checksum followed by the alternatives.</summary>
    public Lst<StyleChecksum> Checksums => AlternativeChecksums.Insert(0, PrimaryChecksum);

    public static readonly StyleBuildData Empty = new StyleBuildData(StyleId.Empty, StyleEventBuilder.Process, StyleChecksum.Empty, 
                                                                     new StyleChecksum[] { } );
	}
}
