using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IDisabilityDesignationDescriptorsApi : IApiAccessor
    {
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void DeleteDisabilityDesignationDescriptorById (string id, string ifMatch = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteDisabilityDesignationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<DeletedResource> DeletesDisabilityDesignationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        ApiResponse<List<DeletedResource>> DeletesDisabilityDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexDisabilityDesignationDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        RalvoBexDisabilityDesignationDescriptor GetDisabilityDesignationDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of RalvoBexDisabilityDesignationDescriptor</returns>
        ApiResponse<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostDisabilityDesignationDescriptor (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostDisabilityDesignationDescriptorWithHttpInfo (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PutDisabilityDesignationDescriptor (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutDisabilityDesignationDescriptorWithHttpInfo (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task DeleteDisabilityDesignationDescriptorByIdAsync (string id, string ifMatch = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDesignationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesDisabilityDesignationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesDisabilityDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexDisabilityDesignationDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisabilityDesignationDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>>> GetDisabilityDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of RalvoBexDisabilityDesignationDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (RalvoBexDisabilityDesignationDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostDisabilityDesignationDescriptorAsync (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDesignationDescriptorAsyncWithHttpInfo (RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutDisabilityDesignationDescriptorAsync (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDesignationDescriptorAsyncWithHttpInfo (string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);
    }
}
