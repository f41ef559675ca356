using System;
using System.Collections.Generic;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICountryDescriptorsApi : Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns></returns>
        void DeleteCountryDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        Client.ApiResponse<Object> DeleteCountryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        List<DeletedResource> DeletesCountryDescriptors (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        Client.ApiResponse<List<DeletedResource>> DeletesCountryDescriptorsWithHttpInfo (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type's default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>List&lt;RalvoBexCountryDescriptor&gt;</returns>
        List<RalvoBexCountryDescriptor> GetCountryDescriptors (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
            int? countryDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type&#39;s default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>ApiResponse of List&lt;RalvoBexCountryDescriptor&gt;</returns>
        Client.ApiResponse<List<RalvoBexCountryDescriptor>> GetCountryDescriptorsWithHttpInfo (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
            int? countryDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>RalvoBexCountryDescriptor</returns>
        RalvoBexCountryDescriptor GetCountryDescriptorsById (string id, string ifNoneMatch = null,
            string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>ApiResponse of RalvoBexCountryDescriptor</returns>
        Client.ApiResponse<RalvoBexCountryDescriptor> GetCountryDescriptorsByIdWithHttpInfo (string id,
            string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns></returns>
        void PostCountryDescriptor (RalvoBexCountryDescriptor countryDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        Client.ApiResponse<Object> PostCountryDescriptorWithHttpInfo (RalvoBexCountryDescriptor countryDescriptor);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns></returns>
        void PutCountryDescriptor (string id, RalvoBexCountryDescriptor countryDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        Client.ApiResponse<Object> PutCountryDescriptorWithHttpInfo (string id, RalvoBexCountryDescriptor countryDescriptor,
            string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteCountryDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> DeleteCountryDescriptorByIdAsyncWithHttpInfo (string id,
            string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesCountryDescriptorsAsync (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<DeletedResource>>>
            DeletesCountryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null,
                long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type's default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>Task of List&lt;RalvoBexCountryDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexCountryDescriptor>> GetCountryDescriptorsAsync (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
            int? countryDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type&#39;s default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCountryDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<RalvoBexCountryDescriptor>>>
            GetCountryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null,
                long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
                int? countryDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>Task of RalvoBexCountryDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexCountryDescriptor> GetCountryDescriptorsByIdAsync (string id,
            string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>Task of ApiResponse (RalvoBexCountryDescriptor)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<RalvoBexCountryDescriptor>>
            GetCountryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostCountryDescriptorAsync (RalvoBexCountryDescriptor countryDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostCountryDescriptorAsyncWithHttpInfo (
            RalvoBexCountryDescriptor countryDescriptor);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutCountryDescriptorAsync (string id, RalvoBexCountryDescriptor countryDescriptor,
            string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutCountryDescriptorAsyncWithHttpInfo (string id,
            RalvoBexCountryDescriptor countryDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
