/*
 * Declares the client contract for monitored descriptor resources: delete one by id, list deleted
 * entries, query, fetch one by id, create, and create-or-replace. Each operation appears four
 * times, synchronous and Task-returning, and each of those either gives back the bare payload (or
 * nothing) or wraps it in ApiResponse. Every optional argument defaults to null, so callers can
 * omit any filter or header value.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IMonitoredDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string here and in the other by-id calls. The numeric filter on the query
        /// method below is a separate nullable int. The optional ifMatch value is the only
        /// concurrency input on delete.
        /// </summary>
        void DeleteMonitoredDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteMonitoredDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns DeletedResource entries, not descriptors. It takes the same offset, limit and
        /// change-version window as the query method, but has no totalCount flag and no id filter.
        /// </summary>
        List<DeletedResource> DeletesMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// All seven filters are nullable and independent, so a caller can combine any subset, for
        /// example offset 100 with limit 25 to page past the first hundred items.
        /// </summary>
        List<RalvoBexMonitoredDescriptor> GetMonitoredDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexMonitoredDescriptor>> GetMonitoredDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? monitoredDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Read calls take ifNoneMatch, while the delete and put calls take ifMatch, so the two
        /// header values are not interchangeable.
        /// </summary>
        RalvoBexMonitoredDescriptor GetMonitoredDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexMonitoredDescriptor> GetMonitoredDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Post takes only the body, with no id and no ifMatch. Put, two signatures below, requires
        /// both an id and a body.
        /// </summary>
        void PostMonitoredDescriptor(RalvoBexMonitoredDescriptor monitoredDescriptor);

        ApiResponse<Object> PostMonitoredDescriptorWithHttpInfo(RalvoBexMonitoredDescriptor monitoredDescriptor);

        void PutMonitoredDescriptor(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);

        ApiResponse<Object> PutMonitoredDescriptorWithHttpInfo(string id, RalvoBexMonitoredDescriptor monitoredDescriptor, string ifMatch = null);

        /// <summary>
        /// The Task-returning members below repeat the synchronous set one-for-one with identical
        /// parameter lists and defaults.
        /// </summary>
        Task DeleteMonitoredDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteMonitoredDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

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
