/*
 * Adds an activation flag, style and product locks and a grace period in days to the base expiry
 * properties. It converts them to and from a compact string and a string dictionary. ToString
 * appends the Y/N flag and then the lock and grace characters after the base text, and FromString
 * reads them from positions 6 to 9, so both must keep the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.Licensing.DataTypes
{
	public class TimedLicenseProperties : ExpiryProperties
	{
		private bool activationRequired = false;
		private StyleLocks styleLock = StyleLocks.None;
		private ProductLocks productLock = ProductLocks.None;
		private byte gracePeriod = 0;

		public TimedLicenseProperties()
		{
			// Dictionary conversion starts from these defaults, so any absent key keeps them.
			Expiry = DateTime.Today.AddYears(1);
			ActivationRequired = true;
			StyleLock = StyleLocks.None;
			ProductLock = ProductLocks.None;
			GracePeriod = 0;
		}

		public bool ActivationRequired
		{
			get => activationRequired;
			set => activationRequired = value;
		}

		public StyleLocks StyleLock
		{
			get => styleLock;
			set => styleLock = value;
		}

		public ProductLocks ProductLock
		{
			get => productLock;
			set => productLock = value;
		}

		public byte GracePeriod
		{
			get => gracePeriod;
			set => gracePeriod = value;
		}

		public override string ToString()
		{
			// Trailing fields are omitted while they and all later ones are default. A later
			// non-default field still writes the earlier ones to keep positions aligned, so grace
			// 3 with no locks writes both lock characters.
			return base.ToString() +
				(ActivationRequired ? 'Y' : 'N') +
				((StyleLock == StyleLocks.None) && (ProductLock == ProductLocks.None) && (GracePeriod == 0) 
					? string.Empty
					: StyleLock.ToChars()) +
				((ProductLock == ProductLocks.None) && (GracePeriod == 0)
					? string.Empty
					: ProductLock.ToChars()) +
				((GracePeriod == 0)
					? string.Empty
					: GracePeriod.ToChars());
		}

		public override string ToDisplayString()
		{
			var sb = new System.Text.StringBuilder();
			return sb.AppendLine(base.ToDisplayString())
				.Append("Expiry + grace used a flag")
				.AppendLine(ActivationRequired ? "Y" : "N")
				.AppendLine("StyleLocks used: " + StyleLock.ToDisplayString())
				.AppendLine("ProductLocks used: " + ProductLock.ToDisplayString())
				.AppendLine($"Grace Period: {GracePeriod}")
				.ToString();
		}

		public override bool FromString(string input)
		{
			if (!base.FromString(input))
			{
				return false;
			}

			// Position 6 must be Y or N or parsing fails. Positions 7 to 9 are optional, and a
			// shorter input leaves those fields as they were.
			if (input.Length > 6)
			{
				char useGracePeriod = input[6];

				if ((useGracePeriod != 'Y') &&
					(useGracePeriod != 'N'))
				{
					return false;
				}

				ActivationRequired = useGracePeriod == 'Y';
			}

			if (input.Length > 7)
			{
				StyleLock = StyleLocksExtensions.FromChars(input[7]);
			}

			if (input.Length > 8)
			{
				ProductLock = ProductLocksExtensions.FromChars(input[8]);
			}

			if (input.Length > 9)
			{
				// The cast keeps only the low 8 bits of the character code.
				GracePeriod = (byte)input[9];
			}

			return true;
		}

		/// <summary>
		/// Adds 0 to 255 days, so grace 14 gives a date 14 days after Expiry.
		/// </summary>
		public DateTime GetExpiryWithGrace() => Expiry.AddDays(GracePeriod);

		public static implicit operator Dictionary<string, string>(TimedLicenseProperties properties)
		{
			// ExpiryExtended carries ActivationRequired as Y or N, after a yyMMdd date.
			return new Dictionary<string, string>
			{ 
				{"ExpiryDate", properties.Expiry.ToString("yyMMdd")},
				{"ExpiryExtended", properties.ActivationRequired ? "Y" : "N" },
				{"StyleLock", properties.StyleLock.ToChars() },
				{"ProductLock", properties.ProductLock.ToChars() },
				{"GracePeriod", properties.GracePeriod.ToChars() }
			};
		}

		public static implicit operator TimedLicenseProperties(Dictionary<string, string> dictionary)
		{
			var props = new TimedLicenseProperties();

			// Date and flag are joined so the flag lands at position 6 for FromString.
			if (dictionary.ContainsKey("ExpiryDate") && dictionary.ContainsKey("ExpiryExtended"))
			{
				props.FromString(dictionary["ExpiryDate"] + dictionary["ExpiryExtended"]);
			}

			if (dictionary.ContainsKey("StyleLock"))
			{
				props.StyleLock = StyleLocksExtensions.FromChars(dictionary["StyleLock"]);
			}

			if (dictionary.ContainsKey("ProductLock"))
			{
				props.ProductLock = ProductLocksExtensions.FromChars(dictionary["ProductLock"]);
			}

			if (dictionary.ContainsKey("GracePeriod"))
			{
				// An empty value gives the null character and so a grace of 0.
				props.GracePeriod = (byte)dictionary["GracePeriod"].ToCharArray().FirstOrDefault();
			}

			return props;
		}
	}
}
