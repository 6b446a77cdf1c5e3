/*
 * Builds one lazily created AutoMapper mapper that converts between several style DTO formats
 * (Cloud3, TorroTra, Universal, CSV, PerfectIt4) and the legacy Style and StyleItem types and
 * StyleDefinition. ConfigureCommon maps DTOs inward, and ConfigureCoreToAddIn maps the core types
 * back out to DTOs. Both run against the same configuration, so one mapper serves both directions.
 * Several maps hand off to conversion methods such as ToStyleDefinition or ToLegacyStyle. Some
 * outward converters call Mapper again at map time, so that one conversion passes through an
 * intermediate type.
 */
using System;
using AutoMapper;
using TorvoTor.PerfectIt.Core.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Styles.Dto.Csv;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using Style = TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Style;
using StyleItem = TorvoTor.PerfectIt.Styles.Legacy.DataTypes.StyleItem;

namespace TorvoTor.PerfectIt.Core.Styles.Dto
{
    public static class DtoMapper
    {
        /// <summary>
        /// Holds the cached mapper, which stays null until the first read of Mapper builds it.
        /// </summary>
        private static IMapper mapper = null;
        public static IMapper Mapper
        {
            get
            {
                if (mapper == null)
                {
                    // Applies both configuration passes to one expression, so a single mapper
                    // resolves every pair registered below.
                    var mapperConfig = new MapperConfiguration(a => { ConfigureCommon(a); ConfigureCoreToAddIn(a); });
                    mapper = mapperConfig.CreateMapper();
                }
                return mapper;
            }
        }

        /// <summary>
        /// Registers the maps from DTOs into the legacy Style and StyleItem types and into
        /// StyleDefinition.
        /// </summary>
        private static void ConfigureCommon(IProfileExpression a)
        {
            a.CreateMap<Cloud3StyleItemDto, StyleItem>();
            a.CreateMap<TorroTraStyleItemDto, StyleItem>();
            a.CreateMap<UniversalChoiceItemDto, StyleItem>();

            // TestName and TestNumber are ignored, so AutoMapper needs no source for them. The
            // four check fields come from StyleHelper.GetChecks(), keyed by the DTO's
            // StyleRuleType cast to CheckType. IgnoreWord is true only when the rule type is
            // IgnoreWords. Entries 0, 1, 2, 4 and 5 of GetReplacementComponents() fill search,
            // replace, case sensitivity, report description and hidden, and entry 3 is not read
            // here.
            a.CreateMap<CsvStyleItemDto, StyleItem>()
                .ForMember(item => item.TestName, opt => opt.Ignore())
                .ForMember(item => item.TestNumber, opt => opt.Ignore())
                .ForMember(item => item.StyleRuleDescription, opt => opt.MapFrom(dto => StyleHelper.GetChecks()[(CheckType)dto.StyleRuleType].Description))
                .ForMember(item => item.StyleRulePreferenceId, opt => opt.MapFrom(dto => StyleHelper.GetChecks()[(CheckType)dto.StyleRuleType].PreferenceId))
                .ForMember(item => item.StyleRulePreferenceName, opt => opt.MapFrom(dto => StyleHelper.GetChecks()[(CheckType)dto.StyleRuleType].PreferenceName))
                .ForMember(item => item.SectionToDisplay, opt => opt.MapFrom(dto => StyleHelper.GetChecks()[(CheckType)dto.StyleRuleType].Section))
                .ForMember(item => item.IgnoreWord, opt => opt.MapFrom(dto => dto.StyleRuleType == StyleRuleType.IgnoreWords))
                .ForMember(item => item.SearchFor, opt => opt.MapFrom(dto => dto.GetReplacementComponents()[0]))
                .ForMember(item => item.ReplaceWith, opt => opt.MapFrom(dto => dto.GetReplacementComponents()[1]))
                .ForMember(item => item.CaseSensitive, opt => opt.MapFrom(dto => dto.GetReplacementComponents()[2]))
                .ForMember(item => item.Hidden, opt => opt.MapFrom(dto => dto.GetReplacementComponents()[5]))
                .ForMember(item => item.ReportDescription, opt => opt.MapFrom(dto => dto.GetReplacementComponents()[4]));

            a.CreateMap<Cloud3StyleDto, Style>();
            // Parent is left unset when mapping a TorroTra style.
            a.CreateMap<TorroTraStyleDto, Style>().ForMember(item=>item.Parent, opt=>opt.Ignore());
            a.CreateMap<UniversalStyleDto, Style>();
            a.CreateMap<CsvStyleDto, Style>();

            // PerfectIt4 DTOs skip member mapping and build either target through the DTO's own
            // conversion methods.
            a.CreateMap<PerfectIt4StyleDto, StyleDefinition>().ConvertUsing(dto => dto.ToStyleDefinition());
            a.CreateMap<PerfectIt4StyleDto, Style>().ConvertUsing(dto => dto.ToLegacyStyle());

            a.CreateMap<Cloud3StyleDto, StyleDefinition>().ConvertUsing(dto => dto.ToStyleDefinition());
            a.CreateMap<TorroTraStyleDto, StyleDefinition>().ConvertUsing(dto => dto.ToStyleDefinition());
            a.CreateMap<UniversalStyleDto, StyleDefinition>().ConvertUsing(dto => dto.ToStyleDefinition());
            a.CreateMap<CsvStyleDto, StyleDefinition>().ConvertUsing(dto => dto.ToStyleDefinition());
        }

