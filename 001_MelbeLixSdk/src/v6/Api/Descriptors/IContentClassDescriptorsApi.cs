/*
 * Declares the client-side contract for content class descriptor records as a single interface
 * deriving from IApiAccessor. It covers seven operations: delete one by id, list delete entries,
 * list records, fetch one by id, list key changes, create, and update. Each operation comes in
 * four forms. There is a plain synchronous call, a synchronous WithHttpInfo call that wraps its
 * result in ApiResponse, and the two matching Task-returning async forms, which take the same
 * parameters. The shown code ties no call order or shared state to these members, and an
 * implementing class supplies all of their behaviour.
 */
namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    using System;
    using System.Collections.Generic;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.v6.Models.Descriptors;

    /// <summary>
    /// A class implementing this interface must provide all 28 members below, plus whatever
    /// IApiAccessor requires. Adding or changing a signature here therefore breaks every
    /// implementer until it is updated to match.
    /// </summary>
    public interface IContentClassDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a required string, and ifMatch defaults to null, so callers may omit it. The
        /// void return gives the caller nothing back; the WithHttpInfo twin below is the form that
        /// hands back an ApiResponse.
        /// </summary>
        void DeleteContentClassDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; where the plain form returns void, so this is the
        /// variant to use when the caller needs the wrapped response rather than nothing.
        /// </summary>
        ApiResponse<Object> DeleteContentClassDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Every paging and change-version argument is a nullable type, and default for a nullable
        /// is null, not zero. For example, omitting offset passes null rather than 0. The elements
        /// are TrackedChangesRalvoBexContentClassDescriptorDelete entries, not descriptor records.
        /// </summary>
        List<TrackedChangesRalvoBexContentClassDescriptorDelete> DeletesContentClassDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorDelete>> DeletesContentClassDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same optional filters as the delete listing plus contentClassDescriptorId.
        /// That id is an int? here, while the by-id lookup below takes a string id, so the two
        /// identifiers are not interchangeable in these signatures.
        /// </summary>
        List<RalvoBexContentClassDescriptor> GetContentClassDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? contentClassDescriptorId = default, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexContentClassDescriptor>> GetContentClassDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? contentClassDescriptorId = default, string snapshotIdentifier = null);

        /// <summary>
        /// Returns a single record instead of a list. Both ifNoneMatch and snapshotIdentifier
        /// default to null, so only id must be supplied.
        /// </summary>
        RalvoBexContentClassDescriptor GetContentClassDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexContentClassDescriptor> GetContentClassDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Has the same parameter list as DeletesContentClassDescriptors and differs only in
        /// returning KeyChange entries.
        /// </summary>
        List<TrackedChangesRalvoBexContentClassDescriptorKeyChange> KeyChangesContentClassDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>> KeyChangesContentClassDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// The create call takes only the record body; unlike the update below, it has no id and no
        /// ifMatch argument.
        /// </summary>
        void PostContentClassDescriptor(RalvoBexContentClassDescriptor contentClassDescriptor);

        ApiResponse<Object> PostContentClassDescriptorWithHttpInfo(RalvoBexContentClassDescriptor contentClassDescriptor);

        /// <summary>
        /// The update call needs both the string id and the body, with ifMatch optional.
        /// </summary>
        void PutContentClassDescriptor(string id, RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null);

        ApiResponse<Object> PutContentClassDescriptorWithHttpInfo(string id, RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null);

        /// <summary>
        /// The async members mirror the synchronous ones parameter for parameter and default for
        /// default. A plain Task stands in for each void result, so awaiting it yields no value.
        /// </summary>
        System.Threading.Tasks.Task DeleteContentClassDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteContentClassDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexContentClassDescriptorDelete>> DeletesContentClassDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorDelete>>> DeletesContentClassDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<RalvoBexContentClassDescriptor>> GetContentClassDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? contentClassDescriptorId = default, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexContentClassDescriptor>>> GetContentClassDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? contentClassDescriptorId = default, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexContentClassDescriptor> GetContentClassDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexContentClassDescriptor>> GetContentClassDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>> KeyChangesContentClassDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexContentClassDescriptorKeyChange>>> KeyChangesContentClassDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);

        /// <summary>
        /// Like its synchronous counterpart, the async create takes the body as its only argument.
        /// </summary>
        System.Threading.Tasks.Task PostContentClassDescriptorAsync(RalvoBexContentClassDescriptor contentClassDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostContentClassDescriptorAsyncWithHttpInfo(RalvoBexContentClassDescriptor contentClassDescriptor);

        System.Threading.Tasks.Task PutContentClassDescriptorAsync(string id, RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutContentClassDescriptorAsyncWithHttpInfo(string id, RalvoBexContentClassDescriptor contentClassDescriptor, string ifMatch = null);
    }
}
