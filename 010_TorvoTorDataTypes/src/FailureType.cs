/*
 * Two categories a failure can be classified as: error or validation.
 */
namespace TorvoTor.DataTypes
{
    public enum FailureType
    {
        Error,
        Validation
    }
}
