/*
 * Declares the calls available for RalvoBexSchoolChoiceImplementStatusDescriptor records: remove
 * one by string id, run the Deletes and Get list queries, read one by id, add one with Post and
 * overwrite one with Put. Every call is offered in four forms: blocking, blocking WithHttpInfo,
 * asynchronous, and asynchronous WithHttpInfo. The WithHttpInfo forms return ApiResponse wrapping
 * the same result the plain form yields, using Object when the plain form returns nothing. The
 * members share no declared state and need no fixed order, so a caller can start with any of them.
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
    /// An implementation must satisfy IApiAccessor as well as these members.
    /// </summary>
    public interface ISchoolChoiceImplementStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch is optional with a null default; Put is the only other
        /// operation that takes ifMatch.
        /// </summary>
        void DeleteSchoolChoiceImplementStatusDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; even though the plain delete is void, so this form is
        /// the way to get a response object back from a delete.
        /// </summary>
        ApiResponse<Object> DeleteSchoolChoiceImplementStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All four filters are int? and default to null, so a call with no arguments is valid; the
        /// result is a list of the same model type that Get returns.
        /// </summary>
        List<RalvoBexSchoolChoiceImplementStatusDescriptor> DeletesSchoolChoiceImplementStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexSchoolChoiceImplementStatusDescriptor>> DeletesSchoolChoiceImplementStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The totalCount flag is a bool?, so a caller can leave it unset with null rather than
        /// choosing false; the trailing numeric id filter is also optional.
        /// </summary>
        List<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolChoiceImplementStatusDescriptorId = null);
        ApiResponse<List<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolChoiceImplementStatusDescriptorId = null);
        /// <summary>
        /// The string id is required and ifNoneMatch is optional; the result is a single model
        /// rather than a list.
        /// </summary>
        RalvoBexSchoolChoiceImplementStatusDescriptor GetSchoolChoiceImplementStatusDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the model and no id or conditional string.
        /// </summary>
        void PostSchoolChoiceImplementStatusDescriptor(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        ApiResponse<Object> PostSchoolChoiceImplementStatusDescriptorWithHttpInfo(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        /// <summary>
        /// Parameter order is id, then the model, then the optional ifMatch, so positional callers
        /// must give the id first.
        /// </summary>
        void PutSchoolChoiceImplementStatusDescriptor(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSchoolChoiceImplementStatusDescriptorWithHttpInfo(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// The asynchronous members below keep the blocking signatures and defaults and wrap each
        /// result in Task, or return a plain Task where the blocking member is void.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolChoiceImplementStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSchoolChoiceImplementStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexSchoolChoiceImplementStatusDescriptor>> DeletesSchoolChoiceImplementStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolChoiceImplementStatusDescriptor>>> DeletesSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolChoiceImplementStatusDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolChoiceImplementStatusDescriptor>>> GetSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolChoiceImplementStatusDescriptorId = null);
        /// <summary>
        /// Returns Task&lt;RalvoBexSchoolChoiceImplementStatusDescriptor&gt; with the same optional
        /// ifNoneMatch as the blocking read by id.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostSchoolChoiceImplementStatusDescriptorAsync(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSchoolChoiceImplementStatusDescriptorAsyncWithHttpInfo(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        System.Threading.Tasks.Task PutSchoolChoiceImplementStatusDescriptorAsync(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// Last of the twelve asynchronous members; it wraps ApiResponse&lt;Object&gt; in a Task,
        /// in the same way the asynchronous delete and Post WithHttpInfo members do.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSchoolChoiceImplementStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);

    }
}
