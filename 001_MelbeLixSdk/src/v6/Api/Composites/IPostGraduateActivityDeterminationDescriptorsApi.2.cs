using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IPostGraduateActivityDeterminationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns a list of SelsaFenDeterminationDescriptorDelete items showing the deleted SelsaFenDeterminationDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>List&lt;TrackedChangesSelsaFenDeterminationDescriptorDelete&gt;</returns>
        List<TrackedChangesSelsaFenDeterminationDescriptorDelete> DeletesPostGraduateActivityDeterminationDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Asynchronous form of DeletesPostGraduateActivityDeterminationDescriptors, with the same
        /// parameters and null defaults. Defaults on interface members are bound at compile time
        /// from the type used at the call site. A caller holding this interface gets these nulls
        /// whatever defaults an implementing class declares.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesSelsaFenDeterminationDescriptorDelete>> DeletesPostGraduateActivityDeterminationDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns a list of SelsaFenDeterminationDescriptorDelete items showing the deleted SelsaFenDeterminationDescriptor resources.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesSelsaFenDeterminationDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorDelete>> DeletesPostGraduateActivityDeterminationDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Async form of the WithHttpInfo call, returning the whole ApiResponse rather than just
        /// the list. offset and limit are both int?, and the two change versions are both long?.
        /// Swapping either pair in a positional call still compiles, so named arguments keep the
        /// order explicit.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorDelete>>> DeletesPostGraduateActivityDeterminationDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the SelsaFenDeterminationDescriptor resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void DeletePostGraduateActivityDeterminationDescriptorById(string id, string ifMatch = default(string));
        /// <summary>
        /// Asynchronous form of DeletePostGraduateActivityDeterminationDescriptorById; the Task
        /// carries no result, matching the void method. id and ifMatch are both strings, so passing
        /// them in the wrong order compiles and sends the identifier as the ETag. Name the
        /// arguments when both are given.
        /// </summary>
        System.Threading.Tasks.Task DeletePostGraduateActivityDeterminationDescriptorByIdAsync(string id, string ifMatch = default(string));
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the SelsaFenDeterminationDescriptor resource to delete.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeletePostGraduateActivityDeterminationDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Async form of the WithHttpInfo delete. The response type argument is Object only because
        /// the operation returns no body, as the sync method's doc notes. Callers get no typed
        /// payload from it.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostGraduateActivityDeterminationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \\\&quot;Get\\\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="postGraduateActivityDeterminationDescriptorId">The Post Graduate Activity Determination Descriptor identifier. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>List&lt;SelsaFenDeterminationDescriptor&gt;</returns>
        List<SelsaFenDeterminationDescriptor> GetPostGraduateActivityDeterminationDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? postGraduateActivityDeterminationDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Asynchronous form of GetPostGraduateActivityDeterminationDescriptors. Here
        /// snapshotIdentifier is the seventh parameter, after the descriptor id filter; in the
        /// Deletes and KeyChanges calls it is sixth. A positional argument list copied from those
        /// calls puts a string in the int? slot and fails to compile.
        /// </summary>
        System.Threading.Tasks.Task<List<SelsaFenDeterminationDescriptor>> GetPostGraduateActivityDeterminationDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? postGraduateActivityDeterminationDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \\\&quot;Get\\\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="postGraduateActivityDeterminationDescriptorId">The Post Graduate Activity Determination Descriptor identifier. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;SelsaFenDeterminationDescriptor&gt;</returns>
        ApiResponse<List<SelsaFenDeterminationDescriptor>> GetPostGraduateActivityDeterminationDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? postGraduateActivityDeterminationDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Async form of the list call returning the full ApiResponse. By the parameter docs,
        /// offset counts skipped items and limit caps the page. For example, offset 50 with limit
        /// 25 asks for items 51 through 75.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<SelsaFenDeterminationDescriptor>>> GetPostGraduateActivityDeterminationDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? postGraduateActivityDeterminationDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \\\&quot;Get By Id\\\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the SelsaFenDeterminationDescriptor resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>SelsaFenDeterminationDescriptor</returns>
        SelsaFenDeterminationDescriptor GetPostGraduateActivityDeterminationDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Asynchronous form of GetPostGraduateActivityDeterminationDescriptorsById. id,
        /// ifNoneMatch and snapshotIdentifier are all strings, so a positional call with them out
        /// of order still compiles. Pass the ETag and the snapshot identifier by name.
        /// </summary>
        System.Threading.Tasks.Task<SelsaFenDeterminationDescriptor> GetPostGraduateActivityDeterminationDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \\\&quot;Get By Id\\\&quot; pattern).
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the SelsaFenDeterminationDescriptor resource to retrieve.</param>
        /// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent unnecessary data transfer. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>ApiResponse of SelsaFenDeterminationDescriptor</returns>
        ApiResponse<SelsaFenDeterminationDescriptor> GetPostGraduateActivityDeterminationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Async form of the by-id read returning the ApiResponse wrapper. ifNoneMatch takes an
        /// ETag from an earlier read to spare a transfer. It is a separate parameter from the
        /// ifMatch on delete and put, which guards writes instead.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<SelsaFenDeterminationDescriptor>> GetPostGraduateActivityDeterminationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns any SelsaFenDeterminationDescriptor resources that have had a natural key change.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>List&lt;TrackedChangesSelsaFenDeterminationDescriptorKeyChange&gt;</returns>
        List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange> KeyChangesPostGraduateActivityDeterminationDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Asynchronous form of KeyChangesPostGraduateActivityDeterminationDescriptors. Its
        /// parameter list matches the Deletes call exactly. One offset, limit and change-version
        /// window can therefore be passed to both when deletions and key changes are read in the
        /// same pass.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>> KeyChangesPostGraduateActivityDeterminationDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Returns any SelsaFenDeterminationDescriptor resources that have had a natural key change.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#x60;Total-Count&#x60; header of the response. If set to false, &#x60;Total-Count&#x60; header will not be provided. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot Identifier that was returned when a resource was created with Change Queries enabled. (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesSelsaFenDeterminationDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>> KeyChangesPostGraduateActivityDeterminationDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Async form of the key-change read returning the full ApiResponse. totalCount is a
        /// nullable bool, and per its doc, false suppresses the Total-Count header. Code that reads
        /// that header from the response should not pass false.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesSelsaFenDeterminationDescriptorKeyChange>>> KeyChangesPostGraduateActivityDeterminationDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postGraduateActivityDeterminationDescriptor">The JSON representation of the SelsaFenDeterminationDescriptor resource to create or update.</param>
        /// <returns></returns>
        void PostPostGraduateActivityDeterminationDescriptor(SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor);
        /// <summary>
        /// Asynchronous form of PostPostGraduateActivityDeterminationDescriptor. The target record
        /// is picked by the natural key values inside the body, not by a resource id, so the same
        /// call may create or update. Use Put to address a known id.
        /// </summary>
        System.Threading.Tasks.Task PostPostGraduateActivityDeterminationDescriptorAsync(SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="postGraduateActivityDeterminationDescriptor">The JSON representation of the SelsaFenDeterminationDescriptor resource to create or update.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostPostGraduateActivityDeterminationDescriptorWithHttpInfo(SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor);
        /// <summary>
        /// Async form of the Post call returning ApiResponse of Object. The resource is the only
        /// parameter and, unlike the optional parameters elsewhere in this interface, has no
        /// default. Every call must supply it.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPostGraduateActivityDeterminationDescriptorAsyncWithHttpInfo(SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor);
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the SelsaFenDeterminationDescriptor resource to create or update.</param>
        /// <param name="postGraduateActivityDeterminationDescriptor">The new representation of the SelsaFenDeterminationDescriptor resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns></returns>
        void PutPostGraduateActivityDeterminationDescriptor(string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = default(string));
        /// <summary>
        /// Asynchronous form of PutPostGraduateActivityDeterminationDescriptor. Put is addressed by
        /// id and may create or update, per the sync doc. ifMatch stops the write if the stored
        /// version changed since that ETag was read.
        /// </summary>
        System.Threading.Tasks.Task PutPostGraduateActivityDeterminationDescriptorAsync(string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = default(string));
        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">A resource identifier that indicates the SelsaFenDeterminationDescriptor resource to create or update.</param>
        /// <param name="postGraduateActivityDeterminationDescriptor">The new representation of the SelsaFenDeterminationDescriptor resource.</param>
        /// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutPostGraduateActivityDeterminationDescriptorWithHttpInfo(string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = default(string));
        /// <summary>
        /// Last member of the interface. On .NET Framework 4.6.2 interfaces cannot carry default
        /// implementations. Adding or changing any member here forces every implementing class to
        /// change in step.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPostGraduateActivityDeterminationDescriptorAsyncWithHttpInfo(string id, SelsaFenDeterminationDescriptor postGraduateActivityDeterminationDescriptor, string ifMatch = default(string));
    }
}
