// API interfaces that the API classes of this folder implement and no file of the first commit
// declares. Nothing calls a member through them, so they add none of their own.

namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface IStudentCompetencyObjectivesApi : MelbeLix.Sdk.Client.IApiAccessor { }
}
