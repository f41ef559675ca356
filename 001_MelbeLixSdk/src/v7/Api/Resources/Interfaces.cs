// API interfaces that the API classes of this folder implement and no file of the first commit
// declares. Nothing calls a member through them, so they add none of their own.

namespace MelbeLix.Sdk.v7.Api.Resources
{
    public interface IRestraintEventsApi : MelbeLix.Sdk.Client.IApiAccessor { }
}
