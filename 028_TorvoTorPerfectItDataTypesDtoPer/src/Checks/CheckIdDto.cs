namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Checks
{
    using LanguageExt;
    using DataType = TorvoTor.PerfectIt.DataTypes.Checks;

    /// <summary>
    /// PerfectIt4 DTO of a check id: the id's text, a number or a GUID.
    /// </summary>
    public class CheckIdDto
    {
        private string _value;

        public CheckIdDto()
        {
        }

        public string Value
        {
            get => _value;
            set => _value = value;
        }

        public DataType.CheckId ToDomain()
        {
            return DataType.CheckId.New(Value);
        }

        public static CheckIdDto FromDomain(DataType.CheckId value)
        {
            return new CheckIdDto
            {
                Value = value.Value
            };
        }
    }
}
