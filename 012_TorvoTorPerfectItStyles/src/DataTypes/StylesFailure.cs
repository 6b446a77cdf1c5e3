/*
 * Gathers the failures reported by style operations, each one tagged FailureType.InvalidArgument.
 * The fields are single shared Failure values, while the methods build a new Failure whose message
 * includes the given id or check.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.Styles.DataTypes
{
  public static class StylesFailure
  {
    /// <summary>
    /// The message ends with "the id " and contains no id itself.
    /// </summary>
    public static readonly Failure CannotFindStyleChoices           = Failure.New("No Style Choice exists with the id ", FailureType.InvalidArgument);
    public static readonly Failure FailedToAddStyleToCache          = Failure.New("Failed to add a Style to the cache", FailureType.InvalidArgument);
    public static readonly Failure StyleDoesNotExist                = Failure.New("Style does not exist", FailureType.InvalidArgument);
    public static readonly Failure FailedToDeserializeStyle         = Failure.New("Unable to deserialize the style into the expected type", FailureType.InvalidArgument);
    public static readonly Failure StyleIdCannotContainDecimalPoint = Failure.New("Style Id cannot contain a decimal point", FailureType.InvalidArgument);
    public static readonly Failure StyleIdCannotEndWithSpace        = Failure.New("Style Id cannot end with a space", FailureType.InvalidArgument);
    public static readonly Failure StyleDoesNotHaveAParent          = Failure.New("Style does not have a parent", FailureType.InvalidArgument);
    /// <summary>
    /// StyleAlreadyExists("House") gives the message "House already exists"; a null id joins as an
    /// empty string, giving " already exists".
    /// </summary>
    public static Failure StyleAlreadyExists(string styleId) => Failure.New(styleId +" already exists",  FailureType.InvalidArgument);
    public static Failure StyleAlreadyExistsAsBuiltInStyle(string styleId) => Failure.New(styleId + " already exists as a built-in style",  FailureType.InvalidArgument);
    public static Failure NoStyleRulesFoundFor(CheckType check) => Failure.New($"Unable to find Style rules for {check.DisplayName}", FailureType.InvalidArgument);
  }
}
