namespace TorvoTor.PerfectIt.Styles.Database.PerfectIt5.Dto
{
    /// <summary>
    /// Row shape of the Styles table; Dapper maps columns by property name, so renaming a property
    /// breaks reads unless the column changes too. Checksum must be unique across rows.
    /// </summary>
    class CacheDto
    {
        /// <summary>
        /// Empty constructor for Dapper.
        /// </summary>
        public CacheDto() {}

        /// <summary>
        /// The style id
        /// </summary>
        public string StyleId { get; set; }

        /// <summary>
        /// The style checksum
        /// </summary>
        public string Checksum { get; set; }

        /// <summary>
        /// The partner style checksum
        /// </summary>
        public string PartnerStyle { get; set; }

        /// <summary>
        /// Whether the style is hidden
        /// </summary>
        public bool Hidden { get; set; }

        /// <summary>
        /// The data
        /// </summary>
        public byte[] Data { get; set; }

    }
}
