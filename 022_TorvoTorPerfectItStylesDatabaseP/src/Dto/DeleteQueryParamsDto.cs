namespace TorvoTor.PerfectIt.Styles.Database.PerfectIt5.Dto
{
    /// <summary>
    /// Dapper needs a type for the parameters, so this wraps the checksum in a class for use in the queries.
    /// </summary>
    public class DeleteQueryParamsDto
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DeleteQueryParamsDto()
        {
        }

        /// <summary>
        /// The style checksum to be deleted.
        /// </summary>
        public string Checksum { get; set; }
    }
}
