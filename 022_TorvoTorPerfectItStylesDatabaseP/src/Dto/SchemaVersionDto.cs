/*
 * Mirrors the SchemaVersion table's Major, Minor and Patch integer columns as settable properties.
 */
namespace TorvoTor.PerfectIt.Styles.Database.PerfectIt5.Dto
{
    class SchemaVersionDto
    {
        public SchemaVersionDto()
        {
        }

        public int Major { get; set; }
        public int Minor { get; set; }
        public int Patch { get; set; }
    }
}
