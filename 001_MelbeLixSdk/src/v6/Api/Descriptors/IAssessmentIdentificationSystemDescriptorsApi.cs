using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Client contract for the assessment identification system descriptor resource. It has the
    /// same member set and parameter order as the other descriptor contracts, so code written
    /// against one pattern carries over directly. Each operation exists four times, covering sync
    /// and async with and without HTTP detail, and a change to one signature must be repeated in
    /// all of them. List, deletes and key changes queries take offset and limit for paging, plus
    /// bounds on change version. totalCount requests a count from the server, and
    /// snapshotIdentifier keeps successive pages reading from one snapshot instead of live data.
    /// </summary>
    public interface IAssessmentIdentificationSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes the identification system descriptor with the given identifier. When ifMatch is
        /// supplied, the delete is conditional on the stored version still matching that tag, which
        /// guards against removing a record someone else changed meanwhile. When it is null, no
        /// such check is requested. This form returns no body or status.
        /// </summary>
        void DeleteAssessmentIdentificationSystemDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Identical delete that returns ApiResponse, so the caller can read the status code and
        /// headers. The body is typed as object.
        /// </summary>
        ApiResponse<object> DeleteAssessmentIdentificationSystemDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorDelete> DeletesAssessmentIdentificationSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorDelete>> DeletesAssessmentIdentificationSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        List<RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        ApiResponse<List<RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        RalvoBexAssessmentIdentificationSystemDescriptor GetAssessmentIdentificationSystemDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        ApiResponse<RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for updated natural keys. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorKeyChange> KeyChangesAssessmentIdentificationSystemDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for updated natural keys. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorKeyChange>> KeyChangesAssessmentIdentificationSystemDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values (using the \&quot;Upsert\&quot; pattern). 
        /// </summary>
        void PostAssessmentIdentificationSystemDescriptor (RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values (using the \&quot;Upsert\&quot; pattern). 
        /// </summary>
        ApiResponse<object> PostAssessmentIdentificationSystemDescriptorWithHttpInfo (RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        void PutAssessmentIdentificationSystemDescriptor (string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        ApiResponse<object> PutAssessmentIdentificationSystemDescriptorWithHttpInfo (string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// Asynchronous identification system delete. The optional ifMatch behaves as in the
        /// synchronous call, and a null value requests no version check.
        /// </summary>
        System.Threading.Tasks.Task DeleteAssessmentIdentificationSystemDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// Asynchronous identification system delete that yields the ApiResponse with status code
        /// and headers.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAssessmentIdentificationSystemDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorDelete>> DeletesAssessmentIdentificationSystemDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorDelete>>> DeletesAssessmentIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentIdentificationSystemDescriptor>>> GetAssessmentIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for updated natural keys. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorKeyChange>> KeyChangesAssessmentIdentificationSystemDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for updated natural keys. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentIdentificationSystemDescriptorKeyChange>>> KeyChangesAssessmentIdentificationSystemDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values (using the \&quot;Upsert\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task PostAssessmentIdentificationSystemDescriptorAsync (RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values (using the \&quot;Upsert\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostAssessmentIdentificationSystemDescriptorAsyncWithHttpInfo (RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        System.Threading.Tasks.Task PutAssessmentIdentificationSystemDescriptorAsync (string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutAssessmentIdentificationSystemDescriptorAsyncWithHttpInfo (string id, RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
    }
}
