/*
 * Declares the client contract for grading period descriptor resources, shaped like the gradebook
 * entry type descriptor interface. It offers delete by id, list deletions, list, get by id, create
 * and replace, each synchronously, synchronously with an ApiResponse wrapper, and as
 * Task-returning versions of both. The only resource-specific filter on the list query is an int?
 * gradingPeriodDescriptorId; the rest are the shared paging, change-version, totalCount and
 * snapshotIdentifier arguments.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Every implementer must provide all twenty-four members below plus those of IApiAccessor.
    /// </summary>
    public interface IGradingPeriodDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void form gives no access to the reply; the WithHttpInfo form below returns
        /// ApiResponse of Object for callers that need it.
        /// </summary>
        void DeleteGradingPeriodDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteGradingPeriodDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource items, not descriptors. Offset and limit are int while the
        /// change-version bounds are long.
        /// </summary>
        List<DeletedResource> DeletesGradingPeriodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesGradingPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// gradingPeriodDescriptorId is an int? filter, while the by-id lookup below takes a string
        /// id, so the two identifiers are not interchangeable at compile time.
        /// </summary>
        List<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Both optional arguments are strings, so positional calls must keep ifNoneMatch before
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexGradingPeriodDescriptor GetGradingPeriodDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model; replace below needs an id ahead of it.
        /// </summary>
        void PostGradingPeriodDescriptor(RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        ApiResponse<Object> PostGradingPeriodDescriptorWithHttpInfo(RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        /// <summary>
        /// ifMatch is the last parameter and optional, so it can be omitted without naming.
        /// </summary>
        void PutGradingPeriodDescriptor(string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
        ApiResponse<Object> PutGradingPeriodDescriptorWithHttpInfo(string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous block mirrors the synchronous one in order and parameter lists; keep
        /// the four forms of each operation in step when changing any of them.
        /// </summary>
        Task DeleteGradingPeriodDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteGradingPeriodDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesGradingPeriodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesGradingPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven arguments in the same order as the synchronous list call.
        /// </summary>
        Task<List<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexGradingPeriodDescriptor>>> GetGradingPeriodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostGradingPeriodDescriptorAsync(RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        Task<ApiResponse<Object>> PostGradingPeriodDescriptorAsyncWithHttpInfo(RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        Task PutGradingPeriodDescriptorAsync(string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutGradingPeriodDescriptorAsyncWithHttpInfo(string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
    }
}
