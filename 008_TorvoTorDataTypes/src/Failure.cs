using System;
using LanguageExt.Common;

namespace TorvoTor.DataTypes
{
    /// <summary>
    /// The error value carried as the Left of Either&lt;Failure, T&gt; across the program: a message and its kind.
    /// </summary>
    public class Failure
    {
        public Failure(string message) : this(message, FailureType.Error) { }

        public Failure(string message, FailureType failureType)
        {
            Message = message ?? string.Empty;
            FailureType = failureType;
        }

        public Failure(Exception exception) : this(exception, FailureType.Error) { }

        public Failure(Exception exception, FailureType failureType) : this(exception?.Message, failureType)
        {
            Exception = exception;
        }

        public string Message { get; }

        public FailureType FailureType { get; }

        /// <summary>The kind of failure, by name (the add-in's task pane logs a failure by Name and Description).</summary>
        public string Name => FailureType.ToString();

        /// <summary>What went wrong: the message.</summary>
        public string Description => Message;

        /// <summary>The exception this failure was made from, or null.</summary>
        public Exception Exception { get; }

        public static Failure New(string message) => new Failure(message);

        public static Failure New(string message, FailureType failureType) => new Failure(message, failureType);

        public static Failure New(Exception exception) => new Failure(exception);

        public static Failure New(Exception exception, FailureType failureType) => new Failure(exception, failureType);

        public static Failure New(Error error) =>
            error.Exception.Match(ex => new Failure(ex), () => new Failure(error.Message));

        public override string ToString() => $"{FailureType}: {Message}";
    }
}
