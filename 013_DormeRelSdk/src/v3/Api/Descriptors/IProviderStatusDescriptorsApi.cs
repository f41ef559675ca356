/*
 * Declares the operations a client offers for provider status descriptor records, each in four
 * forms: a blocking call returning the bare result, a blocking call returning that result inside
 * ApiResponse, and Task-based versions of both. Records can be deleted, fetched and replaced by
 * string id, or created from a body, and two list calls return DeletedResource entries and
 * RalvoBexProviderStatusDescriptor records. No fields or state are declared here, so any shared
 * state lives in the implementing class.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inheriting IApiAccessor means an implementing class must provide that interface's members as
    /// well as the twenty-four methods listed here.
    /// </summary>
    public interface IProviderStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void form hands nothing back; its WithHttpInfo twin on the next line takes the same
        /// id and optional ifMatch but returns ApiResponse&lt;Object&gt;, so callers who want the
        /// wrapped response use that one.
        /// </summary>
        void DeleteProviderStatusDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteProviderStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Yields DeletedResource items rather than descriptor records, and lacks the totalCount
        /// flag and id filter of the list call below; every parameter defaults to null, so a call
        /// with no arguments compiles.
        /// </summary>
        List<DeletedResource> DeletesProviderStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesProviderStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The providerStatusDescriptorId filter is typed int? whereas the by-id calls take a
        /// string id, so a value cannot move from one to the other without conversion.
        /// </summary>
        List<RalvoBexProviderStatusDescriptor> GetProviderStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProviderStatusDescriptor>> GetProviderStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexProviderStatusDescriptor GetProviderStatusDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProviderStatusDescriptor> GetProviderStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the body, while Put below also takes the string id and an optional
        /// ifMatch.
        /// </summary>
        void PostProviderStatusDescriptor (RalvoBexProviderStatusDescriptor providerStatusDescriptor);
        ApiResponse<Object> PostProviderStatusDescriptorWithHttpInfo (RalvoBexProviderStatusDescriptor providerStatusDescriptor);
        void PutProviderStatusDescriptor (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutProviderStatusDescriptorWithHttpInfo (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// Each method from here mirrors a synchronous one above with the same parameters and
        /// defaults, returning Task or Task&lt;T&gt; of the same result type; keeping the pairs
        /// aligned keeps the two call styles interchangeable.
        /// </summary>
        Task DeleteProviderStatusDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteProviderStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesProviderStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesProviderStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexProviderStatusDescriptor>> GetProviderStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexProviderStatusDescriptor>>> GetProviderStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? providerStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexProviderStatusDescriptor> GetProviderStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexProviderStatusDescriptor>> GetProviderStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostProviderStatusDescriptorAsync (RalvoBexProviderStatusDescriptor providerStatusDescriptor);
        Task<ApiResponse<Object>> PostProviderStatusDescriptorAsyncWithHttpInfo (RalvoBexProviderStatusDescriptor providerStatusDescriptor);
        Task PutProviderStatusDescriptorAsync (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutProviderStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexProviderStatusDescriptor providerStatusDescriptor, string ifMatch = null);
    }
}
