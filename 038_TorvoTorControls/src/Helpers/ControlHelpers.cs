// Written new: DropDownList greys out the chosen item when it is disabled; the list's items come
// from other assemblies (e.g. a style list item with a Disabled flag), so the flag is read by name.
namespace TorvoTor.Controls.Helpers
{
	public static class ControlHelpers
	{
		/// <summary>
		/// True when the item has a bool property Disabled that is set; null and other items are enabled.
		/// </summary>
		public static bool IsListItemDisabled(object item)
		{
			var property = item?.GetType().GetProperty("Disabled");
			return property?.PropertyType == typeof(bool) && (bool)property.GetValue(item);
		}
	}
}
