/*
 * Declares the operations a client for learning standard equivalence strength descriptors must
 * offer: list, fetch one by id, create, replace, delete one, and list deleted records. Every
 * operation comes as a blocking call returning the plain result, a blocking WithHttpInfo call
 * returning ApiResponse<T>, and two Task-returning async forms that mirror those two. The
 * parameter lists follow the same pattern as the other descriptor clients, differing only in the
 * entity type and the name of the list query's descriptor id filter. All four forms of an
 * operation must be kept in step.
 */
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// An implementing class must also satisfy IApiAccessor. Optional defaults are taken from this
    /// declaration whenever callers hold the interface type.
    /// </summary>
    public interface ILearningStandardEquivalenceStrengthDescriptorsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// Identifies the record by its string id; ifMatch can be left out. The blocking form
        /// returns void, so a caller who needs the wrapped response calls the WithHttpInfo form
        /// instead.
        /// </summary>
        void DeleteLearningStandardEquivalenceStrengthDescriptorById (string id, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> DeleteLearningStandardEquivalenceStrengthDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Yields DeletedResource entries, not strength descriptors. The window is set by int?
        /// offset and limit followed by long? minimum and maximum change versions.
        /// </summary>
        List<DeletedResource> DeletesLearningStandardEquivalenceStrengthDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>> DeletesLearningStandardEquivalenceStrengthDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The association list query filters on learningStandardEquivalenceStrengthDescriptor as a
        /// string, but this query filters on learningStandardEquivalenceStrengthDescriptorId as an
        /// int?. In both queries the filter sits between totalCount and snapshotIdentifier.
        /// </summary>
        List<RalvoBexLearningStandardEquivalenceStrengthDescriptor> GetLearningStandardEquivalenceStrengthDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardEquivalenceStrengthDescriptorId = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexLearningStandardEquivalenceStrengthDescriptor>> GetLearningStandardEquivalenceStrengthDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardEquivalenceStrengthDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Pairs the required string id with an optional ifNoneMatch and snapshotIdentifier;
        /// ifMatch appears only on replace and delete.
        /// </summary>
        RalvoBexLearningStandardEquivalenceStrengthDescriptor GetLearningStandardEquivalenceStrengthDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBexLearningStandardEquivalenceStrengthDescriptor> GetLearningStandardEquivalenceStrengthDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create passes the whole descriptor with no separate id, while replace adds the id ahead
        /// of the body.
        /// </summary>
        void PostLearningStandardEquivalenceStrengthDescriptor (RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor);
        RalvoBex.OdsApi.Client.ApiResponse<object> PostLearningStandardEquivalenceStrengthDescriptorWithHttpInfo (RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor);
        void PutLearningStandardEquivalenceStrengthDescriptor (string id, RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> PutLearningStandardEquivalenceStrengthDescriptorWithHttpInfo (string id, RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor, string ifMatch = null);
        /// <summary>
        /// The async delete returns a bare Task, and its WithHttpInfo form returns
        /// Task&lt;ApiResponse&lt;object&gt;&gt;. These mirror the blocking pair, with the same
        /// parameters in the same order.
        /// </summary>
        Task DeleteLearningStandardEquivalenceStrengthDescriptorByIdAsync (string id, string ifMatch = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<object>> DeleteLearningStandardEquivalenceStrengthDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesLearningStandardEquivalenceStrengthDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>>> DeletesLearningStandardEquivalenceStrengthDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexLearningStandardEquivalenceStrengthDescriptor>> GetLearningStandardEquivalenceStrengthDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardEquivalenceStrengthDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexLearningStandardEquivalenceStrengthDescriptor>>> GetLearningStandardEquivalenceStrengthDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardEquivalenceStrengthDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexLearningStandardEquivalenceStrengthDescriptor> GetLearningStandardEquivalenceStrengthDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBexLearningStandardEquivalenceStrengthDescriptor>> GetLearningStandardEquivalenceStrengthDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostLearningStandardEquivalenceStrengthDescriptorAsync (RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor);
        Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PostLearningStandardEquivalenceStrengthDescriptorAsyncWithHttpInfo (RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor);
        Task PutLearningStandardEquivalenceStrengthDescriptorAsync (string id, RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor, string ifMatch = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PutLearningStandardEquivalenceStrengthDescriptorAsyncWithHttpInfo (string id, RalvoBexLearningStandardEquivalenceStrengthDescriptor learningStandardEquivalenceStrengthDescriptor, string ifMatch = null);
    }
}
