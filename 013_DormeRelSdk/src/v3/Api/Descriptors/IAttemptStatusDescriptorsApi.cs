/*
 * Declares the remote operations for the attempt status descriptor resource: delete one by string
 * id, list deletion records, list descriptors, fetch one, create one and replace one. Each
 * operation appears four times: as a blocking call and as a Task-returning call, and each of those
 * in a plain form and a WithHttpInfo form. The WithHttpInfo form wraps the plain form's payload in
 * ApiResponse, using object where the plain form returns nothing. Every optional argument defaults
 * to null, so callers pass only what they need.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// An implementer has to satisfy IApiAccessor as well as the 24 members declared here.
    /// </summary>
    public interface IAttemptStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void return carries no outcome; callers that need the response use the WithHttpInfo
        /// twin below.
        /// </summary>
        void DeleteAttemptStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAttemptStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource records rather than descriptors. It takes the same paging and
        /// change-version window as the listing call, but no totalCount or descriptor-id argument.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesAttemptStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesAttemptStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The int? attemptStatusDescriptorId is a separate value from the string id taken by the
        /// by-id members, so the two must not be swapped when signatures change.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAttemptStatusDescriptor> GetAttemptStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attemptStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexAttemptStatusDescriptor>> GetAttemptStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attemptStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads take ifNoneMatch, while the delete and put members take ifMatch instead.
        /// </summary>
        RalvoBexAttemptStatusDescriptor GetAttemptStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAttemptStatusDescriptor> GetAttemptStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model, with no id and no ifMatch, unlike the Put pair below.
        /// </summary>
        void PostAttemptStatusDescriptor(RalvoBexAttemptStatusDescriptor attemptStatusDescriptor);
        ApiResponse<object> PostAttemptStatusDescriptorWithHttpInfo(RalvoBexAttemptStatusDescriptor attemptStatusDescriptor);
        void PutAttemptStatusDescriptor(string id, RalvoBexAttemptStatusDescriptor attemptStatusDescriptor, string ifMatch = null);
        ApiResponse<object> PutAttemptStatusDescriptorWithHttpInfo(string id, RalvoBexAttemptStatusDescriptor attemptStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning half mirrors the blocking half one for one, with identical parameters
        /// and defaults, so a signature change has to be made in both halves.
        /// </summary>
        Task DeleteAttemptStatusDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteAttemptStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesAttemptStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesAttemptStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexAttemptStatusDescriptor>> GetAttemptStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attemptStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAttemptStatusDescriptor>>> GetAttemptStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attemptStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAttemptStatusDescriptor> GetAttemptStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAttemptStatusDescriptor>> GetAttemptStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAttemptStatusDescriptorAsync(RalvoBexAttemptStatusDescriptor attemptStatusDescriptor);
        Task<ApiResponse<object>> PostAttemptStatusDescriptorAsyncWithHttpInfo(RalvoBexAttemptStatusDescriptor attemptStatusDescriptor);
        Task PutAttemptStatusDescriptorAsync(string id, RalvoBexAttemptStatusDescriptor attemptStatusDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutAttemptStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexAttemptStatusDescriptor attemptStatusDescriptor, string ifMatch = null);
    }
}
