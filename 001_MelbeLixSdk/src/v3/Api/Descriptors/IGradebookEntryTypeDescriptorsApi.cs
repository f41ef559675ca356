/*
 * Declares the client-side contract for a single descriptor resource,
 * RalvoBexGradebookEntryTypeDescriptor. It covers six operations: delete by id, list deletions,
 * list or fetch records, create, and replace. Each operation comes in four forms: a blocking call
 * that returns only the payload, a WithHttpInfo call that wraps the payload in ApiResponse, and
 * Task-returning versions of both. That makes twenty-four members on top of whatever IApiAccessor
 * declares. The interface holds no state and requires no call order, but every implementer must
 * supply all members, so adding or renaming one breaks each implementation.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Pick a WithHttpInfo member when the ApiResponse wrapper is needed rather than just the
    /// model. Operations without a body use ApiResponse&lt;Object&gt; in that form, and void or a
    /// plain Task in the other two.
    /// </summary>
    public interface IGradebookEntryTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removal is keyed by the record's string id. The ifMatch argument is optional and
        /// defaults to null, so DeleteGradebookEntryTypeDescriptorById("abc") passes null for it.
        /// None of the async variants here takes a cancellation token.
        /// </summary>
        void DeleteGradebookEntryTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteGradebookEntryTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteGradebookEntryTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGradebookEntryTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Unlike delete-by-id, this group returns a list of descriptors. It is filtered by the
        /// paging pair offset and limit plus a minChangeVersion to maxChangeVersion range. All four
        /// filters are nullable ints that default to null.
        /// </summary>
        List<RalvoBexGradebookEntryTypeDescriptor> DeletesGradebookEntryTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexGradebookEntryTypeDescriptor>> DeletesGradebookEntryTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexGradebookEntryTypeDescriptor>> DeletesGradebookEntryTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradebookEntryTypeDescriptor>>> DeletesGradebookEntryTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Accepts the same four filters as the Deletes group, then adds totalCount as a nullable
        /// bool and gradebookEntryTypeDescriptorId as a nullable int. This id filter is an int,
        /// while the single-record members below key on a string id.
        /// </summary>
        List<RalvoBexGradebookEntryTypeDescriptor> GetGradebookEntryTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradebookEntryTypeDescriptorId = null);
        ApiResponse<List<RalvoBexGradebookEntryTypeDescriptor>> GetGradebookEntryTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradebookEntryTypeDescriptorId = null);
        System.Threading.Tasks.Task<List<RalvoBexGradebookEntryTypeDescriptor>> GetGradebookEntryTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradebookEntryTypeDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradebookEntryTypeDescriptor>>> GetGradebookEntryTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gradebookEntryTypeDescriptorId = null);
        /// <summary>
        /// Returns one descriptor rather than a list, selected by the string id. The optional
        /// ifNoneMatch string defaults to null.
        /// </summary>
        RalvoBexGradebookEntryTypeDescriptor GetGradebookEntryTypeDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexGradebookEntryTypeDescriptor> GetGradebookEntryTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<RalvoBexGradebookEntryTypeDescriptor> GetGradebookEntryTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGradebookEntryTypeDescriptor>> GetGradebookEntryTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Creation takes only the model, with no id and no ifMatch argument. The plain and Async
        /// forms return nothing beyond completion.
        /// </summary>
        void PostGradebookEntryTypeDescriptor (RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor);
        ApiResponse<Object> PostGradebookEntryTypeDescriptorWithHttpInfo (RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor);
        System.Threading.Tasks.Task PostGradebookEntryTypeDescriptorAsync (RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostGradebookEntryTypeDescriptorAsyncWithHttpInfo (RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor);
        /// <summary>
        /// Replacement needs both the string id and the full model, with ifMatch last and optional
        /// as on delete. The parameter order is id, body, ifMatch in all four variants.
        /// </summary>
        void PutGradebookEntryTypeDescriptor (string id, RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutGradebookEntryTypeDescriptorWithHttpInfo (string id, RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutGradebookEntryTypeDescriptorAsync (string id, RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutGradebookEntryTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexGradebookEntryTypeDescriptor gradebookEntryTypeDescriptor, string ifMatch = null);
    }
}
