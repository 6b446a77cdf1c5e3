/*
 * Wraps a default file path code in a value-compared class and exposes the codes as named Int32
 * constants. A code converts freely between the class and Int32. Equality, the != operator and the
 * hash all come down to comparing or returning that integer.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
	public class WdDefaultFilePath : IEquatable<WdDefaultFilePath>
	{
		private readonly int value;

		/// <summary>
		/// A null WdDefaultFilePath cannot be converted, because reading the field on it throws.
		/// </summary>
		public static implicit operator Int32(WdDefaultFilePath v) => v.value;

		public static implicit operator WdDefaultFilePath(Int32 v) => new WdDefaultFilePath(v);

		public static Boolean operator ==(WdDefaultFilePath x, WdDefaultFilePath y)
		{
			if (x != (object)y)
			{
				if(x is null)
				{
					return false;
				}
				return x.Equals(y);
			}

			return true;
		}

		public static Boolean operator !=(WdDefaultFilePath x, WdDefaultFilePath y) => !(x == y);

		public virtual Boolean Equals(WdDefaultFilePath other) => other != null && (value.Equals(other.value));

		public override Boolean Equals(Object obj) => obj != null && (obj is WdDefaultFilePath instance && Equals(instance));

		public override Int32 GetHashCode() => value;

		private WdDefaultFilePath(Int32 v)
		{
			value = v;
		}

		public static readonly Int32 wdDocumentsPath = 0;
		public static readonly Int32 wdPicturesPath = 1;
		public static readonly Int32 wdUserTemplatesPath = 2;
		public static readonly Int32 wdWorkgroupTemplatesPath = 3;
		public static readonly Int32 wdUserOptionsPath = 4;
		public static readonly Int32 wdAutoRecoverPath = 5;
		public static readonly Int32 wdToolsPath = 6;
		public static readonly Int32 wdTutorialPath = 7;
		public static readonly Int32 wdStartupPath = 8;
		public static readonly Int32 wdProgramPath = 9;
		public static readonly Int32 wdGraphicsFiltersPath = 10;
		public static readonly Int32 wdTextConvertersPath = 11;
		public static readonly Int32 wdProofingToolsPath = 12;
		public static readonly Int32 wdTempFilePath = 13;
		public static readonly Int32 wdCurrentFolderPath = 14;
		public static readonly Int32 wdStyleGalleryPath = 15;
		/// <summary>
		/// The listed codes skip 16 to 18 and resume at 19. Those skipped integers still convert
		/// into instances, since nothing checks them against this list.
		/// </summary>
		public static readonly Int32 wdBorderArtPath = 19;
	}
}
