using System;
using System.Collections.Generic;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICourseAttemptResultDescriptorsApi : Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns></returns>
        void DeleteCourseAttemptResultDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        Client.ApiResponse<Object> DeleteCourseAttemptResultDescriptorByIdWithHttpInfo (string id,
            string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        List<DeletedResource> DeletesCourseAttemptResultDescriptors (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        Client.ApiResponse<List<DeletedResource>> DeletesCourseAttemptResultDescriptorsWithHttpInfo (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type's default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>List&lt;RalvoBexCourseAttemptResultDescriptor&gt;</returns>
        List<RalvoBexCourseAttemptResultDescriptor> GetCourseAttemptResultDescriptors (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
            int? courseAttemptResultDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type&#39;s default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>ApiResponse of List&lt;RalvoBexCourseAttemptResultDescriptor&gt;</returns>
        Client.ApiResponse<List<RalvoBexCourseAttemptResultDescriptor>>
            GetCourseAttemptResultDescriptorsWithHttpInfo (int? offset = null, int? limit = null,
                long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
                int? courseAttemptResultDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>RalvoBexCourseAttemptResultDescriptor</returns>
        RalvoBexCourseAttemptResultDescriptor GetCourseAttemptResultDescriptorsById (string id,
            string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>ApiResponse of RalvoBexCourseAttemptResultDescriptor</returns>
        Client.ApiResponse<RalvoBexCourseAttemptResultDescriptor> GetCourseAttemptResultDescriptorsByIdWithHttpInfo (
            string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns></returns>
        void PostCourseAttemptResultDescriptor (
            RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        Client.ApiResponse<Object> PostCourseAttemptResultDescriptorWithHttpInfo (
            RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns></returns>
        void PutCourseAttemptResultDescriptor (string id,
            RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        Client.ApiResponse<Object> PutCourseAttemptResultDescriptorWithHttpInfo (string id,
            RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteCourseAttemptResultDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>>
            DeleteCourseAttemptResultDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesCourseAttemptResultDescriptorsAsync (
            int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.  The number of deleted resources returned is limited by the umber specified by the &#39;limit&#39; parameter.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<DeletedResource>>>
            DeletesCourseAttemptResultDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null,
                long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type's default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>Task of List&lt;RalvoBexCourseAttemptResultDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexCourseAttemptResultDescriptor>> GetCourseAttemptResultDescriptorsAsync (
            int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            bool? totalCount = null, int? courseAttemptResultDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation (GetAll) retrieves resources based on the resource type&#39;s default policy which is to retrieve all readable properties.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexCourseAttemptResultDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<List<RalvoBexCourseAttemptResultDescriptor>>>
            GetCourseAttemptResultDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null,
                long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
                int? courseAttemptResultDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>Task of RalvoBexCourseAttemptResultDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexCourseAttemptResultDescriptor> GetCourseAttemptResultDescriptorsByIdAsync (
            string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s surrogate identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>Task of ApiResponse (RalvoBexCourseAttemptResultDescriptor)</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<RalvoBexCourseAttemptResultDescriptor>> GetCourseAttemptResultDescriptorsByIdAsyncWithHttpInfo (
            string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostCourseAttemptResultDescriptorAsync (
            RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostCourseAttemptResultDescriptorAsyncWithHttpInfo (
            RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutCourseAttemptResultDescriptorAsync (string id,
            RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutCourseAttemptResultDescriptorAsyncWithHttpInfo (
            string id, RalvoBexCourseAttemptResultDescriptor courseAttemptResultDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
