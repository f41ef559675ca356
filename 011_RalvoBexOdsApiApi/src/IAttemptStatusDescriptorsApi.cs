/*
 * Declares the client contract for attempt status descriptor records, with the same six operations
 * and four call forms as the other descriptor contracts. Reads return
 * RalvoBexAttemptStatusDescriptor objects or lists of them, and the deletion listing returns
 * DeletedResource. The record listing offers a single int? descriptor id as its only field filter.
 * Every parameter apart from the id and the record body is optional and defaults to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so implementers must satisfy that interface in addition to these
    /// twenty-four members.
    /// </summary>
    public interface IAttemptStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Needs the string id. Leaving out ifMatch passes null.
        /// </summary>
        void DeleteAttemptStatusDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because the void form has no typed body to wrap.
        /// </summary>
        ApiResponse<Object> DeleteAttemptStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Limited to paging with int? offset and limit, long? change-version bounds, and
        /// snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesAttemptStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesAttemptStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// The attemptStatusDescriptorId filter is int?, but the by-id fetch below takes a string
        /// id, so the two identifiers cannot be swapped without conversion.
        /// </summary>
        List<RalvoBexAttemptStatusDescriptor> GetAttemptStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attemptStatusDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexAttemptStatusDescriptor>> GetAttemptStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attemptStatusDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Optional ifNoneMatch and snapshotIdentifier follow the required string id.
        /// </summary>
        RalvoBexAttemptStatusDescriptor GetAttemptStatusDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexAttemptStatusDescriptor> GetAttemptStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the descriptor, while replace takes an id and the descriptor
        /// separately.
        /// </summary>
        void PostAttemptStatusDescriptor (RalvoBexAttemptStatusDescriptor attemptStatusDescriptor);

        ApiResponse<Object> PostAttemptStatusDescriptorWithHttpInfo (RalvoBexAttemptStatusDescriptor attemptStatusDescriptor);

        void PutAttemptStatusDescriptor (string id, RalvoBexAttemptStatusDescriptor attemptStatusDescriptor, string ifMatch = null);

        ApiResponse<Object> PutAttemptStatusDescriptorWithHttpInfo (string id, RalvoBexAttemptStatusDescriptor attemptStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// The Task forms keep each blocking method's parameters and defaults unchanged, so
        /// signatures must be edited in step across all four variants.
        /// </summary>
        Task DeleteAttemptStatusDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteAttemptStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesAttemptStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesAttemptStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexAttemptStatusDescriptor>> GetAttemptStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attemptStatusDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexAttemptStatusDescriptor>>> GetAttemptStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attemptStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAttemptStatusDescriptor> GetAttemptStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexAttemptStatusDescriptor>> GetAttemptStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAttemptStatusDescriptorAsync (RalvoBexAttemptStatusDescriptor attemptStatusDescriptor);

        Task<ApiResponse<Object>> PostAttemptStatusDescriptorAsyncWithHttpInfo (RalvoBexAttemptStatusDescriptor attemptStatusDescriptor);
        Task PutAttemptStatusDescriptorAsync (string id, RalvoBexAttemptStatusDescriptor attemptStatusDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutAttemptStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexAttemptStatusDescriptor attemptStatusDescriptor, string ifMatch = null);
    }
}
