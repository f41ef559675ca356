using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEducationOrganizationCategoryDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteEducationOrganizationCategoryDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteEducationOrganizationCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        ///  The deletes token returned with the 'limit' number of records marks the end of the reads based on change
        ///  versions.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorDelete> DeletesEducationOrganizationCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        ///  The deletes token returned with the 'limit' number of records marks the end of the reads based on change
        ///  versions.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorDelete>> DeletesEducationOrganizationCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        ///  This GET operation retrieves a resource by the specification of the resource's identifier properties (if
        ///  any).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="educationOrganizationCategoryDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexEducationOrganizationCategoryDescriptor&gt;</returns>
        List<RalvoBexEducationOrganizationCategoryDescriptor> GetEducationOrganizationCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationCategoryDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        ///  This GET operation retrieves a resource by the specification of the resource's identifier properties (if
        ///  any).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="educationOrganizationCategoryDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexEducationOrganizationCategoryDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexEducationOrganizationCategoryDescriptor>> GetEducationOrganizationCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Guid\&quot; pattern).
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexEducationOrganizationCategoryDescriptor</returns>
        RalvoBexEducationOrganizationCategoryDescriptor GetEducationOrganizationCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Guid\&quot; pattern).
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexEducationOrganizationCategoryDescriptor</returns>
        ApiResponse<RalvoBexEducationOrganizationCategoryDescriptor> GetEducationOrganizationCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves resources identifiers whose natural key has changed, based on change version.
        /// </summary>
        /// <remarks>
        ///  This helps Ods API consumers track natural key changes that have occurred on resources.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorKeyChange> KeyChangesEducationOrganizationCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves resources identifiers whose natural key has changed, based on change version.
        /// </summary>
        /// <remarks>
        ///  This helps Ods API consumers track natural key changes that have occurred on resources.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorKeyChange>> KeyChangesEducationOrganizationCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        ///  The POST operation can be used to create or update resources. In database terms, this is often referred as
        ///  an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the
        ///  JSON body because it will result in an error (you cannot key a resource using a different value than the
        ///  \&quot;id\&quot; and the \&quot;id\&quot; is abstracted away from the outside world).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationCategoryDescriptor">The JSON representation of the \&quot;educationOrganizationCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostEducationOrganizationCategoryDescriptor (RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        ///  The POST operation can be used to create or update resources. In database terms, this is often referred as
        ///  an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the
        ///  JSON body because it will result in an error (you cannot key a resource using a different value than the
        ///  \&quot;id\&quot; and the \&quot;id\&quot; is abstracted away from the outside world).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationCategoryDescriptor">The JSON representation of the \&quot;educationOrganizationCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostEducationOrganizationCategoryDescriptorWithHttpInfo (RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <remarks>
        ///  The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is
        ///  provided in the JSON body, it will be ignored. Additionally, this API resource is not configured for
        ///  cascading natural key updates. Natural key values for this resource cannot be changed using PUT
        ///  operations, and if a different value is specified, this will be interpreted as a request to locate a
        ///  different resource to be updated.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>        
        /// <param name="educationOrganizationCategoryDescriptor">The JSON representation of the \&quot;educationOrganizationCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutEducationOrganizationCategoryDescriptor (string id, RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <remarks>
        ///  The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot; is
        ///  provided in the JSON body, it will be ignored. Additionally, this API resource is not configured for
        ///  cascading natural key updates. Natural key values for this resource cannot be changed using PUT
        ///  operations, and if a different value is specified, this will be interpreted as a request to locate a
        ///  different resource to be updated.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>        
        /// <param name="educationOrganizationCategoryDescriptor">The JSON representation of the \&quot;educationOrganizationCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutEducationOrganizationCategoryDescriptorWithHttpInfo (string id, RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        Task DeleteEducationOrganizationCategoryDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteEducationOrganizationCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        ///  The deletes token returned with the 'limit' number of records marks the end of the reads based on change
        ///  versions.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorDelete>> DeletesEducationOrganizationCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <remarks>
        ///  The deletes token returned with the 'limit' number of records marks the end of the reads based on change
        ///  versions.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorDelete>>> DeletesEducationOrganizationCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        ///  This GET operation retrieves a resource by the specification of the resource's identifier properties (if
        ///  any).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="educationOrganizationCategoryDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationOrganizationCategoryDescriptor&gt;</returns>
        Task<List<RalvoBexEducationOrganizationCategoryDescriptor>> GetEducationOrganizationCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationCategoryDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </summary>
        /// <remarks>
        ///  This GET operation retrieves a resource by the specification of the resource's identifier properties (if
        ///  any).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="educationOrganizationCategoryDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationCategoryDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexEducationOrganizationCategoryDescriptor>>> GetEducationOrganizationCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Guid\&quot; pattern).
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexEducationOrganizationCategoryDescriptor</returns>
        Task<RalvoBexEducationOrganizationCategoryDescriptor> GetEducationOrganizationCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Guid\&quot; pattern).
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexEducationOrganizationCategoryDescriptor)</returns>
        Task<ApiResponse<RalvoBexEducationOrganizationCategoryDescriptor>> GetEducationOrganizationCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves resources identifiers whose natural key has changed, based on change version.
        /// </summary>
        /// <remarks>
        ///  This helps Ods API consumers track natural key changes that have occurred on resources.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorKeyChange>> KeyChangesEducationOrganizationCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves resources identifiers whose natural key has changed, based on change version.
        /// </summary>
        /// <remarks>
        ///  This helps Ods API consumers track natural key changes that have occurred on resources.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationCategoryDescriptorKeyChange>>> KeyChangesEducationOrganizationCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        ///  The POST operation can be used to create or update resources. In database terms, this is often referred as
        ///  an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the
        ///  JSON body because it will result in an error (you cannot key a resource using a different value than the
        ///  \&quot;id\&quot; and the \&quot;id\&quot; is abstracted away from the outside world).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationCategoryDescriptor">The JSON representation of the \&quot;educationOrganizationCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        Task PostEducationOrganizationCategoryDescriptorAsync (RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <remarks>
        ///  The POST operation can be used to create or update resources. In database terms, this is often referred as
        ///  an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the
        ///  JSON body because it will result in an error (you cannot key a resource using a different value than the
        ///  \&quot;id\&quot; and the \&quot;id\&quot; is abstracted away from the outside world).
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationCategoryDescriptor">The JSON representation of the \&quot;educationOrganizationCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PostEducationOrganizationCategoryDescriptorAsyncWithHttpInfo (RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <remarks>
        ///  The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot; is
        ///  provided in the JSON body, it will be ignored. Additionally, this API resource is not configured for
        ///  cascading natural key updates. Natural key values for this resource cannot be changed using PUT
        ///  operations, and if a different value is specified, this will be interpreted as a request to locate a
        ///  different resource to be updated.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>        
        /// <param name="educationOrganizationCategoryDescriptor">The JSON representation of the \&quot;educationOrganizationCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        Task PutEducationOrganizationCategoryDescriptorAsync (string id, RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <remarks>
        ///  The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot; is
        ///  provided in the JSON body, it will be ignored. Additionally, this API resource is not configured for
        ///  cascading natural key updates. Natural key values for this resource cannot be changed using PUT
        ///  operations, and if a different value is specified, this will be interpreted as a request to locate a
        ///  different resource to be updated.
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>        
        /// <param name="educationOrganizationCategoryDescriptor">The JSON representation of the \&quot;educationOrganizationCategoryDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutEducationOrganizationCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
