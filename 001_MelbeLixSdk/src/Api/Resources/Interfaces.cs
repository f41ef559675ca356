// API interfaces that the API classes of this folder implement and no file of the first commit
// declares. Nothing calls a member through them, so they add none of their own.

namespace MelbeLix.Sdk.Api.Resources
{
    public interface IAssessmentAdministrationParticipationsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IEducationOrganizationNetworkAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IProgramEvaluationsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IStaffDisciplineIncidentAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IStudentContactAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IStudentNeglectedOrDelinquentProgramAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor { }
}