        /// <summary>
        /// Registers the reverse direction, from legacy and core types out to each DTO format.
        /// </summary>
        private static void ConfigureCoreToAddIn(IProfileExpression a)
        {
            a.CreateMap<global::TorvoTor.PerfectIt.Styles.Legacy.DataTypes.StyleItem,
                Dto.Cloud3.Cloud3StyleItemDto>();
            a.CreateMap<global::TorvoTor.PerfectIt.Styles.Legacy.DataTypes.StyleItem,
                    Dto.TorroTra.TorroTraStyleItemDto>();
            a.CreateMap<global::TorvoTor.PerfectIt.Styles.Legacy.DataTypes.StyleItem,
                    Dto.Universal.UniversalChoiceItemDto>();

            // The single CaseSensitive flag feeds both CaseSensitiveFind and CaseSensitiveReplace.
            // StyleOption becomes CheckType, IgnoreWord becomes ExcludeTerm, Hidden becomes
            // ShowInEditor and ReportDescription becomes Notes.
            a.CreateMap<global::TorvoTor.PerfectIt.Styles.Legacy.DataTypes.StyleItem,
                    Dto.Csv.CsvStyleItemDto>()
                .ForMember(item => item.StyleRuleType, opt => opt.MapFrom(dto => dto.StyleRuleType))
                .ForMember(item => item.CheckType, opt => opt.MapFrom(dto => dto.StyleOption))
                .ForMember(item => item.StylePreference, opt => opt.MapFrom(dto => dto.StylePreference))
                .ForMember(item => item.AlternativeStyleOption, opt => opt.MapFrom(dto => dto.AlternativeStyleOption))
                .ForMember(item => item.ExcludeTerm, opt => opt.MapFrom(dto => dto.IgnoreWord))
                .ForMember(item => item.SearchFor, opt => opt.MapFrom(dto => dto.SearchFor))
                .ForMember(item => item.CaseSensitiveFind, opt => opt.MapFrom(dto => dto.CaseSensitive))
                .ForMember(item => item.CaseSensitiveReplace, opt => opt.MapFrom(dto => dto.CaseSensitive))
                .ForMember(item => item.ReplaceWith, opt => opt.MapFrom(dto => dto.ReplaceWith))
                .ForMember(item => item.ShowInEditor, opt => opt.MapFrom(dto => dto.Hidden))
                .ForMember(item => item.Notes, opt => opt.MapFrom(dto => dto.ReportDescription));


            // The Cloud3 Name is taken from the style's Parent, and Version is always written as
            // 3.
            a.CreateMap<Style, Dto.Cloud3.Cloud3StyleDto>()
                .ForMember(item => item.Name, opt => opt.MapFrom(dto => dto.Parent))
                .ForMember(item => item.Version, opt => opt.MapFrom(dto => 3));
            a.CreateMap<Style, Dto.TorroTra.TorroTraStyleDto>();
            a.CreateMap<Style, Dto.Universal.UniversalStyleDto>();
            a.CreateMap<Style, Dto.Csv.CsvStyleItemDto>();
            a.CreateMap<Style, Dto.Csv.CsvStyleDto>();
            // Data carries the whole StyleDefinition as produced by Serializer.Serialize,
            // alongside the plain Name and Edition.
            a.CreateMap<StyleDefinition, PerfectIt4StyleDto>()
                .ForMember(item => item.Name, opt => opt.MapFrom(dto => dto.Name))
                .ForMember(item => item.Edition, opt => opt.MapFrom(dto => dto.Edition))
                .ForMember(item => item.Data, opt => opt.MapFrom(dto => Serializer.Serialize(dto)));
            // Converts in two steps. The Style first becomes a StyleDefinition, which then goes
            // through the StyleDefinition-to-PerfectIt4StyleDto map above via a nested Mapper
            // call.
            a.CreateMap<Style, PerfectIt4StyleDto>()
                .ConvertUsing(dto => Mapper.Map<PerfectIt4StyleDto>(dto.ToStyleDefinition()));
            // Converts the definition to a legacy Style first, then reuses the
            // Style-to-Cloud3StyleDto map, including its Parent-to-Name rule and fixed version.
            a.CreateMap<StyleDefinition, Cloud3StyleDto>()
                .ConvertUsing(dto => Mapper.Map<Cloud3StyleDto>(dto.ToLegacyStyle()));
            // TorroTra is the one outward StyleDefinition conversion that goes straight to the
            // DTO, without passing through a legacy Style.
            a.CreateMap<StyleDefinition, TorroTraStyleDto>()
                .ConvertUsing(dto => dto.ToTorroTraStyleDto());
            // Goes through a legacy Style and then the plain Style-to-UniversalStyleDto map.
            a.CreateMap<StyleDefinition, UniversalStyleDto>()
                .ConvertUsing(dto => Mapper.Map<UniversalStyleDto>(dto.ToLegacyStyle()));
            // Goes through a legacy Style and then the Style-to-CsvStyleDto map.
            a.CreateMap<StyleDefinition, CsvStyleDto>()
                .ConvertUsing(dto => Mapper.Map<CsvStyleDto>(dto.ToLegacyStyle()));
        }
    }
}
