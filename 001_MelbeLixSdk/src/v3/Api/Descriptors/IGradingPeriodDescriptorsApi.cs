/*
 * Defines the same six-operation, four-variant surface for RalvoBexGradingPeriodDescriptor
 * records: delete by id, list deletions, list or fetch by id, create, and replace. The variants
 * differ only in being blocking or Task-based and in returning the bare model or an ApiResponse
 * wrapper, giving twenty-four members beyond those inherited from IApiAccessor. There is no shared
 * state or required call order. Any class implementing the interface must provide every member.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Members ending in WithHttpInfo return ApiResponse around the result. For operations with no
    /// payload, they use ApiResponse&lt;Object&gt;, and their siblings return void or a plain Task.
    /// </summary>
    public interface IGradingPeriodDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the record's string id plus an optional ifMatch string that is null unless the
        /// caller supplies one. No overload here accepts a cancellation token.
        /// </summary>
        void DeleteGradingPeriodDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteGradingPeriodDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteGradingPeriodDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGradingPeriodDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of grading period descriptors. All four arguments, offset, limit,
        /// minChangeVersion and maxChangeVersion, are nullable and default to null, so calling with
        /// no arguments passes null for each.
        /// </summary>
        List<RalvoBexGradingPeriodDescriptor> DeletesGradingPeriodDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexGradingPeriodDescriptor>> DeletesGradingPeriodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexGradingPeriodDescriptor>> DeletesGradingPeriodDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradingPeriodDescriptor>>> DeletesGradingPeriodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Repeats the Deletes filters and appends a nullable bool totalCount and a nullable int
        /// gradingPeriodDescriptorId. This int filter differs in type from the string id used by
        /// the by-id, delete and put members.
        /// </summary>
        List<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null);
        ApiResponse<List<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null);
        System.Threading.Tasks.Task<List<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradingPeriodDescriptor>>> GetGradingPeriodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null);
        /// <summary>
        /// Fetches a single descriptor by string id. The optional ifNoneMatch argument defaults to
        /// null.
        /// </summary>
        RalvoBexGradingPeriodDescriptor GetGradingPeriodDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the model: no id and no ifMatch. The non-HttpInfo forms give back no
        /// value.
        /// </summary>
        void PostGradingPeriodDescriptor (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        ApiResponse<Object> PostGradingPeriodDescriptorWithHttpInfo (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        System.Threading.Tasks.Task PostGradingPeriodDescriptorAsync (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostGradingPeriodDescriptorAsyncWithHttpInfo (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        /// <summary>
        /// Put takes id, then the model, then an optional ifMatch that defaults to null, in the
        /// same order across all four variants.
        /// </summary>
        void PutGradingPeriodDescriptor (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
        ApiResponse<Object> PutGradingPeriodDescriptorWithHttpInfo (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutGradingPeriodDescriptorAsync (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutGradingPeriodDescriptorAsyncWithHttpInfo (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
    }
}
