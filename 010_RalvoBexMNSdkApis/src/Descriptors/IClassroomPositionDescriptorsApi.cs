/*
 * Defines the operations a client offers for classroom position descriptors. These are a paged,
 * change-version-filtered listing, lookup by string id, creation, replacement, deletion, and feeds
 * of deleted and key-changed records. Every operation has a variant that hands back ApiResponse
 * and one that returns only the payload. The whole set is then repeated as Task-returning methods.
 * Optional arguments default to null, so omitted filters are simply not given values.
 */
namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    using RalvoBex.MN.Sdk.Client;
    using RalvoBex.MN.Sdk.Models.Descriptors;
    using RestSharp;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// Same contract shape as ICitizenshipStatusDescriptorsApi, applied here to classroom
    /// positions, using the RalvoBex-prefixed models.
    /// </summary>
    public interface IClassroomPositionDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes by string id. The optional ifMatch defaults to null.
        /// </summary>
        void DeleteClassroomPositionDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Gives the same delete but returns ApiResponse&lt;object&gt;, because nothing typed comes
        /// back.
        /// </summary>
        ApiResponse<object> DeleteClassroomPositionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The result lists TrackedChangesRalvoBexClassroomPositionDescriptorDelete records, not
        /// the descriptors themselves. Every filter here is nullable and optional.
        /// </summary>
        List<TrackedChangesRalvoBexClassroomPositionDescriptorDelete> DeletesClassroomPositionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexClassroomPositionDescriptorDelete>> DeletesClassroomPositionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Adds int? classroomPositionDescriptorId ahead of snapshotIdentifier, compared with the
        /// deletes and key-changes queries. Callers passing arguments by position must shift
        /// accordingly.
        /// </summary>
        List<RalvoBexClassroomPositionDescriptor> GetClassroomPositionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Has the same filters as the plain list, with the list wrapped in ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexClassroomPositionDescriptor>> GetClassroomPositionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Reads one descriptor. It accepts ifNoneMatch rather than ifMatch, plus
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexClassroomPositionDescriptor GetClassroomPositionDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexClassroomPositionDescriptor> GetClassroomPositionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Has the same six optional filters as the deletes query, but yields key-change records.
        /// </summary>
        List<TrackedChangesRalvoBexClassroomPositionDescriptorKeyChange> KeyChangesClassroomPositionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexClassroomPositionDescriptorKeyChange>> KeyChangesClassroomPositionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the model, and returns nothing in this form.
        /// </summary>
        void PostClassroomPositionDescriptor(RalvoBexClassroomPositionDescriptor classroomPositionDescriptor);

        ApiResponse<object> PostClassroomPositionDescriptorWithHttpInfo(RalvoBexClassroomPositionDescriptor classroomPositionDescriptor);

        /// <summary>
        /// Replace requires the id and the model, with ifMatch optional at the end.
        /// </summary>
        void PutClassroomPositionDescriptor(string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null);

        ApiResponse<object> PutClassroomPositionDescriptorWithHttpInfo(string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null);
        /// <summary>
        /// Async counterparts follow in the same order as the synchronous block, with matching
        /// parameters and defaults, each returning Task or Task&lt;T&gt;.
        /// </summary>
        Task DeleteClassroomPositionDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// The name puts Async before WithHttpInfo, as every async wrapper variant in this set
        /// does.
        /// </summary>
        Task<ApiResponse<object>> DeleteClassroomPositionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexClassroomPositionDescriptorDelete>> DeletesClassroomPositionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexClassroomPositionDescriptorDelete>>> DeletesClassroomPositionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The position of classroomPositionDescriptorId matches the synchronous list call.
        /// </summary>
        Task<List<RalvoBexClassroomPositionDescriptor>> GetClassroomPositionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexClassroomPositionDescriptor>>> GetClassroomPositionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The defaults for ifNoneMatch and snapshotIdentifier are the same as in the synchronous
        /// read.
        /// </summary>
        Task<RalvoBexClassroomPositionDescriptor> GetClassroomPositionDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexClassroomPositionDescriptor>> GetClassroomPositionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexClassroomPositionDescriptorKeyChange>> KeyChangesClassroomPositionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexClassroomPositionDescriptorKeyChange>>> KeyChangesClassroomPositionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostClassroomPositionDescriptorAsync(RalvoBexClassroomPositionDescriptor classroomPositionDescriptor);

        Task<ApiResponse<object>> PostClassroomPositionDescriptorAsyncWithHttpInfo(RalvoBexClassroomPositionDescriptor classroomPositionDescriptor);

        Task PutClassroomPositionDescriptorAsync(string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null);

        /// <summary>
        /// Closes the set as the async ApiResponse&lt;object&gt; form of put. A new operation needs
        /// four members, sync and async each with a WithHttpInfo twin, to keep the pattern.
        /// </summary>
        Task<ApiResponse<object>> PutClassroomPositionDescriptorAsyncWithHttpInfo(string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null);
    }
}
