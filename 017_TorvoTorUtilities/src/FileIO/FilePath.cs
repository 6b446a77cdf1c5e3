namespace TorvoTor.Utilities.FileIO
{
    using System;
    using System.IO;
    using TorvoTor.DataTypes;
    using LanguageExt;
    using static LanguageExt.Prelude;
    using static TorvoTor.Utilities.ExceptionHelpers;

    /// <summary>
    /// Represents a path to a file in the file system
    /// </summary>
    public class FilePath
    {
        /// <summary>
        /// Holds the caller's string for an existing file, or the name reported by the created
        /// stream.
        /// </summary>
        private readonly string value;

        /// <summary>
        /// Instantiate a FilePath object
        /// </summary>
        /// <param name="value">The value to instantiate with</param>
        protected FilePath(string value)
        {
            this.value = value;
        }

        /// <summary>
        /// Attempt to create a new FilePath reference for a file that already exists on disk
        /// </summary>
        /// <param name="value">The string representation of a fully qualified file on disk</param>
        /// <returns>A new FilePath instance if the file exists, or a Failure otherwise</returns>
        public static Either<Failure, FilePath> ForExisting(UnsafePath value) =>
            File.Exists(value.ToString()) ? new FilePath(value.ToString()) : Failure.New($"The file '{value}' does not exists");

        /// <summary>
        /// Attempt to create a new file on disk and get back a FilePath reference to it
        /// </summary>
        /// <param name="value">The string representation of a fully qualified file on disk</param>
        /// <returns>A new FilePath instance if the file doesn't exist, or a Failure otherwise</returns>
        public static Either<Failure, FilePath> CreateFile(UnsafePath value) =>
            File.Exists(value.ToString()) ? Failure.New($"A file exists at {value}.  Are you able to create a new file in it's place?  If so, modify this message!") : Create(value);

        /// <summary>
        /// An empty file is created and its handle closed immediately, so the returned path is not
        /// kept open.
        /// </summary>
        private static Either<Failure, FilePath> Create(UnsafePath value) =>
            ExceptionHelpers.ToFailureEither(Try(() =>
            {
                using (var file = System.IO.File.Create(value.ToString()))
                {
                    // The stream's Name gives the full path, so a relative input comes back
                    // absolute.
                    return new FilePath(file.Name);
                }
            }));

        /// <summary>
        /// Create a new FilePath instance for an existing file, or attempt to create a file at the specified path
        /// </summary>
        /// <param name="value">The string representation of a fully qualified file on disk</param>
        /// <returns>A new FilePath instance if the file exists or is created, or a Failure otherwise</returns>
        public static Either<Failure, FilePath> New(UnsafePath value) =>
            File.Exists(value.ToString()) ? new FilePath(value.ToString()) : Create(value);

        /// <summary>
        /// Convert a FilePath instance to a string
        /// </summary>
        /// <param name="path">The FilePath instance to convert</param>
        /// <returns>A string based representation of the FilePath object</returns>
        public static implicit operator string(FilePath path)
        {
            return path.ToString();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return value;
        }
    }
}
