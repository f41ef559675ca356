// API interfaces that the API classes of this folder implement and no file of the first commit
// declares. Nothing calls a member through them, so they add none of their own.

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IAssessmentCategoryDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ICommunityProviderLocationsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ICourseRepeatCodeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IGradeTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IInterventionPrescriptionsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ILanguageInstructionProgramServiceDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface INetworkPurposeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ISectionDeliveryDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IStudentCharacteristicDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IStudentGradebookEntriesApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IWeaponDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
}
