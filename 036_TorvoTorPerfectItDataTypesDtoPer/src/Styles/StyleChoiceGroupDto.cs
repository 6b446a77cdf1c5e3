/*
 * Converts a style group's name and description between this serializable form and the domain
 * StyleChoiceGroup, wrapping each string in its value type inbound and unwrapping it outbound.
 */
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Styles {
  public class StyleChoiceGroupDto {
    public StyleChoiceGroupDto() {
    }

    public string Name { get; set; }

    /// <summary>
    /// Implementation description for the style heading.
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Name and Description go straight to the New factories with no null check here.
    /// </summary>
    public StyleChoiceGroup ToDomain() {
      return StyleChoiceGroup.New(StyleChoiceGroupName.New(this.Name), StyleChoiceGroupDescription.New(this.Description));
    }

    public static StyleChoiceGroupDto FromDomain(StyleChoiceGroup value) {
      return new StyleChoiceGroupDto() {
        Name = value.Name.Value, Description = value.Description.Value
      };
    }
  }
}
