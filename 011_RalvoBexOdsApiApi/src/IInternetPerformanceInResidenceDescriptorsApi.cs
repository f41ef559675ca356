/*
 * Specifies the client operations on internet performance in residence descriptor records. There
 * is a single-record delete, fetch and replace keyed by a string id, a create that takes only the
 * record, and two listing calls: one for current records and one for deleted records. Each
 * operation is offered as a blocking call, a blocking call returning ApiResponse, and an async
 * Task version of each, giving 24 members for an implementer to write alongside IApiAccessor's.
 */
using System.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Classes implementing this must also implement IApiAccessor, so both contracts have to be
    /// satisfied together.
    /// </summary>
    public interface IInternetPerformanceInResidenceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void; of the two blocking delete forms, only the WithHttpInfo one hands back
        /// anything, as ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteInternetPerformanceInResidenceDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteInternetPerformanceInResidenceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Accepts offset, limit, a pair of change-version bounds and snapshotIdentifier, all
        /// optional. For example, a call with only limit: 50 leaves the other four at null.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesInternetPerformanceInResidenceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesInternetPerformanceInResidenceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds totalCount (bool?) and a record-id filter (int?) to the five filters the
        /// deleted-records listing takes. Since bool? has three states, passing false is distinct
        /// from omitting the argument.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInternetPerformanceInResidenceDescriptor> GetInternetPerformanceInResidenceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetPerformanceInResidenceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexInternetPerformanceInResidenceDescriptor>> GetInternetPerformanceInResidenceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetPerformanceInResidenceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes id as a string and two optional strings after it; a positional call with two
        /// strings binds the second one to ifNoneMatch, not snapshotIdentifier.
        /// </summary>
        RalvoBexInternetPerformanceInResidenceDescriptor GetInternetPerformanceInResidenceDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexInternetPerformanceInResidenceDescriptor> GetInternetPerformanceInResidenceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes one record and nothing else; no id or ifMatch can be supplied on creation.
        /// </summary>
        void PostInternetPerformanceInResidenceDescriptor (RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor);
        ApiResponse<Object> PostInternetPerformanceInResidenceDescriptorWithHttpInfo (RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor);
        /// <summary>
        /// The record is the second parameter, after id, so callers passing it positionally must
        /// give the id first.
        /// </summary>
        void PutInternetPerformanceInResidenceDescriptor (string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = null);
        /// <summary>
        /// The wrapper's type argument is Object, so its content is not statically typed to the
        /// record.
        /// </summary>
        ApiResponse<Object> PutInternetPerformanceInResidenceDescriptorWithHttpInfo (string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = null);

        /// <summary>
        /// The async counterparts follow the blocking ones member for member with identical
        /// parameter lists and null defaults. If a default changes on one side and not the other,
        /// switching between the sync and async forms would silently change behaviour.
        /// </summary>
        System.Threading.Tasks.Task DeleteInternetPerformanceInResidenceDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInternetPerformanceInResidenceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns Task&lt;List&lt;DeletedResource&gt;&gt;; awaiting it gives the same list type as
        /// the blocking DeletesInternetPerformanceInResidenceDescriptors.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesInternetPerformanceInResidenceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesInternetPerformanceInResidenceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the full seven-filter parameter list of the blocking listing call, including the
        /// int? internetPerformanceInResidenceDescriptorId.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInternetPerformanceInResidenceDescriptor>> GetInternetPerformanceInResidenceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetPerformanceInResidenceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexInternetPerformanceInResidenceDescriptor>>> GetInternetPerformanceInResidenceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetPerformanceInResidenceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexInternetPerformanceInResidenceDescriptor> GetInternetPerformanceInResidenceDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInternetPerformanceInResidenceDescriptor>> GetInternetPerformanceInResidenceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this plain Task gives no result value; the next member wraps an
        /// ApiResponse&lt;Object&gt; instead.
        /// </summary>
        System.Threading.Tasks.Task PostInternetPerformanceInResidenceDescriptorAsync (RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInternetPerformanceInResidenceDescriptorAsyncWithHttpInfo (RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor);
        System.Threading.Tasks.Task PutInternetPerformanceInResidenceDescriptorAsync (string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = null);
        /// <summary>
        /// As with the other async wrapper forms, "Async" sits before "WithHttpInfo" in the name.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInternetPerformanceInResidenceDescriptorAsyncWithHttpInfo (string id, RalvoBexInternetPerformanceInResidenceDescriptor internetPerformanceInResidenceDescriptor, string ifMatch = null);
    }
}
