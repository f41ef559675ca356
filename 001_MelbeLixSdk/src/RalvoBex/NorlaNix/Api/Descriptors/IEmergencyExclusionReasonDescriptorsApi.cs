using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RalvoBex.NorlaNix.Client;
using RalvoBex.NorlaNix.Models.Descriptors;


namespace RalvoBex.NorlaNix.Api.Descriptors {
    /// <summary>
    /// Client contract for the emergency exclusion reason code list. It mirrors the eligibility
    /// evaluation type interface member for member: eight operations, each in a plain,
    /// WithHttpInfo, Async and AsyncWithHttpInfo form, for 32 members in all. The plain forms
    /// return the body, or nothing for delete, create and replace. The WithHttpInfo forms return an
    /// ApiResponse of that body, with object used where there is none. The Async forms wrap those
    /// results in a Task.
    /// </summary>
    public interface IEmergencyExclusionReasonDescriptorsApi : IApiAccessor {
        #region Synchronous Operations
        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor</param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        void DeleteEmergencyExclusionReasonDescriptorById (string id, string ifMatch = null);

        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor</param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        /// <returns>ApiResponse of </returns>
        ApiResponse<object> DeleteEmergencyExclusionReasonDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesNeEmergencyExclusionReasonDescriptorDelete&gt;</returns>
        List<TrackedChangesNeEmergencyExclusionReasonDescriptorDelete> DeletesEmergencyExclusionReasonDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesNeEmergencyExclusionReasonDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesNeEmergencyExclusionReasonDescriptorDelete>> DeletesEmergencyExclusionReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="pageToken">If supplied, returns the next page of results. The supplied value must be retrived from the Link header of a previous page of results. (optional</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in each page of results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional</param>
        /// <param name="description">A description for the descriptor. (optional</param>
        /// <param name="effectiveBeginDate">The date that this descriptor becomes valid. (optional</param>
        /// <param name="effectiveEndDate">The date that this descriptor is no longer valid. (optional</param>
        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>List&lt;NeEmergencyExclusionReasonDescriptor&gt;</returns>
        List<NeEmergencyExclusionReasonDescriptor> GetEmergencyExclusionReasonDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="pageToken">If supplied, returns the next page of results. The supplied value must be retrived from the Link header of a previous page of results. (optional</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in each page of results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional</param>
        /// <param name="description">A description for the descriptor. (optional</param>
        /// <param name="effectiveBeginDate">The date that this descriptor becomes valid. (optional</param>
        /// <param name="effectiveEndDate">The date that this descriptor is no longer valid. (optional</param>
        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;NeEmergencyExclusionReasonDescriptor&gt;</returns>
        ApiResponse<List<NeEmergencyExclusionReasonDescriptor>> GetEmergencyExclusionReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor</param>
        /// <param name="ifNoneMatch">The If-None-Match request header should specify an Etag value from a previous GET for a resource. If the representation is the same, an empty HTTP 304 Not Modified response will be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>NeEmergencyExclusionReasonDescriptor</returns>
        NeEmergencyExclusionReasonDescriptor GetEmergencyExclusionReasonDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor</param>
        /// <param name="ifNoneMatch">The If-None-Match request header should specify an Etag value from a previous GET for a resource. If the representation is the same, an empty HTTP 304 Not Modified response will be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>ApiResponse of NeEmergencyExclusionReasonDescriptor</returns>
        ApiResponse<NeEmergencyExclusionReasonDescriptor> GetEmergencyExclusionReasonDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <param name="number">Indicates the number of partitions to retrieve. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional</param>
        /// <param name="description">A description for the descriptor. (optional</param>
        /// <param name="effectiveBeginDate">The date that this descriptor becomes valid. (optional</param>
        /// <param name="effectiveEndDate">The date that this descriptor is no longer valid. (optional</param>
        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetEmergencyExclusionReasonDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <param name="number">Indicates the number of partitions to retrieve. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional</param>
        /// <param name="description">A description for the descriptor. (optional</param>
        /// <param name="effectiveBeginDate">The date that this descriptor becomes valid. (optional</param>
        /// <param name="effectiveEndDate">The date that this descriptor is no longer valid. (optional</param>
        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetEmergencyExclusionReasonDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesNeEmergencyExclusionReasonDescriptorKeyChange&gt;</returns>
        List<TrackedChangesNeEmergencyExclusionReasonDescriptorKeyChange> KeyChangesEmergencyExclusionReasonDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesNeEmergencyExclusionReasonDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesNeEmergencyExclusionReasonDescriptorKeyChange>> KeyChangesEmergencyExclusionReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <param name="emergencyExclusionReasonDescriptor"></param>
        void PostEmergencyExclusionReasonDescriptor (NeEmergencyExclusionReasonDescriptor emergencyExclusionReasonDescriptor);

        /// <param name="emergencyExclusionReasonDescriptor"></param>
        /// <returns>ApiResponse of </returns>
        ApiResponse<object> PostEmergencyExclusionReasonDescriptorWithHttpInfo (NeEmergencyExclusionReasonDescriptor emergencyExclusionReasonDescriptor);
        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor</param>
        /// <param name="emergencyExclusionReasonDescriptor"></param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        void PutEmergencyExclusionReasonDescriptor (string id, NeEmergencyExclusionReasonDescriptor emergencyExclusionReasonDescriptor, string ifMatch = null);

        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor</param>
        /// <param name="emergencyExclusionReasonDescriptor"></param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        /// <returns>ApiResponse of </returns>
        ApiResponse<object> PutEmergencyExclusionReasonDescriptorWithHttpInfo (string id, NeEmergencyExclusionReasonDescriptor emergencyExclusionReasonDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor</param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteEmergencyExclusionReasonDescriptorByIdAsync (string id, string ifMatch = null);

        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor</param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteEmergencyExclusionReasonDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesNeEmergencyExclusionReasonDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesNeEmergencyExclusionReasonDescriptorDelete>> DeletesEmergencyExclusionReasonDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesNeEmergencyExclusionReasonDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeEmergencyExclusionReasonDescriptorDelete>>> DeletesEmergencyExclusionReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="pageToken">If supplied, returns the next page of results. The supplied value must be retrived from the Link header of a previous page of results. (optional</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in each page of results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional</param>
        /// <param name="description">A description for the descriptor. (optional</param>
        /// <param name="effectiveBeginDate">The date that this descriptor becomes valid. (optional</param>
        /// <param name="effectiveEndDate">The date that this descriptor is no longer valid. (optional</param>
        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of List&lt;NeEmergencyExclusionReasonDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<NeEmergencyExclusionReasonDescriptor>> GetEmergencyExclusionReasonDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="pageToken">If supplied, returns the next page of results. The supplied value must be retrived from the Link header of a previous page of results. (optional</param>
        /// <param name="pageSize">Indicates the maximum number of items that should be returned in each page of results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional</param>
        /// <param name="description">A description for the descriptor. (optional</param>
        /// <param name="effectiveBeginDate">The date that this descriptor becomes valid. (optional</param>
        /// <param name="effectiveEndDate">The date that this descriptor is no longer valid. (optional</param>
        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;NeEmergencyExclusionReasonDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<NeEmergencyExclusionReasonDescriptor>>> GetEmergencyExclusionReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor</param>
        /// <param name="ifNoneMatch">The If-None-Match request header should specify an Etag value from a previous GET for a resource. If the representation is the same, an empty HTTP 304 Not Modified response will be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of NeEmergencyExclusionReasonDescriptor</returns>
        System.Threading.Tasks.Task<NeEmergencyExclusionReasonDescriptor> GetEmergencyExclusionReasonDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor</param>
        /// <param name="ifNoneMatch">The If-None-Match request header should specify an Etag value from a previous GET for a resource. If the representation is the same, an empty HTTP 304 Not Modified response will be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (NeEmergencyExclusionReasonDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<NeEmergencyExclusionReasonDescriptor>> GetEmergencyExclusionReasonDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <param name="number">Indicates the number of partitions to retrieve. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional</param>
        /// <param name="description">A description for the descriptor. (optional</param>
        /// <param name="effectiveBeginDate">The date that this descriptor becomes valid. (optional</param>
        /// <param name="effectiveEndDate">The date that this descriptor is no longer valid. (optional</param>
        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetEmergencyExclusionReasonDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <param name="number">Indicates the number of partitions to retrieve. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional</param>
        /// <param name="description">A description for the descriptor. (optional</param>
        /// <param name="effectiveBeginDate">The date that this descriptor becomes valid. (optional</param>
        /// <param name="effectiveEndDate">The date that this descriptor is no longer valid. (optional</param>
        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetEmergencyExclusionReasonDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesNeEmergencyExclusionReasonDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesNeEmergencyExclusionReasonDescriptorKeyChange>> KeyChangesEmergencyExclusionReasonDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesNeEmergencyExclusionReasonDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeEmergencyExclusionReasonDescriptorKeyChange>>> KeyChangesEmergencyExclusionReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <param name="emergencyExclusionReasonDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostEmergencyExclusionReasonDescriptorAsync (NeEmergencyExclusionReasonDescriptor emergencyExclusionReasonDescriptor);

        /// <param name="emergencyExclusionReasonDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostEmergencyExclusionReasonDescriptorAsyncWithHttpInfo (NeEmergencyExclusionReasonDescriptor emergencyExclusionReasonDescriptor);
        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor</param>
        /// <param name="emergencyExclusionReasonDescriptor"></param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutEmergencyExclusionReasonDescriptorAsync (string id, NeEmergencyExclusionReasonDescriptor emergencyExclusionReasonDescriptor, string ifMatch = null);

        /// <param name="id">A unique identifier for Descriptors.NeEmergencyExclusionReasonDescriptor</param>
        /// <param name="emergencyExclusionReasonDescriptor"></param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutEmergencyExclusionReasonDescriptorAsyncWithHttpInfo (string id, NeEmergencyExclusionReasonDescriptor emergencyExclusionReasonDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
