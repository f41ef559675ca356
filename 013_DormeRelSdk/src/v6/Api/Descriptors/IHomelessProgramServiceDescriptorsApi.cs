/*
 * Declares the client contract for the RalvoBexHomelessProgramServiceDescriptor resource: seven
 * operations (delete by id, list deletions, list records, get by id, list key changes, create,
 * replace), each in four shapes. The plain method returns the payload, or nothing for delete,
 * create and replace. Its WithHttpInfo twin returns the same payload wrapped in ApiResponse<T>, or
 * ApiResponse<object> where the plain form is void. Each of those two has an Async counterpart
 * returning a Task of the same result. Every argument after the id or model is nullable or a
 * string defaulting to null, so callers pass only what they need.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must provide that interface's members as well as
    /// the 28 declared here.
    /// </summary>
    public interface IHomelessProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void form hands nothing back to the caller; use the WithHttpInfo form below when the
        /// response object is needed. The id here is a string, while the filter on the Get list
        /// methods is an int?, so the two kinds of id are not interchangeable without conversion.
        /// </summary>
        void DeleteHomelessProgramServiceDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteHomelessProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete records rather than
        /// descriptor models. Unlike the Get list it has no descriptor-id filter, only offset,
        /// limit, the change-version bounds, totalCount and snapshotIdentifier. The change-version
        /// bounds are long? while offset and limit are int?.
        /// </summary>
        List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete> DeletesHomelessProgramServiceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>> DeletesHomelessProgramServiceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Inserts homelessProgramServiceDescriptorId between totalCount and snapshotIdentifier, so
        /// a positional call that reaches snapshotIdentifier needs seven arguments in this exact
        /// order. Named arguments avoid that. Adding a new optional parameter anywhere but the end
        /// could rebind or break existing positional calls.
        /// </summary>
        List<RalvoBexHomelessProgramServiceDescriptor> GetHomelessProgramServiceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? homelessProgramServiceDescriptorId = default(int?), string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexHomelessProgramServiceDescriptor>> GetHomelessProgramServiceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? homelessProgramServiceDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, whereas the delete and replace methods take ifMatch; both default to
        /// null and can be left out.
        /// </summary>
        RalvoBexHomelessProgramServiceDescriptor GetHomelessProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexHomelessProgramServiceDescriptor> GetHomelessProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameter list and order as the Deletes methods, so code that pages through
        /// one can pass identical arguments to the other; only the returned record type differs.
        /// </summary>
        List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange> KeyChangesHomelessProgramServiceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>> KeyChangesHomelessProgramServiceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id or ifMatch argument, unlike the Put pair that
        /// follows.
        /// </summary>
        void PostHomelessProgramServiceDescriptor(RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);
        ApiResponse<object> PostHomelessProgramServiceDescriptorWithHttpInfo(RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);
        /// <summary>
        /// Replace takes the id separately from the model, with ifMatch last so it can be omitted.
        /// </summary>
        void PutHomelessProgramServiceDescriptor(string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<object> PutHomelessProgramServiceDescriptorWithHttpInfo(string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members mirror the synchronous ones above one for one, with the same parameter
        /// names, order and defaults; only the result is wrapped in Task or Task&lt;T&gt;. Changing
        /// a signature in one half without the other breaks that pairing.
        /// </summary>
        Task DeleteHomelessProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteHomelessProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>> DeletesHomelessProgramServiceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorDelete>>> DeletesHomelessProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task<List<RalvoBexHomelessProgramServiceDescriptor>> GetHomelessProgramServiceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? homelessProgramServiceDescriptorId = default(int?), string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexHomelessProgramServiceDescriptor>>> GetHomelessProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? homelessProgramServiceDescriptorId = default(int?), string snapshotIdentifier = null);
        Task<RalvoBexHomelessProgramServiceDescriptor> GetHomelessProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexHomelessProgramServiceDescriptor>> GetHomelessProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>> KeyChangesHomelessProgramServiceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexHomelessProgramServiceDescriptorKeyChange>>> KeyChangesHomelessProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task PostHomelessProgramServiceDescriptorAsync(RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);
        Task<ApiResponse<object>> PostHomelessProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor);
        Task PutHomelessProgramServiceDescriptorAsync(string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutHomelessProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexHomelessProgramServiceDescriptor homelessProgramServiceDescriptor, string ifMatch = null);
    }
}
