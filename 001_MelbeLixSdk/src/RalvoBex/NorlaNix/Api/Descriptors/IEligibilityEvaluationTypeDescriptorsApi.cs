using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RalvoBex.NorlaNix.Client;
using RalvoBex.NorlaNix.Models.Descriptors;


namespace RalvoBex.NorlaNix.Api.Descriptors {
    /// <summary>
    /// Client contract for the eligibility evaluation type code list. It has eight operations:
    /// delete by id, list deletions, list entries, read by id, get partitions, list key changes,
    /// create, and replace. Each operation comes in four forms, making 32 members. The plain form
    /// returns the body only, or nothing for delete, create and replace. The WithHttpInfo form
    /// returns an ApiResponse of that body, with object standing in where there is no body. The
    /// Async form returns a Task of the plain result. The AsyncWithHttpInfo form returns a Task of
    /// the ApiResponse.
    /// </summary>
    public interface IEligibilityEvaluationTypeDescriptorsApi : IApiAccessor {
        #region Synchronous Operations
        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor</param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        void DeleteEligibilityEvaluationTypeDescriptorById (string id, string ifMatch = null);

        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor</param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        /// <returns>ApiResponse of </returns>
        ApiResponse<object> DeleteEligibilityEvaluationTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorDelete> DeletesEligibilityEvaluationTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorDelete>> DeletesEligibilityEvaluationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>List&lt;RalvoBexEligibilityEvaluationTypeDescriptor&gt;</returns>
        List<RalvoBexEligibilityEvaluationTypeDescriptor> GetEligibilityEvaluationTypeDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexEligibilityEvaluationTypeDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexEligibilityEvaluationTypeDescriptor>> GetEligibilityEvaluationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor</param>
        /// <param name="ifNoneMatch">The If-None-Match request header should specify an Etag value from a previous GET for a resource. If the representation is the same, an empty HTTP 304 Not Modified response will be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>RalvoBexEligibilityEvaluationTypeDescriptor</returns>
        RalvoBexEligibilityEvaluationTypeDescriptor GetEligibilityEvaluationTypeDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor</param>
        /// <param name="ifNoneMatch">The If-None-Match request header should specify an Etag value from a previous GET for a resource. If the representation is the same, an empty HTTP 304 Not Modified response will be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>ApiResponse of RalvoBexEligibilityEvaluationTypeDescriptor</returns>
        ApiResponse<RalvoBexEligibilityEvaluationTypeDescriptor> GetEligibilityEvaluationTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <param name="number">Indicates the number of partitions to retrieve. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional</param>
        /// <param name="description">A description for the descriptor. (optional</param>
        /// <param name="effectiveBeginDate">The date that this descriptor becomes valid. (optional</param>
        /// <param name="effectiveEndDate">The date that this descriptor is no longer valid. (optional</param>
        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>InlineResponse200</returns>
        InlineResponse200 GetEligibilityEvaluationTypeDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <param name="number">Indicates the number of partitions to retrieve. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional</param>
        /// <param name="description">A description for the descriptor. (optional</param>
        /// <param name="effectiveBeginDate">The date that this descriptor becomes valid. (optional</param>
        /// <param name="effectiveEndDate">The date that this descriptor is no longer valid. (optional</param>
        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetEligibilityEvaluationTypeDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorKeyChange> KeyChangesEligibilityEvaluationTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorKeyChange>> KeyChangesEligibilityEvaluationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <param name="eligibilityEvaluationTypeDescriptor"></param>
        void PostEligibilityEvaluationTypeDescriptor (RalvoBexEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor);

