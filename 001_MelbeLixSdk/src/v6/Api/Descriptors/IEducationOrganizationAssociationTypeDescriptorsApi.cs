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
    public interface IEducationOrganizationAssociationTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteEducationOrganizationAssociationTypeDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteEducationOrganizationAssociationTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorDelete> DeletesEducationOrganizationAssociationTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorDelete>> DeletesEducationOrganizationAssociationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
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
        /// <param name="educationOrganizationAssociationTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexEducationOrganizationAssociationTypeDescriptor&gt;</returns>
        List<RalvoBexEducationOrganizationAssociationTypeDescriptor> GetEducationOrganizationAssociationTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationAssociationTypeDescriptorId = null, string snapshotIdentifier = null);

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
        /// <param name="educationOrganizationAssociationTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexEducationOrganizationAssociationTypeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexEducationOrganizationAssociationTypeDescriptor>> GetEducationOrganizationAssociationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationAssociationTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Guid\&quot; pattern).
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexEducationOrganizationAssociationTypeDescriptor</returns>
        RalvoBexEducationOrganizationAssociationTypeDescriptor GetEducationOrganizationAssociationTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Guid\&quot; pattern).
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexEducationOrganizationAssociationTypeDescriptor</returns>
        ApiResponse<RalvoBexEducationOrganizationAssociationTypeDescriptor> GetEducationOrganizationAssociationTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>List&lt;TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorKeyChange> KeyChangesEducationOrganizationAssociationTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorKeyChange>> KeyChangesEducationOrganizationAssociationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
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
        /// <param name="educationOrganizationAssociationTypeDescriptor">The JSON representation of the \&quot;educationOrganizationAssociationTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostEducationOrganizationAssociationTypeDescriptor (RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor);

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
        /// <param name="educationOrganizationAssociationTypeDescriptor">The JSON representation of the \&quot;educationOrganizationAssociationTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostEducationOrganizationAssociationTypeDescriptorWithHttpInfo (RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor);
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
        /// <param name="educationOrganizationAssociationTypeDescriptor">The JSON representation of the \&quot;educationOrganizationAssociationTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutEducationOrganizationAssociationTypeDescriptor (string id, RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor, string ifMatch = null);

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
        /// <param name="educationOrganizationAssociationTypeDescriptor">The JSON representation of the \&quot;educationOrganizationAssociationTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutEducationOrganizationAssociationTypeDescriptorWithHttpInfo (string id, RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        Task DeleteEducationOrganizationAssociationTypeDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteEducationOrganizationAssociationTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorDelete&gt;</returns>
        Task<List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorDelete>> DeletesEducationOrganizationAssociationTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorDelete&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorDelete>>> DeletesEducationOrganizationAssociationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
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
        /// <param name="educationOrganizationAssociationTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationOrganizationAssociationTypeDescriptor&gt;</returns>
        Task<List<RalvoBexEducationOrganizationAssociationTypeDescriptor>> GetEducationOrganizationAssociationTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationAssociationTypeDescriptorId = null, string snapshotIdentifier = null);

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
        /// <param name="educationOrganizationAssociationTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationAssociationTypeDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexEducationOrganizationAssociationTypeDescriptor>>> GetEducationOrganizationAssociationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationAssociationTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Guid\&quot; pattern).
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexEducationOrganizationAssociationTypeDescriptor</returns>
        Task<RalvoBexEducationOrganizationAssociationTypeDescriptor> GetEducationOrganizationAssociationTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Guid\&quot; pattern).
        /// </summary> 
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexEducationOrganizationAssociationTypeDescriptor)</returns>
        Task<ApiResponse<RalvoBexEducationOrganizationAssociationTypeDescriptor>> GetEducationOrganizationAssociationTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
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
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorKeyChange&gt;</returns>
        Task<List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorKeyChange>> KeyChangesEducationOrganizationAssociationTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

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
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorKeyChange&gt;)</returns>
        Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorKeyChange>>> KeyChangesEducationOrganizationAssociationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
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
        /// <param name="educationOrganizationAssociationTypeDescriptor">The JSON representation of the \&quot;educationOrganizationAssociationTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        Task PostEducationOrganizationAssociationTypeDescriptorAsync (RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor);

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
        /// <param name="educationOrganizationAssociationTypeDescriptor">The JSON representation of the \&quot;educationOrganizationAssociationTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PostEducationOrganizationAssociationTypeDescriptorAsyncWithHttpInfo (RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor);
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
        /// <param name="educationOrganizationAssociationTypeDescriptor">The JSON representation of the \&quot;educationOrganizationAssociationTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        Task PutEducationOrganizationAssociationTypeDescriptorAsync (string id, RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor, string ifMatch = null);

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
        /// <param name="educationOrganizationAssociationTypeDescriptor">The JSON representation of the \&quot;educationOrganizationAssociationTypeDescriptor\&quot; resource to be created or updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutEducationOrganizationAssociationTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
