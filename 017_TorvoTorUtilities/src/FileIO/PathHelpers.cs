namespace TorvoTor.Utilities.FileIO
{
    using System;
    using System.IO;
    using TorvoTor.DataTypes;
    using LanguageExt;
    using static LanguageExt.Prelude;

    /// <summary>
    /// Functionality associated with manipulating file & directory paths
    /// </summary>
    public static class PathHelpers
    {
        /// <summary>
        /// Load the file at a specific FilePath
        /// </summary>
        /// <param name="path">The path to a file on disk</param>
        /// <returns>A file stream handle on success, or a Error on failure.  This function to throw an exception if the file doesn't exist.</returns>
        public static Either<Failure, FileStream> Load(this FilePath path) => File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

        /// <summary>
        /// Traverse a given directory and create a sequence of FilePath objects that represent the files contained in the directory
        /// </summary>
        /// <param name="path">The directory to scan</param>
        /// <returns>An Either object returning either a Seq of FilePath objects that are contained in the directory or a Failure</returns>
        public static Either<Failure, Seq<FilePath>> Files(this DirectoryPath path) => ForDirectory(path);

        /// <summary>
        /// Traverse a given directory and create a sequence of FilePath objects that represent the files contained in the directory
        /// </summary>
        /// <param name="path">The directory to scan</param>
        /// <returns>An Either object returning either a Seq of FilePath objects that are contained in the directory or a Failure</returns>
        public static Either<Failure, Seq<FilePath>> Files(this UnsafePath path) => path.MatchPath<Seq<FilePath>>(ForDirectory, filePath => Right<Failure, Seq<FilePath>>(Seq1(filePath)));

        /// <summary>
        /// Entries whose names fail UnsafePath validation are dropped silently, but one that
        /// vanishes before the existence check turns the whole result into a Failure.
        /// </summary>
        private static Either<Failure, Seq<FilePath>> ForDirectory(DirectoryPath path) =>
            from filePaths in Directory.EnumerateFiles(path)
                .Map(UnsafePath.New).Rights()
                .Map(FilePath.ForExisting).Traverse(x => x)
            select filePaths.ToSeq();

        /// <summary>
        /// Perform an action based on whether the file system path points to a DirectoryPath or FilePath instance
        /// </summary>
        /// <param name="path">The path to evaluate</param>
        /// <param name="directory">The action to perform if the path points to a directory</param>
        /// <param name="file">The action to perform if the path points to a file</param>
        /// <typeparam name="T">The type of value to return from the provided actions</typeparam>
        /// <returns>A value of type T if the operation succeeds, or returns a Failure on failure</returns>
        public static Either<Failure, T> MatchPath<T>(
            this UnsafePath path,
            Func<DirectoryPath, Either<Failure, T>> directory,
            Func<FilePath, Either<Failure, T>> file) => MatchPath(path, directory,file, Left<Failure, T>);

        /// <summary>
        /// Perform an action based on whether the file system path points to a DirectoryPath or FilePath instance
        /// </summary>
        /// <param name="path">The path to evaluate</param>
        /// <param name="directory">The action to perform if the path points to a directory</param>
        /// <param name="file">The action to perform if the path points to a file</param>
        /// <typeparam name="T">The type of value to return from the provided actions</typeparam>
        /// <returns>A value of type T if the operation succeeds, or returns a Failure on failure</returns>
        public static Either<Failure, T> MatchPath<T>(
            this UnsafePath path,
            Func<DirectoryPath, T> directory,
            Func<FilePath, T> file) => MatchPath(path, x => Right<Failure, T>(directory(x)), x => Right<Failure, T>(file(x)), Left<Failure, T>);

        /// <summary>
        /// Perform an action based on whether the file system path points to a DirectoryPath or FilePath instance
        /// </summary>
        /// <param name="path">The path to evaluate</param>
        /// <param name="directory">The action to perform if the path points to a directory</param>
        /// <param name="file">The action to perform if the path points to a file</param>
        /// <param name="fallback">The action to perform if there is neither a file or a directory at the specified location</param>
        /// <typeparam name="T">The type of value to return from the provided actions</typeparam>
        /// <returns>A value of type T if the operation succeeds, or returns a Failure on failure</returns>
        public static T MatchPath<T>(
            this UnsafePath path,
            Func<DirectoryPath, T> directory,
            Func<FilePath, T> file,
            Func<Failure, T> fallback)
            => (DirectoryPath.ForExisting(path).Case, FilePath.ForExisting(path).Case) switch
            {
                (DirectoryPath x, _) => directory(x),
                (_, FilePath x) => file(x),
                _ => fallback(new Failure($"There isn't either a file or a directory at {path}"))
            };
    }
}
