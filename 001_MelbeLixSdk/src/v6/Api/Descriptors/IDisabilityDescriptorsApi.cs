using System;
using System.Collections.Generic;
using System.Dynamic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public interface IDisabilityDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier. (DisabilityDescriptors)
        /// </summary>
        void DeleteDisabilityDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier. (DisabilityDescriptors)
        /// </summary>
        ApiResponse<Object> DeleteDisabilityDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. (DisabilityDescriptors)
        /// </summary>
        List<TrackedChangesRalvoBexDisabilityDescriptorDelete> DeletesDisabilityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. (DisabilityDescriptors)
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorDelete>> DeletesDisabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). (DisabilityDescriptors)
        /// </summary>
        List<RalvoBexDisabilityDescriptor> GetDisabilityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). (DisabilityDescriptors)
        /// </summary>
        ApiResponse<List<RalvoBexDisabilityDescriptor>> GetDisabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the &quot;Get By Id&quot; pattern). (DisabilityDescriptors)
        /// </summary>
        RalvoBexDisabilityDescriptor GetDisabilityDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the &quot;Get By Id&quot; pattern). (DisabilityDescriptors)
        /// </summary>
        ApiResponse<RalvoBexDisabilityDescriptor> GetDisabilityDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves &#39;key change&#39; version information for resources. This information can be used to determine whether a previously known resource has been updated and should be refreshed.  (DisabilityDescriptors)
        /// </summary>
        List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange> KeyChangesDisabilityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves &#39;key change&#39; version information for resources. This information can be used to determine whether a previously known resource has been updated and should be refreshed.  (DisabilityDescriptors)
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>> KeyChangesDisabilityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  (DisabilityDescriptors)
        /// </summary>
        void PostDisabilityDescriptor (RalvoBexDisabilityDescriptor disabilityDescriptor);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  (DisabilityDescriptors)
        /// </summary>
        ApiResponse<Object> PostDisabilityDescriptorWithHttpInfo (RalvoBexDisabilityDescriptor disabilityDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier. (DisabilityDescriptors)
        /// </summary>
        void PutDisabilityDescriptor (string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier. (DisabilityDescriptors)
        /// </summary>
        ApiResponse<Object> PutDisabilityDescriptorWithHttpInfo (string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Deletes an existing resource using the resource identifier. (DisabilityDescriptors)
        /// </summary>
        System.Threading.Tasks.Task DeleteDisabilityDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier. (DisabilityDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. (DisabilityDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDescriptorDelete>> DeletesDisabilityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves deleted resources based on change version. (DisabilityDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorDelete>>> DeletesDisabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). (DisabilityDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexDisabilityDescriptor>> GetDisabilityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). (DisabilityDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDescriptor>>> GetDisabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the &quot;Get By Id&quot; pattern). (DisabilityDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexDisabilityDescriptor> GetDisabilityDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the &quot;Get By Id&quot; pattern). (DisabilityDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisabilityDescriptor>> GetDisabilityDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves &#39;key change&#39; version information for resources. This information can be used to determine whether a previously known resource has been updated and should be refreshed.  (DisabilityDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>> KeyChangesDisabilityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves &#39;key change&#39; version information for resources. This information can be used to determine whether a previously known resource has been updated and should be refreshed.  (DisabilityDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>>> KeyChangesDisabilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  (DisabilityDescriptors)
        /// </summary>
        System.Threading.Tasks.Task PostDisabilityDescriptorAsync (RalvoBexDisabilityDescriptor disabilityDescriptor);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.  (DisabilityDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDescriptorAsyncWithHttpInfo (RalvoBexDisabilityDescriptor disabilityDescriptor);
        /// <summary>
        /// Updates a resource based on the resource identifier. (DisabilityDescriptors)
        /// </summary>
        System.Threading.Tasks.Task PutDisabilityDescriptorAsync (string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null);
        /// <summary>
        /// Updates a resource based on the resource identifier. (DisabilityDescriptors)
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDescriptorAsyncWithHttpInfo (string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
