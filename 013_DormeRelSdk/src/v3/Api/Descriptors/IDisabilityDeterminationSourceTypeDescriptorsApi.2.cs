using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IDisabilityDeterminationSourceTypeDescriptorsApi : IApiAccessor
    {
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void DeleteDisabilityDeterminationSourceTypeDescriptorById (string id, string ifMatch = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteDisabilityDeterminationSourceTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<DeletedResource> DeletesDisabilityDeterminationSourceTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;DeletedResource&gt;</returns>
        ApiResponse<List<DeletedResource>> DeletesDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        List<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        RalvoBexDisabilityDeterminationSourceTypeDescriptor GetDisabilityDeterminationSourceTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of RalvoBexDisabilityDeterminationSourceTypeDescriptor</returns>
        ApiResponse<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PostDisabilityDeterminationSourceTypeDescriptor (RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostDisabilityDeterminationSourceTypeDescriptorWithHttpInfo (RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        void PutDisabilityDeterminationSourceTypeDescriptor (string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutDisabilityDeterminationSourceTypeDescriptorWithHttpInfo (string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        System.Threading.Tasks.Task DeleteDisabilityDeterminationSourceTypeDescriptorByIdAsync (string id, string ifMatch = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDeterminationSourceTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;DeletedResource&gt;</returns>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesDisabilityDeterminationSourceTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>>> GetDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of RalvoBexDisabilityDeterminationSourceTypeDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (RalvoBexDisabilityDeterminationSourceTypeDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostDisabilityDeterminationSourceTypeDescriptorAsync (RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDeterminationSourceTypeDescriptorAsyncWithHttpInfo (RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutDisabilityDeterminationSourceTypeDescriptorAsync (string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);

        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDeterminationSourceTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);
    }
}
