using TorvoTor.PerfectIt.DataTypes.Helpers;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    using TorvoTor.DataTypes.Json;

    /// <summary>
    /// This marker identifies a row by its ordinal takiing the header row into account as well.<br/>
    /// E.g. the header row will be row number 0, the first true row with contents will be row number 1...
    /// </summary>
    [JsonConverter(typeof(JsonIntConverter<RowNumber>))]
    [NoChecksumHash]
    public class RowNumber : LanguageExt.NewType<RowNumber, int>, IMarker
    {
        #region Constructors
        
        /// <summary>
        /// Public, so any int is accepted, including negative values. No range check is made here.
        /// </summary>
        public RowNumber(int value) : base(value) // public constructor
        {
        }

        #endregion
        
        #region New

        /// <summary>
        /// Creates a RowNumber with the given number
        /// </summary>
        public new static RowNumber New(int code) => new RowNumber(code);
        
        #endregion

        #region Checksum Hash
        
        /// <summary>
        /// Returns a checksum hash of a RowNumber.<br/>
        /// The parameter must not be null.
        /// </summary>
        public static int GetChecksumHash(RowNumber value) => 
            ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<int>.Hash, value.Value)
            );
        #endregion
    }
}
