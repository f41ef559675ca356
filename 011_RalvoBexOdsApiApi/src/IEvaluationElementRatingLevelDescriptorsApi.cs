/*
 * Declares the client contract for evaluation element rating level descriptors, typed as
 * TpdmEvaluationElementRatingLevelDescriptor. It covers delete, a deleted-resource listing, a
 * paged listing, a fetch by id, a create and an update. Each appears in a blocking and a
 * Task-returning form, and each of those has a WithHttpInfo variant that wraps its result in
 * ApiResponse, for 24 members. Reads accept snapshotIdentifier and writes do not. Delete and put
 * take ifMatch, while the by-id read takes ifNoneMatch.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using Newtonsoft.Json;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must also provide whatever that interface
    /// requires.
    /// </summary>
    public interface IEvaluationElementRatingLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by string id. ifMatch defaults to null, so a caller that omits it passes null.
        /// </summary>
        void DeleteEvaluationElementRatingLevelDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEvaluationElementRatingLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries, not rating level models. minChangeVersion and
        /// maxChangeVersion are long?, so either end of the range can be left null on its own.
        /// </summary>
        List<DeletedResource> DeletesEvaluationElementRatingLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesEvaluationElementRatingLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts the same five filters as the deletes listing, plus totalCount and the int?
        /// evaluationElementRatingLevelDescriptorId. For example, passing totalCount: true and
        /// limit: 10 by name leaves the remaining five parameters null.
        /// </summary>
        List<TpdmEvaluationElementRatingLevelDescriptor> GetEvaluationElementRatingLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationElementRatingLevelDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<TpdmEvaluationElementRatingLevelDescriptor>> GetEvaluationElementRatingLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationElementRatingLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model for a string id. This differs in type from the int? descriptor id
        /// filter on the listing above.
        /// </summary>
        TpdmEvaluationElementRatingLevelDescriptor GetEvaluationElementRatingLevelDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<TpdmEvaluationElementRatingLevelDescriptor> GetEvaluationElementRatingLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model and no id. Its WithHttpInfo twin returns
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostEvaluationElementRatingLevelDescriptor(TpdmEvaluationElementRatingLevelDescriptor evaluationElementRatingLevelDescriptor);
        ApiResponse<Object> PostEvaluationElementRatingLevelDescriptorWithHttpInfo(TpdmEvaluationElementRatingLevelDescriptor evaluationElementRatingLevelDescriptor);
        /// <summary>
        /// Update takes the string id first, then the model, then an optional ifMatch. This is the
        /// same order as its Async and WithHttpInfo forms.
        /// </summary>
        void PutEvaluationElementRatingLevelDescriptor(string id, TpdmEvaluationElementRatingLevelDescriptor evaluationElementRatingLevelDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEvaluationElementRatingLevelDescriptorWithHttpInfo(string id, TpdmEvaluationElementRatingLevelDescriptor evaluationElementRatingLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// The async forms mirror the blocking ones parameter for parameter. None of them accepts a
        /// CancellationToken, so cancellation cannot be requested through these signatures.
        /// </summary>
        Task DeleteEvaluationElementRatingLevelDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteEvaluationElementRatingLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesEvaluationElementRatingLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesEvaluationElementRatingLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<TpdmEvaluationElementRatingLevelDescriptor>> GetEvaluationElementRatingLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationElementRatingLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields the list wrapped in ApiResponse.
        /// GetEvaluationElementRatingLevelDescriptorsAsync yields the list alone.
        /// </summary>
        Task<ApiResponse<List<TpdmEvaluationElementRatingLevelDescriptor>>> GetEvaluationElementRatingLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationElementRatingLevelDescriptorId = null, string snapshotIdentifier = null);
        Task<TpdmEvaluationElementRatingLevelDescriptor> GetEvaluationElementRatingLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<TpdmEvaluationElementRatingLevelDescriptor>> GetEvaluationElementRatingLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostEvaluationElementRatingLevelDescriptorAsync(TpdmEvaluationElementRatingLevelDescriptor evaluationElementRatingLevelDescriptor);
        Task<ApiResponse<Object>> PostEvaluationElementRatingLevelDescriptorAsyncWithHttpInfo(TpdmEvaluationElementRatingLevelDescriptor evaluationElementRatingLevelDescriptor);
        Task PutEvaluationElementRatingLevelDescriptorAsync(string id, TpdmEvaluationElementRatingLevelDescriptor evaluationElementRatingLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// The final member: the async update exposing ApiResponse&lt;Object&gt;. Awaiting
        /// PutEvaluationElementRatingLevelDescriptorAsync produces no value at all.
        /// </summary>
        Task<ApiResponse<Object>> PutEvaluationElementRatingLevelDescriptorAsyncWithHttpInfo(string id, TpdmEvaluationElementRatingLevelDescriptor evaluationElementRatingLevelDescriptor, string ifMatch = null);
    }
}
