using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Client contract for neglected or delinquent program descriptors, with blocking and
    /// asynchronous forms of each call. Descriptor edits are not tracked by ChangeVersion, so a
    /// change-version window finds deletes but not edits.
    /// </summary>
    public interface INeglectedOrDelinquentProgramDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by identifier. A non-null ifMatch makes the delete conditional on the stored
        /// ETag still matching, which guards against overwriting a concurrent change.
        /// </summary>
        void DeleteNeglectedOrDelinquentProgramDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Returns the ApiResponse so the caller can check the status code rather than relying on
        /// the void form.
        /// </summary>
        ApiResponse<Object> DeleteNeglectedOrDelinquentProgramDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns keys of deleted resources for local sync. Both change-version bounds are
        /// inclusive, so when a consumer resumes from the last version it saw, that version comes
        /// back again.
        /// </summary>
        List<DeletedResource> DeletesNeglectedOrDelinquentProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same deletes listing, but with response headers.
        /// </summary>
        ApiResponse<List<DeletedResource>> DeletesNeglectedOrDelinquentProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Paged list. Offset counts skipped items; for example offset 50 with limit 25 returns
        /// items 51 to 75. The id parameter filters by system id.
        /// </summary>
        List<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Needed to read the Total-Count header when totalCount is true; the plain list form
        /// cannot see headers.
        /// </summary>
        ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Single read by identifier. A matching ifNoneMatch ETag lets the service avoid sending
        /// the body again.
        /// </summary>
        RalvoBexNeglectedOrDelinquentProgramDescriptor GetNeglectedOrDelinquentProgramDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Exposes the ETag header that later calls pass as ifMatch or ifNoneMatch.
        /// </summary>
        ApiResponse<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates a descriptor from the body.
        /// </summary>
        void PostNeglectedOrDelinquentProgramDescriptor(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);

        /// <summary>
        /// Returns the ApiResponse so the creation status and headers can be read.
        /// </summary>
        ApiResponse<Object> PostNeglectedOrDelinquentProgramDescriptorWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);

        /// <summary>
        /// Upsert by id: the descriptor is created if missing and updated if present. ifMatch makes
        /// the update conditional on the ETag.
        /// </summary>
        void PutNeglectedOrDelinquentProgramDescriptor(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);

        /// <summary>
        /// Same upsert, with the response exposed.
        /// </summary>
        ApiResponse<Object> PutNeglectedOrDelinquentProgramDescriptorWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier. Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor.</param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. (optional)</param>
        Task DeleteNeglectedOrDelinquentProgramDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier. Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor.</param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteNeglectedOrDelinquentProgramDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Opaquely retrieves key information about each deleted resource. Deletes can then be synchronized with a locally stored resource using the Key/Value information returned from this endpoint. Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to set the lower (inclusive) bound for ChangeVersion. Only items with a ChangeVersion greater than or equal to MinChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to set the upper (inclusive) bound for ChangeVersion. Only items with a ChangeVersion less than or equal to MaxChangeVersion will be returned. (optional)</param>
        /// <param name="snapshotIdentifier">By default, queries will represent the most recent state of the data with real-time updates. For simple snapshots the date_time format can be used. If used for all services, queries will share the same data up to the point of the last deletes change version 15 minutes before the query begins in order to capture in-process database updates. (optional)</param>
        /// <returns>List&lt;DeletedResource&gt;</returns>
        Task<List<DeletedResource>> DeletesNeglectedOrDelinquentProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Opaquely retrieves key information about each deleted resource. Deletes can then be synchronized with a locally stored resource using the Key/Value information returned from this endpoint. Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to set the lower (inclusive) bound for ChangeVersion. Only items with a ChangeVersion greater than or equal to MinChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to set the upper (inclusive) bound for ChangeVersion. Only items with a ChangeVersion less than or equal to MaxChangeVersion will be returned. (optional)</param>
        /// <param name="snapshotIdentifier">By default, queries will represent the most recent state of the data with real-time updates. For simple snapshots the date_time format can be used. If used for all services, queries will share the same data up to the point of the last deletes change version 15 minutes before the query begins in order to capture in-process database updates. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;DeletedResource&gt;)</returns>
        Task<ApiResponse<List<DeletedResource>>> DeletesNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to set the lower (inclusive) bound for ChangeVersion. Only items with a ChangeVersion greater than or equal to MinChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to set the upper (inclusive) bound for ChangeVersion. Only items with a ChangeVersion less than or equal to MaxChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptorId">The systemId of the descriptor to retrieve. (optional)</param>
        /// <param name="snapshotIdentifier">By default, queries will represent the most recent state of the data with real-time updates. For simple snapshots the date_time format can be used. If used for all services, queries will share the same data up to the point of the last deletes change version 15 minutes before the query begins in order to capture in-process database updates. (optional)</param>
        /// <returns>List&lt;RalvoBexNeglectedOrDelinquentProgramDescriptor&gt;</returns>
        Task<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to set the lower (inclusive) bound for ChangeVersion. Only items with a ChangeVersion greater than or equal to MinChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to set the upper (inclusive) bound for ChangeVersion. Only items with a ChangeVersion less than or equal to MaxChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptorId">The systemId of the descriptor to retrieve. (optional)</param>
        /// <param name="snapshotIdentifier">By default, queries will represent the most recent state of the data with real-time updates. For simple snapshots the date_time format can be used. If used for all services, queries will share the same data up to the point of the last deletes change version 15 minutes before the query begins in order to capture in-process database updates. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexNeglectedOrDelinquentProgramDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramDescriptor>>> GetNeglectedOrDelinquentProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). This GET operation is used to retrieve a single resource based on its resource identifier. The values for all of the resource&#39;s properties are returned. Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier of the descriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="snapshotIdentifier">By default, queries will represent the most recent state of the data with real-time updates. For simple snapshots the date_time format can be used. If used for all services, queries will share the same data up to the point of the last deletes change version 15 minutes before the query begins in order to capture in-process database updates. (optional)</param>
        /// <returns>RalvoBexNeglectedOrDelinquentProgramDescriptor</returns>
        Task<RalvoBexNeglectedOrDelinquentProgramDescriptor> GetNeglectedOrDelinquentProgramDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). This GET operation is used to retrieve a single resource based on its resource identifier. The values for all of the resource&#39;s properties are returned. Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier of the descriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="snapshotIdentifier">By default, queries will represent the most recent state of the data with real-time updates. For simple snapshots the date_time format can be used. If used for all services, queries will share the same data up to the point of the last deletes change version 15 minutes before the query begins in order to capture in-process database updates. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexNeglectedOrDelinquentProgramDescriptor)</returns>
        Task<ApiResponse<RalvoBexNeglectedOrDelinquentProgramDescriptor>> GetNeglectedOrDelinquentProgramDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronous create, with the same body rules as the blocking create.
        /// </summary>
        Task PostNeglectedOrDelinquentProgramDescriptorAsync(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);

        /// <summary>
        /// Asynchronous create returning the ApiResponse with status and headers.
        /// </summary>
        Task<ApiResponse<Object>> PostNeglectedOrDelinquentProgramDescriptorAsyncWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor);

        /// <summary>
        /// Creates or updates resources based on the resource identifier. If a resource is not present, a new resource will be created. If the resource is present, an update operation will be performed. In this way, PUT can be used to either create or update the resource. Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The natural key of the resource to be updated or inserted was not supplied in the resource body.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used for optimistic concurrency. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptor">The JSON representation of the &#x60;RalvoBexNeglectedOrDelinquentProgramDescriptor&#x60; resource to be created or updated.</param>
        Task PutNeglectedOrDelinquentProgramDescriptorAsync(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);

        /// <summary>
        /// Creates or updates resources based on the resource identifier. If a resource is not present, a new resource will be created. If the resource is present, an update operation will be performed. In this way, PUT can be used to either create or update the resource. Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The natural key of the resource to be updated or inserted was not supplied in the resource body.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used for optimistic concurrency. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramDescriptor">The JSON representation of the &#x60;RalvoBexNeglectedOrDelinquentProgramDescriptor&#x60; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutNeglectedOrDelinquentProgramDescriptorAsyncWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramDescriptor neglectedOrDelinquentProgramDescriptor, string ifMatch = null);
    }
}
