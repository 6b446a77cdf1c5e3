namespace TorvoTor.Utilities.FileIO
{
    using System.IO;
    using TorvoTor.DataTypes;
    using LanguageExt;
    using static LanguageExt.Prelude;

    /// <summary>
    /// Represents a string that could be a valid path according to the filesystem
    /// </summary>
    public class UnsafePath
    {
        private readonly string value;

        private UnsafePath(string value)
        {
            this.value = value;
        }

        /// <summary>
        /// Create a new UnsafePath instance with the specified value.  The path may or may not exist.
        /// </summary>
        /// <param name="value">The string representation of the path</param>
        /// <returns>A new UnsafePath object containing the value</returns>
        public static Either<Failure, UnsafePath> New(string value) => IsValidFilesystemValue(value).Bind(x => Right<Failure, UnsafePath>(new UnsafePath(x)));

        /// <summary>
        /// Only characters from Path.GetInvalidPathChars are rejected; whether the path exists, or
        /// contains characters invalid in file names, is not checked.
        /// </summary>
        private static Either<Failure, string> IsValidFilesystemValue(string value)
            => !value.ContainsAny(Path.GetInvalidPathChars()) ? value : Failure.New(nameof(value)+" : " + value + " : is not a valid file path");

        /// <summary>
        /// Perform an implicit conversion to a string
        /// </summary>
        /// <param name="path">The UnsafePath value to convert</param>
        public static implicit operator string(UnsafePath path)
        {
            // The string is returned exactly as it was validated, with no normalisation.
            return path.ToString();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return value;
        }
    }
}
