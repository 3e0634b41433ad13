/*
 * Declares the AutoMapper maps between stored entities, controller-module DTOs and view models.
 * Bootstrapper adds it to the one shared mapper. Members map by matching names unless a ForMember
 * overrides them, and ReverseMap also adds the opposite direction.
 */
using AutoMapper;
using ControllerSubModule.Models;
using Org.BouncyCastle.Bcpg.OpenPgp;
using QuadeMex.Entities;
using QuadeMex.Models;
using QuadeMex.Models.AirKeys;
using QuadeMex.Resources;

namespace QuadeMex
{
    public class QuadeMexProfile : Profile
    {
        public QuadeMexProfile()
        {
            CreateMap<ControllerSubModule.SelteZo.SelteZoContainer, Entities.KeyMetadata>();
            CreateMap<ControllerSubModule.SelteZo.SelteZoController, Entities.ControlPoint>();
            // SubTitle is the control point count followed by the localized AppResource.Doors
            // text, for example 3 control points gives "3 " plus that text.
            CreateMap<KeyMetadata, KeyVm>()
                .ForMember(x => x.SubTitle, expression => expression.MapFrom(metadata => $"{metadata.ControlPoints.Count} {AppResource.Doors}"))
                .ReverseMap();

            // The view model flattens the dates from the nested KeyInfo. On the way back,
            // KeyMetadataId is filled from the nested KeyMetadata's Id.
            CreateMap<ControlPoint, ControlPointVm>()
                .ForMember(x => x.IssuedDate, expression => expression.MapFrom(point => point.KeyInfo.DateIssued))
                .ForMember(x => x.ValidDate, expression => expression.MapFrom(point => point.KeyInfo.ValidDue))
                .ForMember(x => x.KeyMetadata, expression => expression.MapFrom(point => point.KeyInfo))
                .ReverseMap()
                .ForMember(x => x.KeyMetadataId, expression => expression.MapFrom(point => point.KeyMetadata.Id));

            CreateMap<ControllerSubModule.Models.ControlPointDto, ControlPointVm>()
                .ForMember(x => x.SerialNumber, expression => expression.MapFrom(point => point.Serial));

            CreateMap<ControllerSubModule.Models.ScheduleDto, ScheduleItemVm>()
                .ForMember(x => x.IsActive, expression => expression.MapFrom(point => true));

            CreateMap<UsedHistoryRecord, DeviceInfoLastUsedTemplate>();

            // Air keys mapping
            CreateMap<AirKeyMetadata, AirKeyVm>()
                .ForMember(x => x.SubTitle, expression => expression.MapFrom(metadata => $"{metadata.Readers.Count} {AppResource.Doors}"))
                .ReverseMap();

            CreateMap<AirReader, AirReaderVm>()
                .ReverseMap();

            CreateMap<AirKeyUsedHistoryRecord, AirKeyHistory>();
            // name is mis-leading. In new master project ControlPointDto is a View of a ControlPoint
            CreateMap<ControlPointDto, ControlPoint>(MemberList.None)
                .ForMember(x => x.SerialNumber, expression => expression.MapFrom(point => point.Serial))
                .ForMember(x => x.IsProtocol485, expression => expression.MapFrom(point => point.IsProtocol485))
                .ForMember(x => x.Location, expression => expression.MapFrom(point => point.Location))
                .ForMember(x => x.MasterSerialNumber, expression => expression.MapFrom(point => point.MasterSerialNumber))
                .ForMember(x => x.Name, expression => expression.MapFrom(point => point.Name))
                .ForMember(x => x.AlarmLocation, expression => expression.MapFrom(point => point.AlarmLocation));
        }
    }
}
