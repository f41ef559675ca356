using System;
using System.Collections.Generic;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICountDateNameDescriptorsApi : Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns></returns>
        void DeleteCountDateNameDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        Client.ApiResponse<Object> DeleteCountDateNameDescriptorByIdWithHttpInfo (string id,
            string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by theumber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        List<DeletedResource> DeletesCountDateNameDescriptors (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        Client.ApiResponse<List<DeletedResource>> DeletesCountDateNameDescriptorsWithHttpInfo (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type's default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>List&lt;WiCountDateNameDescriptor&gt;</returns>
        List<WiCountDateNameDescriptor> GetCountDateNameDescriptors (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
            int? countDateNameDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type&#39;s default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>ApiResponse of List&lt;WiCountDateNameDescriptor&gt;</returns>
        Client.ApiResponse<List<WiCountDateNameDescriptor>> GetCountDateNameDescriptorsWithHttpInfo (
            int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            bool? totalCount = null, int? countDateNameDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>WiCountDateNameDescriptor</returns>
        WiCountDateNameDescriptor GetCountDateNameDescriptorsById (string id, string ifNoneMatch = null,
            string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>ApiResponse of WiCountDateNameDescriptor</returns>
        Client.ApiResponse<WiCountDateNameDescriptor> GetCountDateNameDescriptorsByIdWithHttpInfo (string id,
            string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns></returns>
        void PostCountDateNameDescriptor (WiCountDateNameDescriptor countDateNameDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        Client.ApiResponse<Object> PostCountDateNameDescriptorWithHttpInfo (
            WiCountDateNameDescriptor countDateNameDescriptor);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns></returns>
        void PutCountDateNameDescriptor (string id, WiCountDateNameDescriptor countDateNameDescriptor,
            string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        Client.ApiResponse<Object> PutCountDateNameDescriptorWithHttpInfo (string id,
            WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteCountDateNameDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> DeleteCountDateNameDescriptorByIdAsyncWithHttpInfo (
            string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesCountDateNameDescriptorsAsync (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<DeletedResource>>>
            DeletesCountDateNameDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null,
                long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type's default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>Task of List&lt;WiCountDateNameDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<WiCountDateNameDescriptor>> GetCountDateNameDescriptorsAsync (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
            int? countDateNameDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type's default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;WiCountDateNameDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<WiCountDateNameDescriptor>>>
            GetCountDateNameDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null,
                long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
                int? countDateNameDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>Task of WiCountDateNameDescriptor</returns>
        System.Threading.Tasks.Task<WiCountDateNameDescriptor> GetCountDateNameDescriptorsByIdAsync (string id,
            string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>Task of ApiResponse (WiCountDateNameDescriptor)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<WiCountDateNameDescriptor>>
            GetCountDateNameDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostCountDateNameDescriptorAsync (WiCountDateNameDescriptor countDateNameDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostCountDateNameDescriptorAsyncWithHttpInfo (
            WiCountDateNameDescriptor countDateNameDescriptor);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutCountDateNameDescriptorAsync (string id,
            WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutCountDateNameDescriptorAsyncWithHttpInfo (
            string id, WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
