/*
 * Declares the client contract for student identification system descriptor records. It has seven
 * operations: delete by id, list deletions, list records, get one by id, list key changes, create
 * and update. Each operation comes in four forms. The plain form returns the body or nothing, and
 * the WithHttpInfo form wraps the same result in MelbeLix.Sdk.Client.ApiResponse. Each of these
 * has an Async twin that returns a Task of the same type. Optional parameters default to null, so
 * callers pass only the ones they need.
 */
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends MelbeLix.Sdk.Client.IApiAccessor, so an implementation must provide that interface's
    /// members as well as the twenty-eight methods declared here.
    /// </summary>
    public interface IStudentIdentificationSystemDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller who needs the response details for a delete must use the
        /// WithHttpInfo form. id is required, and an omitted ifMatch is null.
        /// </summary>
        void DeleteStudentIdentificationSystemDescriptorById(string id, string ifMatch = default);
        /// <summary>
        /// Takes the same arguments as the plain delete. The result is typed
        /// ApiResponse&lt;object&gt; because the plain form has no body to type it with.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteStudentIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = default);
        /// <summary>
        /// Every parameter is optional, so a call with no arguments passes six nulls and leaves
        /// paging and version bounds unset.
        /// </summary>
        List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete> DeletesStudentIdentificationSystemDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete>> DeletesStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Has one more filter than the deletion and key-change listings,
        /// studentIdentificationSystemDescriptorId, which is an int? unlike the string id of the
        /// ById methods. For example, GetStudentIdentificationSystemDescriptors(limit: 25) sets
        /// limit to 25 and leaves the other six arguments null.
        /// </summary>
        List<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? studentIdentificationSystemDescriptorId = default, string snapshotIdentifier = default);
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? studentIdentificationSystemDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// Fetches a single record by its string id rather than a list. ifNoneMatch and
        /// snapshotIdentifier may be omitted and are then null.
        /// </summary>
        RalvoBexStudentIdentificationSystemDescriptor GetStudentIdentificationSystemDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        /// <summary>
        /// Takes the same six optional parameters as the deletion listing, in the same order, but
        /// yields KeyChange entries instead of Delete entries.
        /// </summary>
        List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange> KeyChangesStudentIdentificationSystemDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange>> KeyChangesStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Create takes only the record, with no id and no ifMatch, unlike Put.
        /// </summary>
        void PostStudentIdentificationSystemDescriptor(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<object> PostStudentIdentificationSystemDescriptorWithHttpInfo(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        /// <summary>
        /// id and the record are required and come first; ifMatch is optional and comes last.
        /// </summary>
        void PutStudentIdentificationSystemDescriptor(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = default);
        MelbeLix.Sdk.Client.ApiResponse<object> PutStudentIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = default);
        /// <summary>
        /// From here on, each synchronous method above has an async counterpart with the same
        /// parameters in the same order. Void forms become Task and valued forms become
        /// Task&lt;T&gt;. The suffix order is AsyncWithHttpInfo, not WithHttpInfoAsync.
        /// </summary>
        Task DeleteStudentIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = default);
        Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteStudentIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);
        Task<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete>> DeletesStudentIdentificationSystemDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete>>> DeletesStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Keeps the seven optional parameters of the synchronous listing in the same positions, so
        /// positional calls carry over unchanged when switching to async.
        /// </summary>
        Task<List<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? studentIdentificationSystemDescriptorId = default, string snapshotIdentifier = default);
        Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>>> GetStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? studentIdentificationSystemDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// Resolves to a single record rather than a list, just like the synchronous ById lookup.
        /// </summary>
        Task<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        Task<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange>> KeyChangesStudentIdentificationSystemDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange>>> KeyChangesStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Returns a bare Task, so completion is the only outcome visible through this form.
        /// </summary>
        Task PostStudentIdentificationSystemDescriptorAsync(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostStudentIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        /// <summary>
        /// Takes the same required id and record and the same optional trailing ifMatch as the
        /// synchronous Put.
        /// </summary>
        Task PutStudentIdentificationSystemDescriptorAsync(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = default);
        Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutStudentIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = default);
    }
}
