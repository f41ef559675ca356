using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Client contract for the assessment category descriptor resource. It mirrors the ancestry or
    /// ethnic origin contract member for member: sync and async, plain and WithHttpInfo forms of
    /// delete, deletes, get, get by id, key changes, post and put. Keeping the shapes identical
    /// lets callers treat these descriptor clients alike, so a signature change belongs in all four
    /// forms at once. Paging uses offset and limit. Change windows use the minChangeVersion and
    /// maxChangeVersion pair, and snapshotIdentifier holds a stable view across pages.
    /// </summary>
    public interface IAssessmentCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes the category descriptor with the given identifier. A non-null ifMatch makes the
        /// delete conditional on the stored version matching that tag. A null ifMatch sends no
        /// precondition. Nothing is returned, so callers who need the status must call the
        /// WithHttpInfo form.
        /// </summary>
        void DeleteAssessmentCategoryDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Same delete, but it exposes the status code and response headers through ApiResponse,
        /// with an object body.
        /// </summary>
        ApiResponse<object> DeleteAssessmentCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete> DeletesAssessmentCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>> DeletesAssessmentCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        List<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        RalvoBexAssessmentCategoryDescriptor GetAssessmentCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        ApiResponse<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for updated natural keys. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange> KeyChangesAssessmentCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for updated natural keys. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>> KeyChangesAssessmentCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values (using the \&quot;Upsert\&quot; pattern). 
        /// </summary>
        void PostAssessmentCategoryDescriptor (RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values (using the \&quot;Upsert\&quot; pattern). 
        /// </summary>
        ApiResponse<object> PostAssessmentCategoryDescriptorWithHttpInfo (RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        void PutAssessmentCategoryDescriptor (string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        ApiResponse<object> PutAssessmentCategoryDescriptorWithHttpInfo (string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Asynchronous form of the category delete. ifMatch follows the same rule: a null tag
        /// means no version check is requested.
        /// </summary>
        System.Threading.Tasks.Task DeleteAssessmentCategoryDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// Asynchronous category delete that returns the full ApiResponse, for callers that check
        /// the status code or headers.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAssessmentCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>> DeletesAssessmentCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>>> DeletesAssessmentCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>>> GetAssessmentCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for updated natural keys. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>> KeyChangesAssessmentCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves change events for updated natural keys. For getting a snapshot for the latest change version, see the &#39;New Change Version Available&#39; response header.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>>> KeyChangesAssessmentCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values (using the \&quot;Upsert\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task PostAssessmentCategoryDescriptorAsync (RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        /// <summary>
        /// Creates or updates resources based on the resource&#39;s natural key values (using the \&quot;Upsert\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostAssessmentCategoryDescriptorAsyncWithHttpInfo (RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        System.Threading.Tasks.Task PutAssessmentCategoryDescriptorAsync (string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier. 
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutAssessmentCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
    }
}
