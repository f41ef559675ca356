using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Client contract for neglected or delinquent program service descriptors, mirroring the other
    /// descriptor APIs. Edits are not ordered by ChangeVersion.
    /// </summary>
    public interface INeglectedOrDelinquentProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by identifier. ifMatch makes the delete conditional on the ETag; leaving it null
        /// deletes without that check.
        /// </summary>
        void DeleteNeglectedOrDelinquentProgramServiceDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Returns the ApiResponse so the delete's status code can be inspected.
        /// </summary>
        ApiResponse<Object> DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Lists deleted-resource keys for synchronizing local copies. minChangeVersion and
        /// maxChangeVersion are inclusive, and offset and limit page the results.
        /// </summary>
        List<DeletedResource> DeletesNeglectedOrDelinquentProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same deletes listing, with headers available.
        /// </summary>
        ApiResponse<List<DeletedResource>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Paged list of service descriptors. totalCount only has an effect that callers can see
        /// through the WithHttpInfo form, because the count comes back in the Total-Count header.
        /// </summary>
        List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Use this form to read Total-Count and other response headers.
        /// </summary>
        ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Reads one by identifier. ifNoneMatch carries a prior ETag to skip resending unchanged
        /// data.
        /// </summary>
        RalvoBexNeglectedOrDelinquentProgramServiceDescriptor GetNeglectedOrDelinquentProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Exposes the status and ETag header needed for conditional follow-up calls.
        /// </summary>
        ApiResponse<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates a service descriptor from the body.
        /// </summary>
        void PostNeglectedOrDelinquentProgramServiceDescriptor(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);

        /// <summary>
        /// Create that returns the ApiResponse for status and header inspection.
        /// </summary>
        ApiResponse<Object> PostNeglectedOrDelinquentProgramServiceDescriptorWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);

        /// <summary>
        /// Upsert by id. Pass the last ETag as ifMatch to reject the write if the resource changed
        /// in between.
        /// </summary>
        void PutNeglectedOrDelinquentProgramServiceDescriptor(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// Same upsert, returning the response.
        /// </summary>
        ApiResponse<Object> PutNeglectedOrDelinquentProgramServiceDescriptorWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier. Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor.</param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. (optional)</param>
        Task DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier. Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier for the descriptor.</param>
        /// <param name="ifMatch">The ETag header value used for optimistic concurrency. (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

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
        Task<List<DeletedResource>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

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
        Task<ApiResponse<List<DeletedResource>>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to set the lower (inclusive) bound for ChangeVersion. Only items with a ChangeVersion greater than or equal to MinChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to set the upper (inclusive) bound for ChangeVersion. Only items with a ChangeVersion less than or equal to MaxChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramServiceDescriptorId">The systemId of the descriptor to retrieve. (optional)</param>
        /// <param name="snapshotIdentifier">By default, queries will represent the most recent state of the data with real-time updates. For simple snapshots the date_time format can be used. If used for all services, queries will share the same data up to the point of the last deletes change version 15 minutes before the query begins in order to capture in-process database updates. (optional)</param>
        /// <returns>List&lt;RalvoBexNeglectedOrDelinquentProgramServiceDescriptor&gt;</returns>
        Task<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in conjunction with MaxChangeVersion to set the lower (inclusive) bound for ChangeVersion. Only items with a ChangeVersion greater than or equal to MinChangeVersion will be returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in conjunction with MinChangeVersion to set the upper (inclusive) bound for ChangeVersion. Only items with a ChangeVersion less than or equal to MaxChangeVersion will be returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramServiceDescriptorId">The systemId of the descriptor to retrieve. (optional)</param>
        /// <param name="snapshotIdentifier">By default, queries will represent the most recent state of the data with real-time updates. For simple snapshots the date_time format can be used. If used for all services, queries will share the same data up to the point of the last deletes change version 15 minutes before the query begins in order to capture in-process database updates. (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexNeglectedOrDelinquentProgramServiceDescriptor&gt;)</returns>
        Task<ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>>> GetNeglectedOrDelinquentProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). This GET operation is used to retrieve a single resource based on its resource identifier. The values for all of the resource&#39;s properties are returned. Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier of the descriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="snapshotIdentifier">By default, queries will represent the most recent state of the data with real-time updates. For simple snapshots the date_time format can be used. If used for all services, queries will share the same data up to the point of the last deletes change version 15 minutes before the query begins in order to capture in-process database updates. (optional)</param>
        /// <returns>RalvoBexNeglectedOrDelinquentProgramServiceDescriptor</returns>
        Task<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). This GET operation is used to retrieve a single resource based on its resource identifier. The values for all of the resource&#39;s properties are returned. Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The identifier of the descriptor.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer when the data has not changed. (optional)</param>
        /// <param name="snapshotIdentifier">By default, queries will represent the most recent state of the data with real-time updates. For simple snapshots the date_time format can be used. If used for all services, queries will share the same data up to the point of the last deletes change version 15 minutes before the query begins in order to capture in-process database updates. (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexNeglectedOrDelinquentProgramServiceDescriptor)</returns>
        Task<ApiResponse<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronous create, with the same rules as the blocking create.
        /// </summary>
        Task PostNeglectedOrDelinquentProgramServiceDescriptorAsync(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);

        /// <summary>
        /// Asynchronous create returning the ApiResponse.
        /// </summary>
        Task<ApiResponse<Object>> PostNeglectedOrDelinquentProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);

        /// <summary>
        /// Creates or updates resources based on the resource identifier. If a resource is not present, a new resource will be created. If the resource is present, an update operation will be performed. In this way, PUT can be used to either create or update the resource. Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The natural key of the resource to be updated or inserted was not supplied in the resource body.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used for optimistic concurrency. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramServiceDescriptor">The JSON representation of the &#x60;RalvoBexNeglectedOrDelinquentProgramServiceDescriptor&#x60; resource to be created or updated.</param>
        /// <returns>Task of void</returns>
        Task PutNeglectedOrDelinquentProgramServiceDescriptorAsync(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// Creates or updates resources based on the resource identifier. If a resource is not present, a new resource will be created. If the resource is present, an update operation will be performed. In this way, PUT can be used to either create or update the resource. Please note that edits of descriptors are not trackable by the &#x60;ChangeVersion&#x60; ordering. 
        /// </summary>
        /// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">The natural key of the resource to be updated or inserted was not supplied in the resource body.</param>
        /// <param name="ifMatch">The previously returned ETag header value, used for optimistic concurrency. (optional)</param>
        /// <param name="neglectedOrDelinquentProgramServiceDescriptor">The JSON representation of the &#x60;RalvoBexNeglectedOrDelinquentProgramServiceDescriptor&#x60; resource to be created or updated.</param>
        /// <returns>Task of ApiResponse</returns>
        Task<ApiResponse<Object>> PutNeglectedOrDelinquentProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
    }
}
