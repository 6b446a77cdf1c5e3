namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies data fields that are mapped at the data source.
	/// </summary>
	public class WdMappedDataFields : System.IEquatable<WdMappedDataFields>
	{
		/// <summary>
		/// The mapped field uniquely identifies each data source record.
		/// </summary>
		public static readonly int wdUniqueIdentifier = 1;
		/// <summary>
		/// The mapped field is used to generate a salutation.
		/// </summary>
		public static readonly int wdCourtesyTitle = 2;
		/// <summary>
		/// The mapped field used for the merged document's recipient first name.
		/// </summary>
		public static readonly int wdFirstName = 3;
		/// <summary>
		/// The mapped field used for the merged document's recipient middle name.
		/// </summary>
		public static readonly int wdMiddleName = 4;
		/// <summary>
		/// The mapped field used for the merged document's recipient last name.
		/// </summary>
		public static readonly int wdLastName = 5;
		/// <summary>
		/// The mapped field used for the merged document's recipient suffix.
		/// </summary>
		public static readonly int wdSuffix = 6;
		/// <summary>
		/// The mapped field used for the merged document's recipient nickname.
		/// </summary>
		public static readonly int wdNickname = 7;
		/// <summary>
		/// The mapped field used for the merged document's recipient job title.
		/// </summary>
		public static readonly int wdJobTitle = 8;
		/// <summary>
		/// The mapped field used for the merged document's recipient company.
		/// </summary>
		public static readonly int wdCompany = 9;
		/// <summary>
		/// The mapped field used for the merged document's recipient address1.
		/// </summary>
		public static readonly int wdAddress1 = 10;
		/// <summary>
		/// The mapped field used for the merged document's recipient address2.
		/// </summary>
		public static readonly int wdAddress2 = 11;
		/// <summary>
		/// The mapped field used for the merged document's recipient city.
		/// </summary>
		public static readonly int wdCity = 12;
		/// <summary>
		/// The mapped field used for the merged document's recipient state.
		/// </summary>
		public static readonly int wdState = 13;
		/// <summary>
		/// The mapped field used for the merged document's recipient postal (ZIP) code.
		/// </summary>
		public static readonly int wdPostalCode = 14;
		/// <summary>
		/// The mapped field used for the merged document's recipient country or region.
		/// </summary>
		public static readonly int wdCountryRegion = 15;
		/// <summary>
		/// The mapped field used for the merged document's recipient business telephone number.
		/// </summary>
		public static readonly int wdBusinessPhone = 16;
		/// <summary>
		/// The mapped field used for the merged document's recipient business fax number.
		/// </summary>
		public static readonly int wdBusinessFax = 17;
		/// <summary>
		/// The mapped field used for the merged document's recipient home telephone number.
		/// </summary>
		public static readonly int wdHomePhone = 18;
		/// <summary>
		/// The mapped field used for the merged document's recipient home fax number.
		/// </summary>
		public static readonly int wdHomeFax = 19;
		/// <summary>
		/// The mapped field used for the merged document's recipient Email address.
		/// </summary>
		public static readonly int wdEmailAddress = 20;
		/// <summary>
		/// The mapped field used for the merged document's recipient Internet address.
		/// </summary>
		public static readonly int wdWebPageURL = 21;
		/// <summary>
		/// The mapped field used for the merged document's recipient spouse courtesy title.
		/// </summary>
		public static readonly int wdSpouseCourtesyTitle = 22;
		/// <summary>
		/// The mapped field used for the merged document's recipient spouse first name.
		/// </summary>
		public static readonly int wdSpouseFirstName = 23;
		/// <summary>
		/// The mapped field used for the merged document's recipient spouse middle name.
		/// </summary>
		public static readonly int wdSpouseMiddleName = 24;
		/// <summary>
		/// The mapped field used for the merged document's recipient spouse last name.
		/// </summary>
		public static readonly int wdSpouseLastName = 25;
		/// <summary>
		/// The mapped field used for the merged document's recipient spouse nickname.
		/// </summary>
		public static readonly int wdSpouseNickname = 26;
		/// <summary>
		/// The mapped field used for the merged document's recipient ruby first name.
		/// </summary>
		public static readonly int wdRubyFirstName = 27;
		/// <summary>
		/// The mapped field used for the merged document's recipient ruby last name.
		/// </summary>
		public static readonly int wdRubyLastName = 28;
		/// <summary>
		/// The mapped field used for the merged document's recipient address3.
		/// </summary>
		public static readonly int wdAddress3 = 29;
		/// <summary>
		/// The mapped field used for the merged document's recipient department.
		/// </summary>
		public static readonly int wdDepartment = 30;
		/// <summary>
		/// Named fields run 1 to 30 without gaps, and 0 has no name. A wrapper built from 0, or
		/// from any number above 30, is still created and compared normally.
		/// </summary>
		private readonly int value;
		/// <summary>
		/// Reads the field directly, so a null wrapper throws NullReferenceException instead of
		/// giving a default number.
		/// </summary>
		public static implicit operator int(WdMappedDataFields v) { return v.value; }
		/// <summary>
		/// Returns a fresh object every time. Two conversions of 12 are equal by == and Equals but
		/// are different references, so reference-based collections or ReferenceEquals treat them
		/// as distinct.
		/// </summary>
		public static implicit operator WdMappedDataFields(int v) { return new WdMappedDataFields(v); }
		/// <summary>
		/// Returns true for the same reference or both null. A null left side against a wrapper
		/// returns false. Otherwise the call goes to Equals, which compares the held ints.
		/// </summary>
		public static bool operator ==(WdMappedDataFields x, WdMappedDataFields y){ return x == (y as object) ? true : (x as object) == null ? false : x.Equals(y); }
		public static bool operator !=(WdMappedDataFields x, WdMappedDataFields y){ return !(x == y); }
		/// <summary>
		/// The null check uses the overloaded != and therefore reduces to a reference check. For a
		/// non-null other, only the held ints are compared.
		/// </summary>
		public virtual bool Equals(WdMappedDataFields other) => other != null && value.Equals(other.value);
		/// <summary>
		/// Requires the object to be this exact wrapper type. A boxed int or a different wrapper
		/// holding the same number is never equal.
		/// </summary>
		public override bool Equals(object obj) => !(obj is null) && obj is WdMappedDataFields v && Equals(v);
		/// <summary>
		/// Returns the field value, so equal fields hash alike, and for example wdEmailAddress
		/// hashes to 20. Because Equals compares the same int, the type works as a dictionary key.
		/// </summary>
		public override int GetHashCode() => value;

		/// <summary>
		/// Private, so the implicit conversion from int is the only way to make an instance.
		/// </summary>
		private WdMappedDataFields(int v) { value = v; }
	}
}
