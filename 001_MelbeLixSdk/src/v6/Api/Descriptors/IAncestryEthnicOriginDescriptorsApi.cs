using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Client contract for the ancestry or ethnic origin descriptor resource. Every operation comes
    /// in four forms: synchronous or asynchronous, and either returning the body only or wrapped in
    /// an ApiResponse with status and headers. A change to one signature has to be repeated in all
    /// four, or implementations and callers stop matching. The list and change-tracking methods
    /// take offset and limit for paging. They take a minChangeVersion and maxChangeVersion pair to
    /// bound the change window, and totalCount to ask the server for a record count. A
    /// snapshotIdentifier pins reads to one snapshot so that pages stay consistent while data
    /// changes.
    /// </summary>
    public interface IAncestryEthnicOriginDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by resource identifier. A non-null ifMatch is sent as a precondition, so the
        /// delete applies only while the stored version still matches that tag. When ifMatch is
        /// left null, no version check is requested. This form returns nothing. Callers that need
        /// the status code or response headers use the WithHttpInfo form instead.
        /// </summary>
        void DeleteAncestryEthnicOriginDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Same delete as above, but the caller gets the ApiResponse, which exposes the status code
        /// and headers alongside an empty object body.
        /// </summary>
        ApiResponse<object> DeleteAncestryEthnicOriginDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorDelete> DeletesAncestryEthnicOriginDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorDelete>> DeletesAncestryEthnicOriginDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        List<RalvoBexAncestryEthnicOriginDescriptor> GetAncestryEthnicOriginDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        ApiResponse<List<RalvoBexAncestryEthnicOriginDescriptor>> GetAncestryEthnicOriginDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        RalvoBexAncestryEthnicOriginDescriptor GetAncestryEthnicOriginDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        ApiResponse<RalvoBexAncestryEthnicOriginDescriptor> GetAncestryEthnicOriginDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for updated natural keys. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorKeyChange> KeyChangesAncestryEthnicOriginDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for updated natural keys. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorKeyChange>> KeyChangesAncestryEthnicOriginDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values (using the \&quot;Upsert\&quot; pattern). 
        /// </summary>
        void PostAncestryEthnicOriginDescriptor (RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values (using the \&quot;Upsert\&quot; pattern). 
        /// </summary>
        ApiResponse<object> PostAncestryEthnicOriginDescriptorWithHttpInfo (RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        void PutAncestryEthnicOriginDescriptor (string id, RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        ApiResponse<object> PutAncestryEthnicOriginDescriptorWithHttpInfo (string id, RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
        /// <summary>
        /// Asynchronous delete by identifier. It follows the same ifMatch rule as the synchronous
        /// form: a null tag means no version check is requested. The returned task carries no body,
        /// so any status detail comes only from the WithHttpInfo variant.
        /// </summary>
        System.Threading.Tasks.Task DeleteAncestryEthnicOriginDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// Asynchronous delete that yields the full ApiResponse. Use it when the caller must
        /// inspect the status code or headers after the delete completes.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAncestryEthnicOriginDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorDelete>> DeletesAncestryEthnicOriginDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorDelete>>> DeletesAncestryEthnicOriginDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAncestryEthnicOriginDescriptor>> GetAncestryEthnicOriginDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAncestryEthnicOriginDescriptor>>> GetAncestryEthnicOriginDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ancestryEthnicOriginDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexAncestryEthnicOriginDescriptor> GetAncestryEthnicOriginDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAncestryEthnicOriginDescriptor>> GetAncestryEthnicOriginDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for updated natural keys. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorKeyChange>> KeyChangesAncestryEthnicOriginDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for updated natural keys. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAncestryEthnicOriginDescriptorKeyChange>>> KeyChangesAncestryEthnicOriginDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values (using the \&quot;Upsert\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task PostAncestryEthnicOriginDescriptorAsync (RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values (using the \&quot;Upsert\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostAncestryEthnicOriginDescriptorAsyncWithHttpInfo (RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        System.Threading.Tasks.Task PutAncestryEthnicOriginDescriptorAsync (string id, RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutAncestryEthnicOriginDescriptorAsyncWithHttpInfo (string id, RalvoBexAncestryEthnicOriginDescriptor ancestryEthnicOriginDescriptor, string ifMatch = null);
    }
}
