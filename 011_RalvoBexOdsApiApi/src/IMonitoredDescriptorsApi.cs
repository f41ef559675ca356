/*
 * Declares the operations a client of the monitored descriptor collection must offer, using the
 * same member layout as the neighbouring descriptor interfaces. Those operations are delete by id,
 * list deletions, list items, get by id, post and put. Each has a plain form that returns its
 * result directly and a WithHttpInfo form that returns the result inside ApiResponse, and both
 * come in synchronous and asynchronous versions.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    public interface IMonitoredDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The null default for ifMatch comes from the static type the call is made through. A call
        /// through this interface passes null even if an implementing class declares a different
        /// default.
        /// </summary>
        void DeleteMonitoredDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteMonitoredDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Because the parameters are nullable, a caller can leave offset or limit unspecified
        /// (null), which is different from passing 0.
        /// </summary>
        List<DeletedResource> DeletesMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is a bool?, so null, false and true are three distinct inputs.
        /// monitoredDescriptorId narrows the list by a numeric id.
        /// </summary>
        List<RalvoBexMonitoredDescriptor> GetMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexMonitoredDescriptor GetMonitoredDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexMonitoredDescriptor> GetMonitoredDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostMonitoredDescriptor(RalvoBexMonitoredDescriptor monitoredDescriptor);
        ApiResponse<Object> PostMonitoredDescriptorWithHttpInfo(RalvoBexMonitoredDescriptor monitoredDescriptor);
        /// <summary>
        /// Reordering id, the model and ifMatch, or changing a default value, changes the contract
        /// for every caller compiled against this interface.
        /// </summary>
        void PutMonitoredDescriptor(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMonitoredDescriptorWithHttpInfo(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
        Task DeleteMonitoredDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteMonitoredDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// In the async names, Async comes before WithHttpInfo. A search for members ending in
        /// WithHttpInfo therefore finds both the synchronous and the asynchronous wrapping forms.
        /// </summary>
        Task<List<DeletedResource>> DeletesMonitoredDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesMonitoredDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexMonitoredDescriptor>>> GetMonitoredDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexMonitoredDescriptor> GetMonitoredDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostMonitoredDescriptorAsync(RalvoBexMonitoredDescriptor monitoredDescriptor);
        Task<ApiResponse<Object>> PostMonitoredDescriptorAsyncWithHttpInfo(RalvoBexMonitoredDescriptor monitoredDescriptor);
        Task PutMonitoredDescriptorAsync(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutMonitoredDescriptorAsyncWithHttpInfo(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);
    }
}
