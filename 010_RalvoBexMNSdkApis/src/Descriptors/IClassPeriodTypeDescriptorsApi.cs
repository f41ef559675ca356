/*
 * Gives callers create, replace, fetch, delete and change-feed access to class period type
 * descriptors, each both as a direct call and as a call returning an ApiResponse. Its members are
 * grouped with synchronous calls first and Task-based calls after, in matching order. All query
 * filters are nullable with null defaults, so an empty call applies no filter values at all.
 */
namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    using RalvoBex.MN.Sdk.Client;
    using RalvoBex.MN.Sdk.Models.Descriptors;
    using RestSharp;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// Same contract shape as ICitizenshipStatusDescriptorsApi, applied here to class period types.
    /// The model types here carry the Mn prefix, not RalvoBex.
    /// </summary>
    public interface IClassPeriodTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletion is addressed by a string id. An optional ifMatch value can be passed, and it
        /// defaults to null.
        /// </summary>
        void DeleteClassPeriodTypeDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Has the same inputs as the plain delete, but the result is wrapped in
        /// ApiResponse&lt;object&gt; since no body type is declared.
        /// </summary>
        ApiResponse<object> DeleteClassPeriodTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns TrackedChangesMnClassPeriodTypeDescriptorDelete entries. Paging is given as int?
        /// offset and limit, and the change window as long? minChangeVersion and maxChangeVersion.
        /// </summary>
        List<TrackedChangesMnClassPeriodTypeDescriptorDelete> DeletesClassPeriodTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesMnClassPeriodTypeDescriptorDelete>> DeletesClassPeriodTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Differs from the deletes query by one extra int? classPeriodTypeDescriptorId argument,
        /// placed just before snapshotIdentifier. Named arguments avoid mixing up these positions.
        /// </summary>
        List<MnClassPeriodTypeDescriptor> GetClassPeriodTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? classPeriodTypeDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<MnClassPeriodTypeDescriptor>> GetClassPeriodTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? classPeriodTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The single-item read takes ifNoneMatch where the write operations take ifMatch, and it
        /// also accepts a snapshotIdentifier.
        /// </summary>
        MnClassPeriodTypeDescriptor GetClassPeriodTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<MnClassPeriodTypeDescriptor> GetClassPeriodTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Uses exactly the parameter list of the deletes query. The element type is the key-change
        /// tracked record.
        /// </summary>
        List<TrackedChangesMnClassPeriodTypeDescriptorKeyChange> KeyChangesClassPeriodTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesMnClassPeriodTypeDescriptorKeyChange>> KeyChangesClassPeriodTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Posting carries no id, while the put below needs one. Neither returns the stored model.
        /// </summary>
        void PostClassPeriodTypeDescriptor(MnClassPeriodTypeDescriptor classPeriodTypeDescriptor);

        ApiResponse<object> PostClassPeriodTypeDescriptorWithHttpInfo(MnClassPeriodTypeDescriptor classPeriodTypeDescriptor);

        /// <summary>
        /// Takes the string id, the replacement model and an optional ifMatch, in that order.
        /// </summary>
        void PutClassPeriodTypeDescriptor(string id, MnClassPeriodTypeDescriptor classPeriodTypeDescriptor, string ifMatch = null);

        ApiResponse<object> PutClassPeriodTypeDescriptorWithHttpInfo(string id, MnClassPeriodTypeDescriptor classPeriodTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async half starts here and mirrors every synchronous member above one for one,
        /// wrapping each result in Task.
        /// </summary>
        Task DeleteClassPeriodTypeDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteClassPeriodTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesMnClassPeriodTypeDescriptorDelete>> DeletesClassPeriodTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesMnClassPeriodTypeDescriptorDelete>>> DeletesClassPeriodTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Keeps the classPeriodTypeDescriptorId slot in the same position as the synchronous list
        /// call.
        /// </summary>
        Task<List<MnClassPeriodTypeDescriptor>> GetClassPeriodTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? classPeriodTypeDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<MnClassPeriodTypeDescriptor>>> GetClassPeriodTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? classPeriodTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Keeps the ifNoneMatch and snapshotIdentifier defaults of the synchronous by-id read.
        /// </summary>
        Task<MnClassPeriodTypeDescriptor> GetClassPeriodTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<MnClassPeriodTypeDescriptor>> GetClassPeriodTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesMnClassPeriodTypeDescriptorKeyChange>> KeyChangesClassPeriodTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesMnClassPeriodTypeDescriptorKeyChange>>> KeyChangesClassPeriodTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostClassPeriodTypeDescriptorAsync(MnClassPeriodTypeDescriptor classPeriodTypeDescriptor);

        Task<ApiResponse<object>> PostClassPeriodTypeDescriptorAsyncWithHttpInfo(MnClassPeriodTypeDescriptor classPeriodTypeDescriptor);

        Task PutClassPeriodTypeDescriptorAsync(string id, MnClassPeriodTypeDescriptor classPeriodTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// The final async member pairs with the synchronous put WithHttpInfo and returns
        /// Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        Task<ApiResponse<object>> PutClassPeriodTypeDescriptorAsyncWithHttpInfo(string id, MnClassPeriodTypeDescriptor classPeriodTypeDescriptor, string ifMatch = null);
    }
}
