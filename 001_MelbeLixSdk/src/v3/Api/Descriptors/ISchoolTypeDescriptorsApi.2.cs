/*
 * Declares the operations for RalvoBexSchoolTypeDescriptor records: delete by string id, list with
 * the Deletes and Get queries, read by id, create with Post and replace with Put. Each appears as
 * a blocking method, a blocking WithHttpInfo method, and asynchronous forms of both. The
 * WithHttpInfo forms return ApiResponse around the plain form's result, with Object used for void
 * results. No shared state or call order is declared.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// An implementation must also satisfy IApiAccessor.
    /// </summary>
    public interface ISchoolTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required; ifMatch is an optional string defaulting to null, also accepted by
        /// Put.
        /// </summary>
        void DeleteSchoolTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSchoolTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every filter is an optional int?, so the Deletes query can be called with no arguments
        /// and returns a list of the model type.
        /// </summary>
        List<RalvoBexSchoolTypeDescriptor> DeletesSchoolTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexSchoolTypeDescriptor>> DeletesSchoolTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Beyond the Deletes parameters, this adds an optional bool? totalCount and an int?
        /// schoolTypeDescriptorId filter, so a caller can filter by numeric id rather than the
        /// string id used by the single-record members.
        /// </summary>
        List<RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null);
        ApiResponse<List<RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null);
        /// <summary>
        /// Returns one model for a required string id, with ifNoneMatch optional.
        /// </summary>
        RalvoBexSchoolTypeDescriptor GetSchoolTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post needs only the model.
        /// </summary>
        void PostSchoolTypeDescriptor(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        ApiResponse<Object> PostSchoolTypeDescriptorWithHttpInfo(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        /// <summary>
        /// Parameters run id, model, then optional ifMatch.
        /// </summary>
        void PutSchoolTypeDescriptor(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSchoolTypeDescriptorWithHttpInfo(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Asynchronous members below keep the blocking names with Async added, the same parameters
        /// and defaults, and return Task or Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSchoolTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexSchoolTypeDescriptor>> DeletesSchoolTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolTypeDescriptor>>> DeletesSchoolTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolTypeDescriptor>>> GetSchoolTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        /// <summary>
        /// Returns the single model wrapped in ApiResponse inside a Task.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostSchoolTypeDescriptorAsync(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSchoolTypeDescriptorAsyncWithHttpInfo(RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        System.Threading.Tasks.Task PutSchoolTypeDescriptorAsync(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Last member; it wraps ApiResponse&lt;Object&gt; in a Task, as the other void-result
        /// WithHttpInfo members do.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSchoolTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);

    }
}
