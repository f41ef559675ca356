using System;
using System.Collections.Generic;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICountDateReceivingServiceDescriptorsApi : Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns></returns>
        void DeleteCountDateReceivingServiceDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        Client.ApiResponse<Object> DeleteCountDateReceivingServiceDescriptorByIdWithHttpInfo (string id,
            string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        List<DeletedResource> DeletesCountDateReceivingServiceDescriptors (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        Client.ApiResponse<List<DeletedResource>> DeletesCountDateReceivingServiceDescriptorsWithHttpInfo (
            int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type's default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>List&lt;WiCountDateReceivingServiceDescriptor&gt;</returns>
        List<WiCountDateReceivingServiceDescriptor> GetCountDateReceivingServiceDescriptors (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
            int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type&#39;s default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>ApiResponse of List&lt;WiCountDateReceivingServiceDescriptor&gt;</returns>
        Client.ApiResponse<List<WiCountDateReceivingServiceDescriptor>>
            GetCountDateReceivingServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null,
                long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
                int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>WiCountDateReceivingServiceDescriptor</returns>
        WiCountDateReceivingServiceDescriptor GetCountDateReceivingServiceDescriptorsById (string id,
            string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>ApiResponse of WiCountDateReceivingServiceDescriptor</returns>
        Client.ApiResponse<WiCountDateReceivingServiceDescriptor> GetCountDateReceivingServiceDescriptorsByIdWithHttpInfo (
            string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns></returns>
        void PostCountDateReceivingServiceDescriptor (
            WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        Client.ApiResponse<Object> PostCountDateReceivingServiceDescriptorWithHttpInfo (
            WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns></returns>
        void PutCountDateReceivingServiceDescriptor (string id,
            WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        Client.ApiResponse<Object> PutCountDateReceivingServiceDescriptorWithHttpInfo (string id,
            WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteCountDateReceivingServiceDescriptorByIdAsync (string id,
            string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<object>>
            DeleteCountDateReceivingServiceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesCountDateReceivingServiceDescriptorsAsync (
            int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<DeletedResource>>>
            DeletesCountDateReceivingServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null,
                long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type's default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>Task of List&lt;WiCountDateReceivingServiceDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<WiCountDateReceivingServiceDescriptor>>
            GetCountDateReceivingServiceDescriptorsAsync (int? offset = null, int? limit = null,
                long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
                int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type&#39;s default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;WiCountDateReceivingServiceDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<WiCountDateReceivingServiceDescriptor>>>
            GetCountDateReceivingServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null,
                long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
                int? countDateReceivingServiceDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>Task of WiCountDateReceivingServiceDescriptor</returns>
        System.Threading.Tasks.Task<WiCountDateReceivingServiceDescriptor> GetCountDateReceivingServiceDescriptorsByIdAsync (
            string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>Task of ApiResponse (WiCountDateReceivingServiceDescriptor)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<WiCountDateReceivingServiceDescriptor>> GetCountDateReceivingServiceDescriptorsByIdAsyncWithHttpInfo (
            string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostCountDateReceivingServiceDescriptorAsync (
            WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostCountDateReceivingServiceDescriptorAsyncWithHttpInfo (
            WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutCountDateReceivingServiceDescriptorAsync (string id,
            WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutCountDateReceivingServiceDescriptorAsyncWithHttpInfo (
            string id, WiCountDateReceivingServiceDescriptor countDateReceivingServiceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
