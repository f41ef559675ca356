using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Descriptors;
using RestSharp;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IGradeTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param>
        /// <returns></returns>
        void DeleteGradeTypeDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteGradeTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves deleted resources.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexGradeTypeDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexGradeTypeDescriptorDelete> DeletesGradeTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves deleted resources.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGradeTypeDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>> DeletesGradeTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradeTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;RalvoBexGradeTypeDescriptor&gt;</returns>
        List<RalvoBexGradeTypeDescriptor> GetGradeTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradeTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexGradeTypeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexGradeTypeDescriptor>> GetGradeTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>RalvoBexGradeTypeDescriptor</returns>
        RalvoBexGradeTypeDescriptor GetGradeTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexGradeTypeDescriptor</returns>
        ApiResponse<RalvoBexGradeTypeDescriptor> GetGradeTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves change version key values that have been changed in descending order by change version.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexGradeTypeDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange> KeyChangesGradeTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves change version key values that have been changed in descending order by change version.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexGradeTypeDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>> KeyChangesGradeTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="gradeTypeDescriptor"></param>
        /// <returns></returns>
        void PostGradeTypeDescriptor (RalvoBexGradeTypeDescriptor gradeTypeDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="gradeTypeDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostGradeTypeDescriptorWithHttpInfo (RalvoBexGradeTypeDescriptor gradeTypeDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Updates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="gradeTypeDescriptor"></param>
        /// <param name="ifMatch"></param>
        /// <returns></returns>
        void PutGradeTypeDescriptor (string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Updates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="gradeTypeDescriptor"></param>
        /// <param name="ifMatch"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutGradeTypeDescriptorWithHttpInfo (string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteGradeTypeDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Deletes an existing resource using the resource identifier.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteGradeTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves deleted resources.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexGradeTypeDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>> DeletesGradeTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves deleted resources.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGradeTypeDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>>> DeletesGradeTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradeTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexGradeTypeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexGradeTypeDescriptor>> GetGradeTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="gradeTypeDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexGradeTypeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradeTypeDescriptor>>> GetGradeTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradeTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of RalvoBexGradeTypeDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexGradeTypeDescriptor> GetGradeTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexGradeTypeDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGradeTypeDescriptor>> GetGradeTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves change version key values that have been changed in descending order by change version.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexGradeTypeDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>> KeyChangesGradeTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Retrieves change version key values that have been changed in descending order by change version.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount"> (optional)</param>
        /// <param name="snapshotIdentifier"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexGradeTypeDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>>> KeyChangesGradeTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="gradeTypeDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostGradeTypeDescriptorAsync (RalvoBexGradeTypeDescriptor gradeTypeDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="gradeTypeDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostGradeTypeDescriptorAsyncWithHttpInfo (RalvoBexGradeTypeDescriptor gradeTypeDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Updates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="gradeTypeDescriptor"></param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutGradeTypeDescriptorAsync (string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Updates a resource based on the resource identifier.
        /// </remarks>
        /// <exception cref="NeApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="gradeTypeDescriptor"></param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutGradeTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
