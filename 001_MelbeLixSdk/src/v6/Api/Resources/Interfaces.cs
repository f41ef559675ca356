// API interfaces that the API classes of this folder implement and no file of the first commit
// declares. Nothing calls a member through them, so they add none of their own.

namespace MelbeLix.Sdk.v6.Api.Resources
{
    public interface ILocalEncumbrancesApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IStudentEducationOrganizationResponsibilityAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IStudentProgramAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IStudentProgramAttendanceEventsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IStudentSchoolAttendanceEventsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ISurveyProgramAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor { }
}
