using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.v6.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    public interface IMonitoredDescriptorsApi : IApiAccessor
    {
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>void</returns>
        void DeleteMonitoredDescriptorById(string id, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> DeleteMonitoredDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.    If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexMonitoredDescriptorDelete&gt;</returns>
        List<TrackedChangesRalvoBexMonitoredDescriptorDelete> DeletesMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.    If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexMonitoredDescriptorDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorDelete>> DeletesMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.    If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="monitoredDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>List&lt;RalvoBexMonitoredDescriptor&gt;</returns>
        List<RalvoBexMonitoredDescriptor> GetMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.    If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="monitoredDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexMonitoredDescriptor&gt;</returns>
        ApiResponse<List<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>RalvoBexMonitoredDescriptor</returns>
        RalvoBexMonitoredDescriptor GetMonitoredDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>ApiResponse of RalvoBexMonitoredDescriptor</returns>
        ApiResponse<RalvoBexMonitoredDescriptor> GetMonitoredDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// (Deprecated) Retrieves key changes for resources that are available for change queries.  Allows for the retrieval of limited and/or offset information.
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.    If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>List&lt;TrackedChangesRalvoBexMonitoredDescriptorKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange> KeyChangesMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// (Deprecated) Retrieves key changes for resources that are available for change queries.  Allows for the retrieval of limited and/or offset information.
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.    If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexMonitoredDescriptorKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange>> KeyChangesMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>void</returns>
        void PostMonitoredDescriptor(RalvoBexMonitoredDescriptor monitoredDescriptor);

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PostMonitoredDescriptorWithHttpInfo(RalvoBexMonitoredDescriptor monitoredDescriptor);
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>void</returns>
        void PutMonitoredDescriptor(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<object> PutMonitoredDescriptorWithHttpInfo(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task DeleteMonitoredDescriptorByIdAsync(string id, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteMonitoredDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.    If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexMonitoredDescriptorDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMonitoredDescriptorDelete>> DeletesMonitoredDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.    If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexMonitoredDescriptorDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorDelete>>> DeletesMonitoredDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.    If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="monitoredDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>Task of List&lt;RalvoBexMonitoredDescriptor&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);

        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.    If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="monitoredDescriptorId"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexMonitoredDescriptor&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexMonitoredDescriptor>>> GetMonitoredDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>Task of RalvoBexMonitoredDescriptor</returns>
        System.Threading.Tasks.Task<RalvoBexMonitoredDescriptor> GetMonitoredDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexMonitoredDescriptor)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// (Deprecated) Retrieves key changes for resources that are available for change queries.  Allows for the retrieval of limited and/or offset information.
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.    If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexMonitoredDescriptorKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange>> KeyChangesMonitoredDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// (Deprecated) Retrieves key changes for resources that are available for change queries.  Allows for the retrieval of limited and/or offset information.
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum bounding value (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum bounding value (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.    If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to true)</param>
        /// <param name="snapshotIdentifier">Indicates Snapshot Identifier execution context for Api Call (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexMonitoredDescriptorKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexMonitoredDescriptorKeyChange>>> KeyChangesMonitoredDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PostMonitoredDescriptorAsync(RalvoBexMonitoredDescriptor monitoredDescriptor);

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PostMonitoredDescriptorAsyncWithHttpInfo(RalvoBexMonitoredDescriptor monitoredDescriptor);
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task</returns>
        System.Threading.Tasks.Task PutMonitoredDescriptorAsync(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);

        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<object>> PutMonitoredDescriptorAsyncWithHttpInfo(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
    }
}
