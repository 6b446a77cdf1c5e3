/*
 * Holds a check identifier as a string normalised to either a GUID or an integer, and maps it to
 * and from the domain CheckId. The string constructor is the gate that accepts only those two
 * forms.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using System;
using Newtonsoft.Json;
using DataType = TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt5.Checks {

    public partial class CheckIdDto {

        private String value;

        public CheckIdDto(int value) {
            this.Value = value.ToString();
        }

        public CheckIdDto(Guid value) {
            this.Value = value.ToString();
        }

        /// <summary>
        /// GUID parsing is tried first, so any accepted GUID spelling is rewritten in
        /// Guid.ToString's lowercase hyphenated form, while "042" becomes "42". Anything else
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public CheckIdDto(string value) {
            if (Guid.TryParse(value, out Guid guidvalue)) {
                this.Value = guidvalue.ToString();
                return;
            }
            if (Int32.TryParse(value, out Int32 intvalue)) {
                this.Value = intvalue.ToString();
                return;
            }

            throw new ArgumentOutOfRangeException("value", "CheckId did not parse into a GUID or integer");
        }

        public String Value { get => value; set => this.value = value; }

        /// <summary>
        /// Only GUID values count as custom, so integer identifiers return false.
        /// </summary>
        public bool IsCustomCheck() => Prelude.parseGuid(this.Value).IsSome;

        public DataType.CheckId ToDomain() => DataType.CheckId.New(Value);
        /// <summary>
        /// The domain string is passed back through the string constructor, so it must again parse
        /// as a GUID or an integer.
        /// </summary>
        public static CheckIdDto FromDomain(DataType.CheckId value) => new CheckIdDto(value.Value);
    }
}
