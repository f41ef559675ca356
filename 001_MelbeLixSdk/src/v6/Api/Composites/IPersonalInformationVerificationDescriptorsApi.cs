using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IPersonalInformationVerificationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        ///
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        void DeletePersonalInformationVerificationDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        ///
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        ApiResponse<object> DeletePersonalInformationVerificationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        ///
        /// The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <returns>List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete> DeletesPersonalInformationVerificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        ///
        /// The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete>> DeletesPersonalInformationVerificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        ///
        /// This GET operation retrieves resources based on the resource&#39;s natural key values.
        /// </summary>
        /// <returns>List&lt;RalvoBexPersonalInformationVerificationDescriptor&gt;</returns>
        List<RalvoBexPersonalInformationVerificationDescriptor> GetPersonalInformationVerificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? personalInformationVerificationDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        ///
        /// This GET operation retrieves resources based on the resource&#39;s natural key values.
        /// </summary>
        /// <returns>ApiResponse of List&lt;RalvoBexPersonalInformationVerificationDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexPersonalInformationVerificationDescriptor>> GetPersonalInformationVerificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? personalInformationVerificationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        ///
        /// The GET operation is used to get a resource by identifier. If the resource doesn&#39;t exist, a \&quot;not found\&quot; response (or \&quot;gone\&quot; response when previously present and deleted) is produced. Additional information about the representation metadata of the returned resource is provided in the response\u0027s ETag header (representation version) and Last-Modified header (as of timestamp). ETags generated for an \&quot;include totalCount\&quot; GET request will be different from ETags generated without this parameter.
        /// </summary>
        /// <returns>RalvoBexPersonalInformationVerificationDescriptor</returns>
        RalvoBexPersonalInformationVerificationDescriptor GetPersonalInformationVerificationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        ///
        /// The GET operation is used to get a resource by identifier. If the resource doesn&#39;t exist, a \&quot;not found\&quot; response (or \&quot;gone\&quot; response when previously present and deleted) is produced. Additional information about the representation metadata of the returned resource is provided in the response\u0027s ETag header (representation version) and Last-Modified header (as of timestamp). ETags generated for an \&quot;include totalCount\&quot; request will be different from ETags generated without this parameter.
        /// </summary>
        /// <returns>ApiResponse of RalvoBexPersonalInformationVerificationDescriptor</returns>
        ApiResponse<RalvoBexPersonalInformationVerificationDescriptor> GetPersonalInformationVerificationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes for given change versions.
        ///
        /// The KEY CHANGES operation is used to retrieve key changes of resources.
        /// </summary>
        /// <returns>List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange> KeyChangesPersonalInformationVerificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes for given change versions.
        ///
        /// The KEY CHANGES operation is used to retrieve key changes of resources.
        /// </summary>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange>> KeyChangesPersonalInformationVerificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        ///
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        void PostPersonalInformationVerificationDescriptor(RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        ///
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        ApiResponse<object> PostPersonalInformationVerificationDescriptorWithHttpInfo(RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        ///
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, this API resource is not configured for cascading natural key updates. Natural key values for this resource cannot be changed using this operation, and if changed, will not be considered in the update.
        /// </summary>
        void PutPersonalInformationVerificationDescriptor(string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        ///
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, this API resource is not configured for cascading natural key updates. Natural key values for this resource cannot be changed using this operation, and if changed, will not be considered in the update.
        /// </summary>
        ApiResponse<object> PutPersonalInformationVerificationDescriptorWithHttpInfo(string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        ///
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletePersonalInformationVerificationDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        ///
        /// The DELETE operation is used to delete an existing resource by identifier. If the resource doesn&#39;t exist, an error will result (the resource will not be found).
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeletePersonalInformationVerificationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        ///
        /// The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete>> DeletesPersonalInformationVerificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        ///
        /// The DELETES operation is used to retrieve deleted resources.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete>>> DeletesPersonalInformationVerificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        ///
        /// This GET operation retrieves resources based on the resource&#39;s natural key values.
        /// </summary>
        /// <returns>Task of List&lt;RalvoBexPersonalInformationVerificationDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexPersonalInformationVerificationDescriptor>> GetPersonalInformationVerificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? personalInformationVerificationDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        ///
        /// This GET operation retrieves resources based on the resource&#39;s natural key values.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexPersonalInformationVerificationDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPersonalInformationVerificationDescriptor>>> GetPersonalInformationVerificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? personalInformationVerificationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        ///
        /// The GET operation is used to get a resource by identifier. If the resource doesn&#39;t exist, a \&quot;not found\&quot; response (or \&quot;gone\&quot; response when previously present and deleted) is produced. Additional information about the representation metadata of the returned resource is provided in the response\u0027s ETag header (representation version) and Last-Modified header (as of timestamp). ETags generated for an \&quot;include totalCount\&quot; GET request will be different from ETags generated without this parameter.
        /// </summary>
        /// <returns>Task of RalvoBexPersonalInformationVerificationDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexPersonalInformationVerificationDescriptor> GetPersonalInformationVerificationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        ///
        /// The GET operation is used to get a resource by identifier. If the resource doesn&#39;t exist, a \&quot;not found\&quot; response (or \&quot;gone\&quot; response when previously present and deleted) is produced. Additional information about the representation metadata of the returned resource is provided in the response\u0027s ETag header (representation version) and Last-Modified header (as of timestamp). ETags generated for an \&quot;include totalCount\&quot; request will be different from ETags generated without this parameter.
        /// </summary>
        /// <returns>Task of ApiResponse (RalvoBexPersonalInformationVerificationDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPersonalInformationVerificationDescriptor>> GetPersonalInformationVerificationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves key changes for given change versions.
        ///
        /// The KEY CHANGES operation is used to retrieve key changes of resources.
        /// </summary>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange>> KeyChangesPersonalInformationVerificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves key changes for given change versions.
        ///
        /// The KEY CHANGES operation is used to retrieve key changes of resources.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange>>> KeyChangesPersonalInformationVerificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        ///
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostPersonalInformationVerificationDescriptorAsync(RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        ///
        /// The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update). Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error (you must use a PUT operation to update a resource by \&quot;id\&quot;). The web service will identify whether the resource already exists based on the natural key values provided, and update or create the resource appropriately. It is recommended to use POST for both create and update except while updating natural key of a resource in which case PUT operation must be used.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostPersonalInformationVerificationDescriptorAsyncWithHttpInfo(RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        ///
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, this API resource is not configured for cascading natural key updates. Natural key values for this resource cannot be changed using this operation, and if changed, will not be considered in the update.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutPersonalInformationVerificationDescriptorAsync(string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        ///
        /// The PUT operation is used to update a resource by identifier. If the resource identifier (\&quot;id\&quot;) is provided in the JSON body, it will be ignored. Additionally, this API resource is not configured for cascading natural key updates. Natural key values for this resource cannot be changed using this operation, and if changed, will not be considered in the update.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutPersonalInformationVerificationDescriptorAsyncWithHttpInfo(string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);
    }
}
