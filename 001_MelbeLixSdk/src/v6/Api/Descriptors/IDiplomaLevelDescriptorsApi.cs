using System;
using System.Collections.Generic;
using System.Dynamic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public interface IDiplomaLevelDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier. (DiplomaLevelDescriptors)
        /// </summary>
        void DeleteDiplomaLevelDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier. (DiplomaLevelDescriptors)
        /// </summary>
        ApiResponse<Object> DeleteDiplomaLevelDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. (DiplomaLevelDescriptors)
        /// </summary>
        List<TrackedChangesRalvoBexDiplomaLevelDescriptorDelete> DeletesDiplomaLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. (DiplomaLevelDescriptors)
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexDiplomaLevelDescriptorDelete>> DeletesDiplomaLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). (DiplomaLevelDescriptors)
        /// </summary>
        List<RalvoBexDiplomaLevelDescriptor> GetDiplomaLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). (DiplomaLevelDescriptors)
        /// </summary>
        ApiResponse<List<RalvoBexDiplomaLevelDescriptor>> GetDiplomaLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the &quot;Get By Id&quot; pattern). (DiplomaLevelDescriptors)
        /// </summary>
        RalvoBexDiplomaLevelDescriptor GetDiplomaLevelDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the &quot;Get By Id&quot; pattern). (DiplomaLevelDescriptors)
        /// </summary>
        ApiResponse<RalvoBexDiplomaLevelDescriptor> GetDiplomaLevelDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves &#39;key change&#39; version information for resources. This information can be used to determine whether a previously known resource has been updated and should be refreshed.  (DiplomaLevelDescriptors)
        /// </summary>
        List<TrackedChangesRalvoBexDiplomaLevelDescriptorKeyChange> KeyChangesDiplomaLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves &#39;key change&#39; version information for resources. This information can be used to determine whether a previously known resource has been updated and should be refreshed.  (DiplomaLevelDescriptors)
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexDiplomaLevelDescriptorKeyChange>> KeyChangesDiplomaLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  (DiplomaLevelDescriptors)
        /// </summary>
        void PostDiplomaLevelDescriptor (RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  (DiplomaLevelDescriptors)
        /// </summary>
        ApiResponse<Object> PostDiplomaLevelDescriptorWithHttpInfo (RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier. (DiplomaLevelDescriptors)
        /// </summary>
        void PutDiplomaLevelDescriptor (string id, RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier. (DiplomaLevelDescriptors)
        /// </summary>
        ApiResponse<Object> PutDiplomaLevelDescriptorWithHttpInfo (string id, RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier. (DiplomaLevelDescriptors)
        /// </summary>
        System.Threading.Tasks.Task DeleteDiplomaLevelDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier. (DiplomaLevelDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDiplomaLevelDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. (DiplomaLevelDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDiplomaLevelDescriptorDelete>> DeletesDiplomaLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. (DiplomaLevelDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDiplomaLevelDescriptorDelete>>> DeletesDiplomaLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). (DiplomaLevelDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexDiplomaLevelDescriptor>> GetDiplomaLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). (DiplomaLevelDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDiplomaLevelDescriptor>>> GetDiplomaLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the &quot;Get By Id&quot; pattern). (DiplomaLevelDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexDiplomaLevelDescriptor> GetDiplomaLevelDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the &quot;Get By Id&quot; pattern). (DiplomaLevelDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDiplomaLevelDescriptor>> GetDiplomaLevelDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves &#39;key change&#39; version information for resources. This information can be used to determine whether a previously known resource has been updated and should be refreshed.  (DiplomaLevelDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDiplomaLevelDescriptorKeyChange>> KeyChangesDiplomaLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves &#39;key change&#39; version information for resources. This information can be used to determine whether a previously known resource has been updated and should be refreshed.  (DiplomaLevelDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDiplomaLevelDescriptorKeyChange>>> KeyChangesDiplomaLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  (DiplomaLevelDescriptors)
        /// </summary>
        System.Threading.Tasks.Task PostDiplomaLevelDescriptorAsync (RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  (DiplomaLevelDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDiplomaLevelDescriptorAsyncWithHttpInfo (RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier. (DiplomaLevelDescriptors)
        /// </summary>
        System.Threading.Tasks.Task PutDiplomaLevelDescriptorAsync (string id, RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier. (DiplomaLevelDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDiplomaLevelDescriptorAsyncWithHttpInfo (string id, RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
