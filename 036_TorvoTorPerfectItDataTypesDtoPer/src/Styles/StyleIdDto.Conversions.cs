/*
 * Maps a style identifier between its DTO and the domain StyleId, copying Name and Edition in both
 * directions.
 */
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles;

public partial class StyleIdDto
{

    /// <summary>
    /// An Edition of 2.5 gives "Name.2.5"; the invariant culture keeps the dot as the decimal
    /// separator.
    /// </summary>
    public override string ToString() => Edition <= 0 
        ? Name 
        : $"{Name}.{Edition.ToString("#.###", System.Globalization.CultureInfo.InvariantCulture)}";

    public DataTypes.Styles.StyleId ToDomain()=> DataTypes.Styles.StyleId.New(Name, Edition);
    
    public static StyleIdDto FromDomain(DataTypes.Styles.StyleId value) =>
        new()
        {
            Name = value.Name, 
            Edition = value.Edition,
        };
}
