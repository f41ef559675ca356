/*
 * Declares how callers reach entry type descriptor records: remove one, list removals, list or
 * fetch, create and replace. Each operation is offered as a plain call, a WithHttpInfo call
 * yielding ApiResponse, and Task-based versions of both, for twenty-four members in all. The
 * parameter lists of each Async member match its synchronous twin exactly.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Any implementer must also fulfil IApiAccessor, which is inherited here.
    /// </summary>
    public interface IEntryTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string. ifMatch is optional and null when omitted. The WithHttpInfo form
        /// returns ApiResponse&lt;Object&gt; because the plain form is void.
        /// </summary>
        void DeleteEntryTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteEntryTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a List of RalvoBexEntryTypeDescriptor. All four nullable filters default to
        /// null, so any subset may be passed by name.
        /// </summary>
        List<RalvoBexEntryTypeDescriptor> DeletesEntryTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexEntryTypeDescriptor>> DeletesEntryTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Accepts the four filters above plus bool? totalCount and an int? entryTypeDescriptorId.
        /// That integer id differs in type from the string id the by-id members take.
        /// </summary>
        List<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null);
        ApiResponse<List<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null);
        /// <summary>
        /// Single lookup by string id that returns one descriptor. The optional ifNoneMatch string
        /// defaults to null.
        /// </summary>
        RalvoBexEntryTypeDescriptor GetEntryTypeDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes just the descriptor, and replace below adds the string id and an optional
        /// ifMatch. Neither returns data in its plain form.
        /// </summary>
        void PostEntryTypeDescriptor (RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        ApiResponse<Object> PostEntryTypeDescriptorWithHttpInfo (RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        void PutEntryTypeDescriptor (string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEntryTypeDescriptorWithHttpInfo (string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here each Async member keeps the parameters and defaults of the synchronous member
        /// with the same base name. Only the return type changes, to Task or Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteEntryTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEntryTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexEntryTypeDescriptor>> DeletesEntryTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEntryTypeDescriptor>>> DeletesEntryTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEntryTypeDescriptor>>> GetEntryTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostEntryTypeDescriptorAsync (RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEntryTypeDescriptorAsyncWithHttpInfo (RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        System.Threading.Tasks.Task PutEntryTypeDescriptorAsync (string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEntryTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
    }
}
