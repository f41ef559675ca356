/*
 * Lays out the contract a client exposes for reading and changing other-name-type descriptor
 * records through RalvoBexOtherNameTypeDescriptor. Each of six operations (delete by id, list
 * deletions, list with filters, get by id, create, replace) is declared as a blocking call and as
 * a Task-returning call. Each of those comes in a payload-only form and a WithHttpInfo form
 * returning ApiResponse, for 24 members in all. Implementers take on these members together with
 * those of IApiAccessor.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Optional-parameter defaults declared here are what callers typed against this interface
    /// compile in. An implementing class cannot change what such callers pass by declaring
    /// different defaults.
    /// </summary>
    public interface IOtherNameTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing. A caller needing response details uses the WithHttpInfo twin, which
        /// yields ApiResponse&lt;Object&gt; since there is no typed payload.
        /// </summary>
        void DeleteOtherNameTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteOtherNameTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The deletions listing accepts paging and change-version bounds but lacks the totalCount
        /// flag and the otherNameTypeDescriptorId filter that the Get listing offers.
        /// </summary>
        List<RalvoBexOtherNameTypeDescriptor> DeletesOtherNameTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexOtherNameTypeDescriptor>> DeletesOtherNameTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All filters are nullable and default to null, so null rather than 0 is what an omitted
        /// argument sends. A call with only limit: 10 named leaves offset, both version bounds,
        /// totalCount and the id filter null.
        /// </summary>
        List<RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null);
        ApiResponse<List<RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null);
        /// <summary>
        /// The lookup id is a string, while the listing filter above is an int?, so the two are
        /// typed differently in these signatures.
        /// </summary>
        RalvoBexOtherNameTypeDescriptor GetOtherNameTypeDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostOtherNameTypeDescriptor (RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        ApiResponse<Object> PostOtherNameTypeDescriptorWithHttpInfo (RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        /// <summary>
        /// Put pairs a string id with the full model and an optional ifMatch. Post above has
        /// neither the id nor ifMatch.
        /// </summary>
        void PutOtherNameTypeDescriptor (string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutOtherNameTypeDescriptorWithHttpInfo (string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the same six operations repeat as Task-returning members with unchanged
        /// parameters, with Async placed before any WithHttpInfo suffix. No CancellationToken
        /// parameter is declared on any of them.
        /// </summary>
        System.Threading.Tasks.Task DeleteOtherNameTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOtherNameTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexOtherNameTypeDescriptor>> DeletesOtherNameTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOtherNameTypeDescriptor>>> DeletesOtherNameTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOtherNameTypeDescriptor>>> GetOtherNameTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostOtherNameTypeDescriptorAsync (RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostOtherNameTypeDescriptorAsyncWithHttpInfo (RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        System.Threading.Tasks.Task PutOtherNameTypeDescriptorAsync (string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutOtherNameTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
    }
}
