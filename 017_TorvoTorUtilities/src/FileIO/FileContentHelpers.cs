namespace TorvoTor.Utilities.FileIO
{
    using System.IO;
    using System.Linq;
    using TorvoTor.DataTypes;
    using LanguageExt;
    using static LanguageExt.Prelude;
    using static TorvoTor.Utilities.ExceptionHelpers;

    /// <summary>
    /// Functionality associated with reading and writing file content
    /// </summary>
    public static class FileContentHelpers
    {
        /// <summary>
        /// Convert a stream to a FileContent object
        /// </summary>
        /// <param name="value">The stream to convert</param>
        /// <returns>A FileContent object that represents the content contained by the Stream</returns>
        public static Either<Failure, FileContent> ToFileContent(this Stream value) =>
            ExceptionHelpers.ToFailureEither(
                Try(() =>
                    from stream in ConvertToArray(value)
                    from content in stream.ToFileContent()
                    select content)
            );

        /// <summary>
        /// Convert a FilePath to a FileContent container
        /// </summary>
        /// <param name="value">The FilePath instance to convert</param>
        /// <returns>A FileContent object that represents the disk content located by the FilePath or a Failure</returns>
        public static Either<Failure, FileContent> ToFileContent(this FilePath value) =>
            ExceptionHelpers.ToFailureEither(
                Try(() =>
                    value.Load().Bind(file =>
                    {
                        // The stream opened by Load is disposed once its bytes are copied, whether
                        // or not the conversion succeeds.
                        using (file)
                        {
                            // The whole file is read into memory before wrapping, so memory use
                            // grows with file size.
                            return ConvertToArray(file).Bind(bytes => bytes.ToFileContent());
                        }
                    }))
            );

        /// <summary>
        /// Convert a Byte-Array to a FileContent container
        /// </summary>
        /// <param name="value">The Byte-Array to convert</param>
        /// <returns>A FileContent object that represents the Byte-Array or a Failure</returns>
        public static Either<Failure, FileContent> ToFileContent(this byte[] value) =>
            ExceptionHelpers.ToFailureEither(Try(() => FileContent.NewEither(value.ToSeq())));

        /// <summary>
        /// Convert a Stream object to a Byte-Array
        /// </summary>
        /// <param name="stream">The Stream instance to perform the action on</param>
        /// <returns>A Byte-Array if the function was successful, or a Failure type if not</returns>
        public static Either<Failure, byte[]> ConvertToArray(Stream stream) =>
            ExceptionHelpers.ToFailureEither(Try(() =>
            {
                // Copying into a MemoryStream works for streams of unknown length; the stream is
                // read from its current position, not rewound.
                using (MemoryStream ms = new MemoryStream())
                {
                    // The source stream is not disposed here; its owner remains responsible for
                    // it.
                    stream.CopyTo(ms);
                    return ms.ToArray();
                }
            }));
    }
}
