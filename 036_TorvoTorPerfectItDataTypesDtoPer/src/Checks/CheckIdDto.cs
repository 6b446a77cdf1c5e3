namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Checks
{
    // ReSharper disable once RedundantNameQualifier
    [JetBrains.Annotations.UsedImplicitly(JetBrains.Annotations.ImplicitUseTargetFlags.WithMembers)]
    [Newtonsoft.Json.JsonConverter(typeof(CheckIdConverter))]
    public sealed partial class CheckIdDto
    {
    }
}
