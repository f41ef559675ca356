using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IPersonalInformationVerificationDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void DeletePersonalInformationVerificationDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeletePersonalInformationVerificationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Get deleted resources
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete> DeletesPersonalInformationVerificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Get deleted resources
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete>> DeletesPersonalInformationVerificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">A parameter that represent continuation token, that is used to enhance get all resources API performance.  It can be any string that represents a resource that the system will use as a point of reference to:  - Skip all the resources before that point in search (optional)</param>
        /// <param name="pageSize">The size of the page used with a skipToken. If skipToken is provided and pageSize is not provided than pageSize will be defaulted to {limit}  If skipToken is not provided and pageSize is provided than results will be retrieved from the beginning without affecting the offset and limit. (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for a PersonalInformationVerificationDescriptor. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;RalvoBexPersonalInformationVerificationDescriptor&gt;</returns>
        List<RalvoBexPersonalInformationVerificationDescriptor> GetPersonalInformationVerificationDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">A parameter that represent continuation token, that is used to enhance get all resources API performance.  It can be any string that represents a resource that the system will use as a point of reference to:  - Skip all the resources before that point in search (optional)</param>
        /// <param name="pageSize">The size of the page used with a skipToken. If skipToken is provided and pageSize is not provided than pageSize will be defaulted to {limit}  If skipToken is not provided and pageSize is provided than results will be retrieved from the beginning without affecting the offset and limit. (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for a PersonalInformationVerificationDescriptor. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexPersonalInformationVerificationDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexPersonalInformationVerificationDescriptor>> GetPersonalInformationVerificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>RalvoBexPersonalInformationVerificationDescriptor</returns>
        RalvoBexPersonalInformationVerificationDescriptor GetPersonalInformationVerificationDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexPersonalInformationVerificationDescriptor</returns>
        ApiResponse<RalvoBexPersonalInformationVerificationDescriptor> GetPersonalInformationVerificationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for a PersonalInformationVerificationDescriptor. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetPersonalInformationVerificationDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for a PersonalInformationVerificationDescriptor. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetPersonalInformationVerificationDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Get deleted key changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange> KeyChangesPersonalInformationVerificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Get deleted key changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange>> KeyChangesPersonalInformationVerificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="personalInformationVerificationDescriptor"> (optional)</param>
        /// <returns></returns>
        void PostPersonalInformationVerificationDescriptor(RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="personalInformationVerificationDescriptor"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostPersonalInformationVerificationDescriptorWithHttpInfo(RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="personalInformationVerificationDescriptor"> (optional)</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns></returns>
        void PutPersonalInformationVerificationDescriptor(string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="personalInformationVerificationDescriptor"> (optional)</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutPersonalInformationVerificationDescriptorWithHttpInfo(string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeletePersonalInformationVerificationDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePersonalInformationVerificationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Get deleted resources
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete>> DeletesPersonalInformationVerificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Get deleted resources
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete>>> DeletesPersonalInformationVerificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">A parameter that represent continuation token, that is used to enhance get all resources API performance.  It can be any string that represents a resource that the system will use as a point of reference to:  - Skip all the resources before that point in search (optional)</param>
        /// <param name="pageSize">The size of the page used with a skipToken. If skipToken is provided and pageSize is not provided than pageSize will be defaulted to {limit}  If skipToken is not provided and pageSize is provided than results will be retrieved from the beginning without affecting the offset and limit. (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for a PersonalInformationVerificationDescriptor. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexPersonalInformationVerificationDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexPersonalInformationVerificationDescriptor>> GetPersonalInformationVerificationDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional, default to 0)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional, default to 25)</param>
        /// <param name="pageToken">A parameter that represent continuation token, that is used to enhance get all resources API performance.  It can be any string that represents a resource that the system will use as a point of reference to:  - Skip all the resources before that point in search (optional)</param>
        /// <param name="pageSize">The size of the page used with a skipToken. If skipToken is provided and pageSize is not provided than pageSize will be defaulted to {limit}  If skipToken is not provided and pageSize is provided than results will be retrieved from the beginning without affecting the offset and limit. (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the 'Total-Count' header of the response.  If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for a PersonalInformationVerificationDescriptor. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexPersonalInformationVerificationDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPersonalInformationVerificationDescriptor>>> GetPersonalInformationVerificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of RalvoBexPersonalInformationVerificationDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexPersonalInformationVerificationDescriptor> GetPersonalInformationVerificationDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexPersonalInformationVerificationDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPersonalInformationVerificationDescriptor>> GetPersonalInformationVerificationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for a PersonalInformationVerificationDescriptor. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetPersonalInformationVerificationDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="codeValue"> (optional)</param>
        /// <param name="description"> (optional)</param>
        /// <param name="effectiveBeginDate"> (optional)</param>
        /// <param name="effectiveEndDate"> (optional)</param>
        /// <param name="id">The identifier for a PersonalInformationVerificationDescriptor. (optional)</param>
        /// <param name="_namespace"> (optional)</param>
        /// <param name="shortDescription"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetPersonalInformationVerificationDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Get deleted key changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange>> KeyChangesPersonalInformationVerificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Get deleted key changes.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional)</param>
        /// <param name="limit"> (optional, default to 25)</param>
        /// <param name="minChangeVersion"> (optional)</param>
        /// <param name="maxChangeVersion"> (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the Total-Count header of the response. If set to false, 'Total-Count' header will not be provided. (optional, default to false)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange>>> KeyChangesPersonalInformationVerificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="personalInformationVerificationDescriptor"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostPersonalInformationVerificationDescriptorAsync(RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="personalInformationVerificationDescriptor"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPersonalInformationVerificationDescriptorAsyncWithHttpInfo(RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);
        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="personalInformationVerificationDescriptor"> (optional)</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutPersonalInformationVerificationDescriptorAsync(string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="personalInformationVerificationDescriptor"> (optional)</param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPersonalInformationVerificationDescriptorAsyncWithHttpInfo(string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
