namespace TorvoTor.PerfectIt.Styles.Serialization.Xml.TorroTra.Dto
{
    using System.Collections.Generic;
    using System.Linq;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
    using LanguageExt;
    using Style = TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Style;
    using System.Diagnostics;
    using TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions;
    using System;

    #region Namespace Imports

    using System.Xml.Serialization;
    #endregion Namespace Imports


    /// <summary>
    /// The TorroTra Pft DTO
    /// </summary>
    #region Y Type Annotations

    public class TorroTraPftDto


    #endregion Y Type Annotations
    {
        #region Y Type Annotations

        /// <summary>
        /// Backing list for Items. It can be null, or be set to null, until Items is next read; the
        /// getter then stores a new empty list, so callers never see null from Items.
        /// </summary>
        private List<TorroTraPftItemDto> items;
        private string name;
        /// <summary>
        /// Defaults to 0. A DTO read back by XmlSerializer keeps this value, because the Version
        /// property is not serialized.
        /// </summary>
        private decimal version;


        #endregion Y Type Annotations

        /// <summary>
        /// Initializes a new instance of the <see cref="TorroTraPftDto"/> class.
        /// </summary>
        #region Y Type Annotations

        public TorroTraPftDto()
        {
            Tracer.TraceEnter($"{nameof(TorroTraPftDto)}.ctor", null, null, null);
            // Raw Stopwatch ticks, not a running Stopwatch. TraceLeave gets the start and end
            // ticks and works out the duration from them.
            var stopwatch = Stopwatch.GetTimestamp();

            try
            {
            }
            catch (global::System.Exception exception)
            {
                // Records the leave with the exception as its only named value before rethrowing.
                // A bare throw keeps the original stack trace.
                Tracer.TraceLeave($"{nameof(TorroTraPftDto)}.ctor", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "Exception" }, new object[] { exception });
                throw;
            }
            // Reached only when no exception was thrown, so a call leaves one leave trace, either
            // here or in the catch.
            Tracer.TraceLeave($"{nameof(TorroTraPftDto)}.ctor", null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }



        #endregion Y Type Annotations

        /// <summary>
        /// Static fields are initialised before their first use, so the constructor above can use
        /// this logger even though it is declared later.
        /// </summary>
        private static LoggerAdapter Tracer = LogManagerAdapter.GetLogger(typeof(TorroTraPftDto));

        #region Properties

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        #region X Type Annotations

        #region X Attribute System.Xml.Serialization.XmlIgnore
                [System.Xml.Serialization.XmlIgnore]
#endregion X Attribute  System.Xml.Serialization.XmlIgnore
        public string Name
        {
            // Because of XmlIgnore, a DTO filled by XmlSerializer keeps Name null, and ToStyle
            // copies that null into the Style unchanged.
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        #endregion X Type Annotations

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        #region X Type Annotations

        #region X Attribute System.Xml.Serialization.XmlIgnore
                [System.Xml.Serialization.XmlIgnore]
#endregion X Attribute  System.Xml.Serialization.XmlIgnore
        public decimal Version
        {
            get
            {
                return version;
            }
            set
            {
                version = value;
            }
        }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        #region X Type Annotations

        public List<TorroTraPftItemDto> Items { get => items ?? (items = new List<TorroTraPftItemDto>()); set => items = value; }


        #endregion X Type Annotations

        #endregion X Type Annotations

        #endregion Properties

        #region Methods

        /// <summary>
        /// To the domain.
        /// </summary>
        /// <returns>StyleDefinition.</returns>
        #region X Type Annotations

        public StyleDefinition ToDomain()
        {
            Tracer.TraceEnter($"{nameof(TorroTraPftDto)}.{nameof(ToDomain)}", null, null, null);
            // The start timestamp is taken after the enter trace, so the time spent writing that
            // trace is not counted.
            var stopwatch = Stopwatch.GetTimestamp();
            StyleDefinition result;

            try
            {
                // ToStyleDefinition yields an option. When it holds no value, IfNone substitutes
                // StyleDefinition.Empty, so the caller gets that instead of a null or an exception
                // from this step.
                result = ToStyle().ToStyleDefinition().IfNone(StyleDefinition.Empty);
            }
            catch (global::System.Exception exception)
            {
                Tracer.TraceLeave($"{nameof(TorroTraPftDto)}.{nameof(ToDomain)}", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "Exception" }, new object[] { exception });
                throw;
            }
            // The result is logged under a null name, the same shape used by every success trace
            // in this class.
            Tracer.TraceLeave($"{nameof(TorroTraPftDto)}.{nameof(ToDomain)}", null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        #endregion X Type Annotations

        /// <summary>
        /// To the style.
        /// </summary>
        /// <returns>Style.</returns>
        #region X Type Annotations

        public Style ToStyle()
        {
            Tracer.TraceEnter($"{nameof(TorroTraPftDto)}.{nameof(ToStyle)}", null, null, null);
            var stopwatch = Stopwatch.GetTimestamp();
            Style style;

            try
            {
                // Fields the DTO does not carry are fixed here: Parent and DisplayName become
                // empty strings and IsBuiltInStyle is false. Each item is converted with
                // ToStyleItem. For example, a deserialized DTO with two items becomes a Style with
                // Name null, Version 0 and two items. A DTO whose list was never set gives an
                // empty item list rather than failing.
                style = new Style
                {
                    Name = Name,
                    Version = Version,
                    Parent = string.Empty,
                    DisplayName = string.Empty,
                    Items = Items.Map(s => s.ToStyleItem()).ToList(),
                    IsBuiltInStyle = false
                };
            }
            catch (global::System.Exception exception)
            {
                Tracer.TraceLeave($"{nameof(TorroTraPftDto)}.{nameof(ToStyle)}", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "Exception" }, new object[] { exception });
                throw;
            }
            Tracer.TraceLeave($"{nameof(TorroTraPftDto)}.{nameof(ToStyle)}", null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { style });
            return style;
        }

        #endregion X Type Annotations

        /// <summary>
        /// Froms the domain.
        /// </summary>
        /// <param name="style">The style.</param>
        /// <returns>TorroTraPftDto.</returns>
        #region X Type Annotations

        #region X Attribute System.Diagnostics.CodeAnalysis.SuppressMessage
                [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
#endregion X Attribute  System.Diagnostics.CodeAnalysis.SuppressMessage
        public static TorroTraPftDto FromDomain(StyleDefinition style)
        {
            // The incoming style is logged as the only named argument before any conversion runs.
            Tracer.TraceEnter($"{nameof(TorroTraPftDto)}.{nameof(FromDomain)}", null, new[] { nameof(style) }, new object[] { style });
            var stopwatch = Stopwatch.GetTimestamp();
            TorroTraPftDto result;

            try
            {
                // ToStyle gives an option, and Map calls FromStyle only when it holds a Style;
                // otherwise IfNone returns an empty DTO. The fallback argument is evaluated before
                // IfNone runs, so a new DTO, with its own constructor trace, is built on every
                // call, even when the conversion succeeds.
                result = style.ToStyle().Map(FromStyle).IfNone(new TorroTraPftDto());
            }
            catch (global::System.Exception exception)
            {
                Tracer.TraceLeave($"{nameof(TorroTraPftDto)}.{nameof(FromDomain)}", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "Exception" }, new object[] { exception });
                throw;
            }
            Tracer.TraceLeave($"{nameof(TorroTraPftDto)}.{nameof(FromDomain)}", null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Froms the style.
        /// </summary>
        /// <param name="style">The style.</param>
        /// <returns>TorroTraPftDto.</returns>
        #region X Type Annotations

        public static TorroTraPftDto FromStyle(Style style)
        {
            // Also used as the method group passed to Map in FromDomain, so each successful
            // FromDomain call writes a nested FromStyle trace.
            Tracer.TraceEnter($"{nameof(TorroTraPftDto)}.{nameof(FromStyle)}", null, new[] { nameof(style) }, new object[] { style });
            var stopwatch = Stopwatch.GetTimestamp();
            TorroTraPftDto result;

            try
            {
                // Copies Name and Version, which XmlSerializer will then leave out, and converts
                // each item with FromStyleItem. ToList builds a new list, so the DTO does not
                // share the Style's list instance.
                result = new TorroTraPftDto
                {
                    Name = style.Name,
                    Version = style.Version,
                    Items = style.Items.Map(TorroTraPftItemDto.FromStyleItem).ToList(),
                };
            }
            catch (global::System.Exception exception)
            {
                Tracer.TraceLeave($"{nameof(TorroTraPftDto)}.{nameof(FromStyle)}", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "Exception" }, new object[] { exception });
                throw;
            }
            Tracer.TraceLeave($"{nameof(TorroTraPftDto)}.{nameof(FromStyle)}", null, stopwatch, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        #endregion X Type Annotations

        #endregion X Type Annotations

        #endregion Methods
    }
}
