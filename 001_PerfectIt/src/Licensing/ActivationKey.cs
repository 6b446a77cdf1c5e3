/*
 * Describes the JSON body that carries a license key. A LicenseData converts to it implicitly by
 * copying its Key.
 */
using TorvoTor.Licensing.DataTypes;
using Newtonsoft.Json;

namespace PerfectIt.Licensing
{
	public class ActivationKey
	{
		[JsonProperty("key")]
		public string Key { get; set; }

		public static implicit operator ActivationKey(LicenseData license) => new ActivationKey
		{
			Key = license.Key
		};
	}
}
