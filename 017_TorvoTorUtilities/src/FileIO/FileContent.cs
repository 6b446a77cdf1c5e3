namespace TorvoTor.Utilities.FileIO
{
    using TorvoTor.DataTypes;
    using LanguageExt;
    using static LanguageExt.Prelude;
    using static TorvoTor.Utilities.ExceptionHelpers;

    /// <summary>
    /// Describes the content of a file as a sequence of bytes
    /// </summary>
    public class FileContent : Record<FileContent>
    {
        /// <summary>
        /// The value of the FileContent instance
        /// </summary>
        public readonly Seq<byte> Value;

        /// <summary>
        /// Create a FileContent instance
        /// </summary>
        /// <param name="value">The bytes of the file</param>
        protected FileContent(Seq<byte> value) => Value = value;

        /// <summary>
        /// Create an instance of the FileContent type
        /// </summary>
        /// <param name="value">The bytes of the file</param>
        /// <returns>A new FileContent instance or a Failure</returns>
        public static Either<Failure, FileContent> NewEither(Seq<byte> value) =>
            ExceptionHelpers.ToFailureEither(Try(() => new FileContent(value)));

        /// <summary>
        /// Generates an empty FileContent object
        /// </summary>
        public static FileContent Empty => new FileContent(Seq<byte>());
    }
}
