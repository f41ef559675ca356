using RestSharp;
using Polly;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IDisabilityDeterminationSourceTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeleteDisabilityDeterminationSourceTypeDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteDisabilityDeterminationSourceTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Returns deleted TrackedChanges of RalvoBexDisabilityDeterminationSourceTypeDescriptor based on Change Version filters.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete> DeletesDisabilityDeterminationSourceTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Returns deleted TrackedChanges of RalvoBexDisabilityDeterminationSourceTypeDescriptor based on Change Version filters.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>> DeletesDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  Only the first 25 &quot;Disability Determination Source Type Descriptor&quot; resources will be returned.  Use the \&quot;offset\&quot; and \&quot;limit\&quot; query string parameters to specify a starting point and number of items returned, respectively. 
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="disabilityDeterminationSourceTypeDescriptorId">The identifier for a disability determination source type descriptor (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;</returns>
        List<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  Only the first 25 &quot;Disability Determination Source Type Descriptor&quot; resources will be returned.  Use the \&quot;offset\&quot; and \&quot;limit\&quot; query string parameters to specify a starting point and number of items returned, respectively. 
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="disabilityDeterminationSourceTypeDescriptorId">The identifier for a disability determination source type descriptor (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern)
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexDisabilityDeterminationSourceTypeDescriptor</returns>
        RalvoBexDisabilityDeterminationSourceTypeDescriptor GetDisabilityDeterminationSourceTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern)
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexDisabilityDeterminationSourceTypeDescriptor</returns>
        ApiResponse<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Returns TrackedChanges for Natural Key changes in RalvoBexDisabilityDeterminationSourceTypeDescriptor based on Change Version filters.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange> KeyChangesDisabilityDeterminationSourceTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Returns TrackedChanges for Natural Key changes in RalvoBexDisabilityDeterminationSourceTypeDescriptor based on Change Version filters.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>> KeyChangesDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of the resource&#39;s natural key properties uniquely identify a resource in the system.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDeterminationSourceTypeDescriptor">The JSON representation of the \&quot;Disability Determination Source Type Descriptor\&quot; resource to be created or updated.</param>
        /// <returns></returns>
        void PostDisabilityDeterminationSourceTypeDescriptor (RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of the resource&#39;s natural key properties uniquely identify a resource in the system.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDeterminationSourceTypeDescriptor">The JSON representation of the \&quot;Disability Determination Source Type Descriptor\&quot; resource to be created or updated.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostDisabilityDeterminationSourceTypeDescriptorWithHttpInfo (RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Updates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="disabilityDeterminationSourceTypeDescriptor">The JSON representation of the \&quot;Disability Determination Source Type Descriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutDisabilityDeterminationSourceTypeDescriptor (string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Updates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="disabilityDeterminationSourceTypeDescriptor">The JSON representation of the \&quot;Disability Determination Source Type Descriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutDisabilityDeterminationSourceTypeDescriptorWithHttpInfo (string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteDisabilityDeterminationSourceTypeDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDeterminationSourceTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Returns deleted TrackedChanges of RalvoBexDisabilityDeterminationSourceTypeDescriptor based on Change Version filters.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>> DeletesDisabilityDeterminationSourceTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Returns deleted TrackedChanges of RalvoBexDisabilityDeterminationSourceTypeDescriptor based on Change Version filters.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>>> DeletesDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  Only the first 25 &quot;Disability Determination Source Type Descriptor&quot; resources will be returned.  Use the \&quot;offset\&quot; and \&quot;limit\&quot; query string parameters to specify a starting point and number of items returned, respectively. 
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="disabilityDeterminationSourceTypeDescriptorId">The identifier for a disability determination source type descriptor (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  Only the first 25 &quot;Disability Determination Source Type Descriptor&quot; resources will be returned.  Use the \&quot;offset\&quot; and \&quot;limit\&quot; query string parameters to specify a starting point and number of items returned, respectively. 
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="disabilityDeterminationSourceTypeDescriptorId">The identifier for a disability determination source type descriptor (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexDisabilityDeterminationSourceTypeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>>> GetDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern)
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexDisabilityDeterminationSourceTypeDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern)
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexDisabilityDeterminationSourceTypeDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Returns TrackedChanges for Natural Key changes in RalvoBexDisabilityDeterminationSourceTypeDescriptor based on Change Version filters.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>> KeyChangesDisabilityDeterminationSourceTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Returns TrackedChanges for Natural Key changes in RalvoBexDisabilityDeterminationSourceTypeDescriptor based on Change Version filters.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>>> KeyChangesDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of the resource&#39;s natural key properties uniquely identify a resource in the system.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDeterminationSourceTypeDescriptor">The JSON representation of the \&quot;Disability Determination Source Type Descriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostDisabilityDeterminationSourceTypeDescriptorAsync (RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource.  The values of the resource&#39;s natural key properties uniquely identify a resource in the system.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="disabilityDeterminationSourceTypeDescriptor">The JSON representation of the \&quot;Disability Determination Source Type Descriptor\&quot; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDeterminationSourceTypeDescriptorAsyncWithHttpInfo (RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Updates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="disabilityDeterminationSourceTypeDescriptor">The JSON representation of the \&quot;Disability Determination Source Type Descriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutDisabilityDeterminationSourceTypeDescriptorAsync (string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Updates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="RalvoBex.MN.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="disabilityDeterminationSourceTypeDescriptor">The JSON representation of the \&quot;Disability Determination Source Type Descriptor\&quot; resource to be updated.</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDeterminationSourceTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }

}
