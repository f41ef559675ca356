using System;
using System.Collections.Generic;
using System.Net.Mime;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEducationOrganizationIdentificationSystemDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns></returns>
        void DeleteEducationOrganizationIdentificationSystemDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteEducationOrganizationIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete> DeletesEducationOrganizationIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete>> DeletesEducationOrganizationIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptorId">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>List&lt;RalvoBexEducationOrganizationIdentificationSystemDescriptor&gt;</returns>
        List<RalvoBexEducationOrganizationIdentificationSystemDescriptor> GetEducationOrganizationIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptorId">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexEducationOrganizationIdentificationSystemDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexEducationOrganizationIdentificationSystemDescriptor>> GetEducationOrganizationIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>RalvoBexEducationOrganizationIdentificationSystemDescriptor</returns>
        RalvoBexEducationOrganizationIdentificationSystemDescriptor GetEducationOrganizationIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>ApiResponse of RalvoBexEducationOrganizationIdentificationSystemDescriptor</returns>
        ApiResponse<RalvoBexEducationOrganizationIdentificationSystemDescriptor> GetEducationOrganizationIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange> KeyChangesEducationOrganizationIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange>> KeyChangesEducationOrganizationIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"></param>
        /// <returns></returns>
        void PostEducationOrganizationIdentificationSystemDescriptor(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostEducationOrganizationIdentificationSystemDescriptorWithHttpInfo(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns></returns>
        void PutEducationOrganizationIdentificationSystemDescriptor(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutEducationOrganizationIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteEducationOrganizationIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteEducationOrganizationIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete>> DeletesEducationOrganizationIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete>>> DeletesEducationOrganizationIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptorId">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>Task of List&lt;RalvoBexEducationOrganizationIdentificationSystemDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationIdentificationSystemDescriptor>> GetEducationOrganizationIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="educationOrganizationIdentificationSystemDescriptorId">Retrieves the resource item referred to by the natural key value. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEducationOrganizationIdentificationSystemDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationIdentificationSystemDescriptor>>> GetEducationOrganizationIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of RalvoBexEducationOrganizationIdentificationSystemDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationIdentificationSystemDescriptor> GetEducationOrganizationIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"></param> (optional)
        /// <param name="snapshotIdentifier"></param> (optional)
        /// <returns>Task of ApiResponse (RalvoBexEducationOrganizationIdentificationSystemDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationIdentificationSystemDescriptor>> GetEducationOrganizationIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange>> KeyChangesEducationOrganizationIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to return in the current response. (optional)</param>
        /// <param name="minChangeVersion">Sets the lower bound on ChangeVersion. (optional)</param>
        /// <param name="maxChangeVersion">Sets the upper bound on ChangeVersion. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the \&quot;Total-Count\&quot; header of the response. If set to false, &#x27;Total-Count&#x27; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates a snapshot to be used when retrieving the data. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange>>> KeyChangesEducationOrganizationIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostEducationOrganizationIdentificationSystemDescriptorAsync(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostEducationOrganizationIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutEducationOrganizationIdentificationSystemDescriptorAsync(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// 
        /// </remarks>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="educationOrganizationIdentificationSystemDescriptor"></param>
        /// <param name="ifMatch"></param> (optional)
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutEducationOrganizationIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
