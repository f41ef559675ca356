// API interfaces that the API classes of this folder implement and no file of the first commit
// declares. Nothing calls a member through them, so they add none of their own.

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public interface IAssessmentItemResultDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IAssessmentReportingMethodDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IDisciplineIncidentParticipationCodeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IHomelessProgramServiceDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IMediumOfInstructionDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IParticipationStatusDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IPostGraduateActivityDeterminationDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IPostSecondaryEventCategoryDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ISectionCharacteristicDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
}
