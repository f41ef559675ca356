using System;
using System.Collections.Generic;
using System.Dynamic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public interface IDiplomaTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier. (DiplomaTypeDescriptors)
        /// </summary>
        void DeleteDiplomaTypeDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier. (DiplomaTypeDescriptors)
        /// </summary>
        ApiResponse<Object> DeleteDiplomaTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. (DiplomaTypeDescriptors)
        /// </summary>
        List<TrackedChangesRalvoBexDiplomaTypeDescriptorDelete> DeletesDiplomaTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. (DiplomaTypeDescriptors)
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexDiplomaTypeDescriptorDelete>> DeletesDiplomaTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). (DiplomaTypeDescriptors)
        /// </summary>
        List<RalvoBexDiplomaTypeDescriptor> GetDiplomaTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). (DiplomaTypeDescriptors)
        /// </summary>
        ApiResponse<List<RalvoBexDiplomaTypeDescriptor>> GetDiplomaTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the &quot;Get By Id&quot; pattern). (DiplomaTypeDescriptors)
        /// </summary>
        RalvoBexDiplomaTypeDescriptor GetDiplomaTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the &quot;Get By Id&quot; pattern). (DiplomaTypeDescriptors)
        /// </summary>
        ApiResponse<RalvoBexDiplomaTypeDescriptor> GetDiplomaTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves &#39;key change&#39; version information for resources. This information can be used to determine whether a previously known resource has been updated and should be refreshed.  (DiplomaTypeDescriptors)
        /// </summary>
        List<TrackedChangesRalvoBexDiplomaTypeDescriptorKeyChange> KeyChangesDiplomaTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves &#39;key change&#39; version information for resources. This information can be used to determine whether a previously known resource has been updated and should be refreshed.  (DiplomaTypeDescriptors)
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexDiplomaTypeDescriptorKeyChange>> KeyChangesDiplomaTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  (DiplomaTypeDescriptors)
        /// </summary>
        void PostDiplomaTypeDescriptor (RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  (DiplomaTypeDescriptors)
        /// </summary>
        ApiResponse<Object> PostDiplomaTypeDescriptorWithHttpInfo (RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier. (DiplomaTypeDescriptors)
        /// </summary>
        void PutDiplomaTypeDescriptor (string id, RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier. (DiplomaTypeDescriptors)
        /// </summary>
        ApiResponse<Object> PutDiplomaTypeDescriptorWithHttpInfo (string id, RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier. (DiplomaTypeDescriptors)
        /// </summary>
        System.Threading.Tasks.Task DeleteDiplomaTypeDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier. (DiplomaTypeDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDiplomaTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. (DiplomaTypeDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDiplomaTypeDescriptorDelete>> DeletesDiplomaTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. (DiplomaTypeDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDiplomaTypeDescriptorDelete>>> DeletesDiplomaTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). (DiplomaTypeDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexDiplomaTypeDescriptor>> GetDiplomaTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). (DiplomaTypeDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDiplomaTypeDescriptor>>> GetDiplomaTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the &quot;Get By Id&quot; pattern). (DiplomaTypeDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexDiplomaTypeDescriptor> GetDiplomaTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the &quot;Get By Id&quot; pattern). (DiplomaTypeDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDiplomaTypeDescriptor>> GetDiplomaTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves &#39;key change&#39; version information for resources. This information can be used to determine whether a previously known resource has been updated and should be refreshed.  (DiplomaTypeDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDiplomaTypeDescriptorKeyChange>> KeyChangesDiplomaTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves &#39;key change&#39; version information for resources. This information can be used to determine whether a previously known resource has been updated and should be refreshed.  (DiplomaTypeDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDiplomaTypeDescriptorKeyChange>>> KeyChangesDiplomaTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  (DiplomaTypeDescriptors)
        /// </summary>
        System.Threading.Tasks.Task PostDiplomaTypeDescriptorAsync (RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  (DiplomaTypeDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDiplomaTypeDescriptorAsyncWithHttpInfo (RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier. (DiplomaTypeDescriptors)
        /// </summary>
        System.Threading.Tasks.Task PutDiplomaTypeDescriptorAsync (string id, RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier. (DiplomaTypeDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDiplomaTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