        /// <param name="eligibilityEvaluationTypeDescriptor"></param>
        /// <returns>ApiResponse of </returns>
        ApiResponse<object> PostEligibilityEvaluationTypeDescriptorWithHttpInfo (RalvoBexEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor);
        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor</param>
        /// <param name="eligibilityEvaluationTypeDescriptor"></param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        void PutEligibilityEvaluationTypeDescriptor (string id, RalvoBexEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor, string ifMatch = null);

        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor</param>
        /// <param name="eligibilityEvaluationTypeDescriptor"></param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        /// <returns>ApiResponse of </returns>
        ApiResponse<object> PutEligibilityEvaluationTypeDescriptorWithHttpInfo (string id, RalvoBexEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor</param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteEligibilityEvaluationTypeDescriptorByIdAsync (string id, string ifMatch = null);

        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor</param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteEligibilityEvaluationTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorDelete>> DeletesEligibilityEvaluationTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorDelete>>> DeletesEligibilityEvaluationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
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
        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of List&lt;RalvoBexEligibilityEvaluationTypeDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexEligibilityEvaluationTypeDescriptor>> GetEligibilityEvaluationTypeDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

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
        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexEligibilityEvaluationTypeDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEligibilityEvaluationTypeDescriptor>>> GetEligibilityEvaluationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor</param>
        /// <param name="ifNoneMatch">The If-None-Match request header should specify an Etag value from a previous GET for a resource. If the representation is the same, an empty HTTP 304 Not Modified response will be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of RalvoBexEligibilityEvaluationTypeDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexEligibilityEvaluationTypeDescriptor> GetEligibilityEvaluationTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor</param>
        /// <param name="ifNoneMatch">The If-None-Match request header should specify an Etag value from a previous GET for a resource. If the representation is the same, an empty HTTP 304 Not Modified response will be returned. (optional)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (RalvoBexEligibilityEvaluationTypeDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEligibilityEvaluationTypeDescriptor>> GetEligibilityEvaluationTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <param name="number">Indicates the number of partitions to retrieve. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional</param>
        /// <param name="description">A description for the descriptor. (optional</param>
        /// <param name="effectiveBeginDate">The date that this descriptor becomes valid. (optional</param>
        /// <param name="effectiveEndDate">The date that this descriptor is no longer valid. (optional</param>
        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetEligibilityEvaluationTypeDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <param name="number">Indicates the number of partitions to retrieve. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="codeValue">A unique alphanumeric code assigned to a descriptor. (optional</param>
        /// <param name="description">A description for the descriptor. (optional</param>
        /// <param name="effectiveBeginDate">The date that this descriptor becomes valid. (optional</param>
        /// <param name="effectiveEndDate">The date that this descriptor is no longer valid. (optional</param>
        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor (optional</param>
        /// <param name="_namespace">Identifies the entity in a unique manner. It has to be controlled through a sponsoring agency. (optional</param>
        /// <param name="shortDescription">A shortened form of the descriptor description. (optional</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetEligibilityEvaluationTypeDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorKeyChange>> KeyChangesEligibilityEvaluationTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional</param>
        /// <param name="minChangeVersion">The change version to start getting results from. [dependent on Change Version support in database]. (optional</param>
        /// <param name="maxChangeVersion">The change version to get results to. [dependent on Change Version support in database]. (optional</param>
        /// <param name="totalCount">Indicates if the total number of records should be returned in the 'Total-Count' header of the response. (optional, default to false)</param>
        /// <param name="useSnapshot">Indicates if a snapshot should be used. (optional, default to false)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorKeyChange>>> KeyChangesEligibilityEvaluationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <param name="eligibilityEvaluationTypeDescriptor"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostEligibilityEvaluationTypeDescriptorAsync (RalvoBexEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor);

        /// <param name="eligibilityEvaluationTypeDescriptor"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostEligibilityEvaluationTypeDescriptorAsyncWithHttpInfo (RalvoBexEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor);
        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor</param>
        /// <param name="eligibilityEvaluationTypeDescriptor"></param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutEligibilityEvaluationTypeDescriptorAsync (string id, RalvoBexEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor, string ifMatch = null);

        /// <param name="id">A unique identifier for Descriptors.EligibilityEvaluationTypeDescriptor</param>
        /// <param name="eligibilityEvaluationTypeDescriptor"></param>
        /// <param name="ifMatch">The If-Match request header must match the Etag header that was returned when the resource was included from a GET. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutEligibilityEvaluationTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
