/*
 * Declares the client contract for one descriptor resource as 28 members: seven operations, each
 * offered in four forms. The operations are delete by id, list deletions, list records, get by id,
 * list key changes, create and update. The plain synchronous form returns the model, or nothing
 * for writes. The WithHttpInfo form returns the same result wrapped in ApiResponse, and the Async
 * and AsyncWithHttpInfo forms return Task versions of those two. Every argument besides the string
 * id and the record is optional and defaults to null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    public interface ISpecialEducationEvaluationStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes one record by its string id, and ifMatch may be left out. The plain form returns
        /// nothing, so callers who need the response wrapper use the WithHttpInfo sibling, which
        /// returns ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteSpecialEducationEvaluationStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSpecialEducationEvaluationStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns deletion entries typed as TrackedChanges...Delete, not descriptor records.
        /// Paging uses int? offset and limit, while the change-version window uses long? bounds.
        /// Because totalCount is a nullable bool, null, true and false are three distinct inputs.
        /// </summary>
        List<TrackedChangesMnSpecialEducationEvaluationStatusDescriptorDelete> DeletesSpecialEducationEvaluationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnSpecialEducationEvaluationStatusDescriptorDelete>> DeletesSpecialEducationEvaluationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the deletion feed's parameters plus an int? descriptor id filter in sixth place,
        /// which pushes snapshotIdentifier to seventh. A positional call copied from Deletes or
        /// KeyChanges would put a string where the int? goes and would not compile, so named
        /// arguments are the safer way to call it.
        /// </summary>
        List<MnSpecialEducationEvaluationStatusDescriptor> GetSpecialEducationEvaluationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationEvaluationStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<MnSpecialEducationEvaluationStatusDescriptor>> GetSpecialEducationEvaluationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationEvaluationStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches a single record by string id. It takes ifNoneMatch, where the delete and update
        /// methods take ifMatch, and it also accepts the snapshotIdentifier the list methods use.
        /// </summary>
        MnSpecialEducationEvaluationStatusDescriptor GetSpecialEducationEvaluationStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MnSpecialEducationEvaluationStatusDescriptor> GetSpecialEducationEvaluationStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change feed whose parameter list matches the deletion feed exactly; only its
        /// TrackedChanges...KeyChange element type differs.
        /// </summary>
        List<TrackedChangesMnSpecialEducationEvaluationStatusDescriptorKeyChange> KeyChangesSpecialEducationEvaluationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnSpecialEducationEvaluationStatusDescriptorKeyChange>> KeyChangesSpecialEducationEvaluationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the record, with no id and no ifMatch argument.
        /// </summary>
        void PostSpecialEducationEvaluationStatusDescriptor(MnSpecialEducationEvaluationStatusDescriptor specialEducationEvaluationStatusDescriptor);
        ApiResponse<object> PostSpecialEducationEvaluationStatusDescriptorWithHttpInfo(MnSpecialEducationEvaluationStatusDescriptor specialEducationEvaluationStatusDescriptor);
        /// <summary>
        /// Update takes the id as a separate argument ahead of the record, with the optional
        /// ifMatch last.
        /// </summary>
        void PutSpecialEducationEvaluationStatusDescriptor(string id, MnSpecialEducationEvaluationStatusDescriptor specialEducationEvaluationStatusDescriptor, string ifMatch = null);
        ApiResponse<object> PutSpecialEducationEvaluationStatusDescriptorWithHttpInfo(string id, MnSpecialEducationEvaluationStatusDescriptor specialEducationEvaluationStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous half repeats the seven operations in the same order, with the same
        /// parameter lists and null defaults. It returns Task for the void forms and Task&lt;T&gt;
        /// for the others. The suffix is ordered AsyncWithHttpInfo, and none of these methods takes
        /// a cancellation token.
        /// </summary>
        Task DeleteSpecialEducationEvaluationStatusDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteSpecialEducationEvaluationStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesMnSpecialEducationEvaluationStatusDescriptorDelete>> DeletesSpecialEducationEvaluationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesMnSpecialEducationEvaluationStatusDescriptorDelete>>> DeletesSpecialEducationEvaluationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<MnSpecialEducationEvaluationStatusDescriptor>> GetSpecialEducationEvaluationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationEvaluationStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<MnSpecialEducationEvaluationStatusDescriptor>>> GetSpecialEducationEvaluationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationEvaluationStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<MnSpecialEducationEvaluationStatusDescriptor> GetSpecialEducationEvaluationStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<MnSpecialEducationEvaluationStatusDescriptor>> GetSpecialEducationEvaluationStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesMnSpecialEducationEvaluationStatusDescriptorKeyChange>> KeyChangesSpecialEducationEvaluationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesMnSpecialEducationEvaluationStatusDescriptorKeyChange>>> KeyChangesSpecialEducationEvaluationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostSpecialEducationEvaluationStatusDescriptorAsync(MnSpecialEducationEvaluationStatusDescriptor specialEducationEvaluationStatusDescriptor);
        Task<ApiResponse<object>> PostSpecialEducationEvaluationStatusDescriptorAsyncWithHttpInfo(MnSpecialEducationEvaluationStatusDescriptor specialEducationEvaluationStatusDescriptor);
        Task PutSpecialEducationEvaluationStatusDescriptorAsync(string id, MnSpecialEducationEvaluationStatusDescriptor specialEducationEvaluationStatusDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutSpecialEducationEvaluationStatusDescriptorAsyncWithHttpInfo(string id, MnSpecialEducationEvaluationStatusDescriptor specialEducationEvaluationStatusDescriptor, string ifMatch = null);
    }
}
