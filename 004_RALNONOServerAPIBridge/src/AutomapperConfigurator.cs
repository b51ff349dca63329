/*
 * Builds the AutoMapper configuration between service contract types and API DTOs. Cardholder,
 * Department and SecurityGroup map out to API types; every other map runs from an API type to a
 * service type, for data sent to the services. RepositoryBase builds a new configuration, and a
 * mapper from it, in each constructor.
 */
using RALNONO.Server.API.Bridge.Cardholders;
using RALNONO.Server.API.Bridge.CustomizedField;
using RALNONO.Server.API.Bridge.Diagnostic;
using RALNONO.Server.API.Bridge.DiagnosticScreen;
using RALNONO.Server.API.Bridge.ScheduledAdditionalReadrs;
using RALNONO.Server.API.Bridge.ScheduledMags;
using RALNONO.Server.API.Bridge.Software;
using RALNONO.Server.API.Interface.Data;
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Dto.CustomizedFields;
using AutoMapper;

namespace RALNONO.Server.API.Bridge
{
    public static class AutomapperConfigurator
    {
        public static MapperConfiguration GetAutomapperConfiguraration()
        {
            MapperConfiguration config = new MapperConfiguration(cfg =>
            {
                // Null source members and null source collections stay null in the destination
                // instead of becoming default values or empty collections.
                cfg.AllowNullDestinationValues = true; 
                cfg.AllowNullCollections = true;

                cfg.CreateMap<Cardholders.Cardholder, API_Cardholder>();
                cfg.CreateMap<Cardholders.Department, API_Department>();
                cfg.CreateMap<Cardholders.SecurityGroup, API_SecurityGroup>();
                // SecurityGroup is left unmapped, and CardholderPersonalDetail is copied only when
                // the source's detail is non-null, so a null detail leaves the destination's value
                // as it was.
                cfg.CreateMap<API_Cardholder, Cardholders.Cardholder>()
                    .ForMember(dest => dest.AccessGroupUIDs, action => action.MapFrom(src => src.AccessGroupUIDs))
                    .ForMember(dest => dest.LiftAccessGroupUIDs, action => action.MapFrom(src => src.LiftAccessGroupUIDs))
                    .ForMember(dest => dest.SecurityGroup, action =>
                    {
                        action.Ignore();
                    })
                    .ForMember(s => s.CardholderPersonalDetail, d => d.Condition(cardholder => (cardholder.CardholderPersonalDetail != null)));

                cfg.CreateMap<API_Card, Cardholders.Card>();
                cfg.CreateMap<API_Card, Cards.Card>();
                // Ignoring the Cardholder back-reference, here and for customized fields below,
                // means a mapped child never gets a parent built from the DTO.
                cfg.CreateMap<API_CardholderPersonalDetail, Cardholders.CardholderPersonalDetail>()
                    .ForMember(d => d.Cardholder, a => a.Ignore());
                cfg.CreateMap<API_CardholderCustomizedField, Cardholders.CardholderCustomizedField>()
                    .ForMember(d => d.Cardholder, a => a.Ignore());

                cfg.CreateMap<API_Input, DiagnosticScreen.Input>();
                cfg.CreateMap<API_AlarmState, DiagnosticScreen.AlarmState>();

                cfg.CreateMap<API_GuiOperationData, GuiOperationData>();
                // WindowName receives the string that src.Window's ToString returns.
                cfg.CreateMap<API_OpenWindowData, OpenWindowData>()
                    .ForMember(dest => dest.WindowName, opt => opt.MapFrom(src => src.Window.ToString()));


                // One DTO type feeds the base field and each of the four typed subclasses; the
                // destination type chosen in Map<T> decides which of these maps runs.
                cfg.CreateMap<API_CustomizedField, CustomizedField.CustomizedField>();
                cfg.CreateMap<API_CustomizedField, CustomizedField.StringCustomizedField>();
                cfg.CreateMap<API_CustomizedField, CustomizedField.DateTimeCustomizedField>();
                cfg.CreateMap<API_CustomizedField, CustomizedField.NumberCustomizedField>();
                cfg.CreateMap<API_CustomizedField, CustomizedField.BooleanCustomizedField>();

                cfg.CreateMap<API_ScheduledMAG, ScheduledMags.ScheduledMAG>();
                cfg.CreateMap<API_ScheduledAdditionalReader, ScheduledAdditionalReadrs.ScheduledAdditionalReader>();
                cfg.CreateMap<API_Reader, ScheduledAdditionalReadrs.Reader>();
                cfg.CreateMap<API_WeeklyProgram, ScheduledAdditionalReadrs.WeeklyProgram>();

                // Controller and security group DTOs map into the Diagnostic namespace types,
                // separate from the Cardholders SecurityGroup mapped above.
                cfg.CreateMap<API_Controller, Diagnostic.Controller>();
                cfg.CreateMap<API_SecurityGroup, Diagnostic.SecurityGroup>();
            });

            return config;
        }
    }
}
