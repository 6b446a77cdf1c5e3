namespace TorvoTor.Utilities.FileIO
{
    using System;
    using System.IO;
    using TorvoTor.DataTypes;
    using LanguageExt;
    using static LanguageExt.Prelude;
    using static TorvoTor.Utilities.ExceptionHelpers;

    /// <summary>
    /// Represents a path that points to a directory on the filesystem
    /// </summary>
    public class DirectoryPath
    {
        /// <summary>
        /// Holds either the caller's string or, when the directory was created here, the full path
        /// reported by the filesystem.
        /// </summary>
        private readonly string me;

        private DirectoryPath(string value) => me = value;

        /// <summary>
        /// Attempt to create a new DirectoryPath for a directory that already exists
        /// </summary>
        /// <param name="value">The string that represents the fully qualified path to an existing directory on disk</param>
        /// <returns>A new DirectoryPath instance if the path exists, or a failure</returns>
        public static Either<Failure, DirectoryPath> ForExisting(UnsafePath value) =>
            Directory.Exists(value.ToString()) ? new DirectoryPath(value.ToString()) : Failure.New($"The directory {value} does not exists");

        /// <summary>
        /// Create a directory at that location, failing if a directory already exists there
        /// </summary>
        /// <param name="value">The string that represents the path to the directory that should get created</param>
        /// <returns>A new DirectoryPath instance if the operation succeded, or a Failure object</returns>
        public static Either<Failure, DirectoryPath> CreateDirectory(UnsafePath value)
        {
            // A directory that already exists is a Failure here, unlike New, which accepts it.
            return !Directory.Exists(value.ToString()) ? Create(value) : Failure.New($"{value} already exists");
        }

        /// <summary>
        /// Exceptions from creation become a Failure; the stored path is the absolute FullName, so
        /// a relative input like "out" is resolved against the working directory.
        /// </summary>
        private static Either<Failure, DirectoryPath> Create(UnsafePath value)
            => ExceptionHelpers.ToFailureEither(Try(() => Directory.CreateDirectory(value.ToString()).Apply(info => new DirectoryPath(info.FullName))));

        /// <summary>
        /// Create a new DirectoryPath for an existing directory, or create a directory at that location
        /// </summary>
        /// <param name="value">The string that represents the path to the directory that exists or should get created</param>
        /// <returns>A new DirectoryPath instance if the operation succeded, or a Failure object</returns>
        public static Either<Failure, DirectoryPath> New(UnsafePath value)
        {
            // An existing directory keeps the caller's string as given, while a created one stores
            // its absolute path, so the same input can give different strings.
            return !Directory.Exists(value.ToString()) ? Create(value) : new DirectoryPath(value.ToString());
        }

        /// <summary>
        /// Create a new DirectoryPath from the current working directory
        /// </summary>
        /// <returns></returns>
        public static DirectoryPath GetCurrentDirectory()
        {
            return new DirectoryPath(Directory.GetCurrentDirectory());
        }

        /// <summary>
        /// Convert a DirectoryPath to a String
        /// </summary>
        /// <param name="path">The directory path to convert to a string representation</param>
        public static implicit operator string(DirectoryPath path)
        {
            return path.ToString();
        }

        /// <summary>
        /// Serialize a DirectoryPath object to a string
        /// </summary>
        /// <returns>A string that represents an absolute path to a directory on disk</returns>
        public override string ToString()
        {
            return me;
        }
    }
}
