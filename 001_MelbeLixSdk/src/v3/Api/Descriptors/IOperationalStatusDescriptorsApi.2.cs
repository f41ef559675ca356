/*
 * Defines the blocking and asynchronous calls a client offers for one descriptor resource, centred
 * on the RalvoBexOperationalStatusDescriptor model. Six operations are covered: delete by id, a
 * listing of deletions, a filtered listing, fetch by id, create, and replace. Each operation comes
 * in four variants: sync or Task-based, and payload-only or wrapped in ApiResponse by a
 * WithHttpInfo variant, giving 24 members that any implementation must provide. Void operations
 * have WithHttpInfo variants that return ApiResponse<Object>.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Twelve members return the RalvoBexOperationalStatusDescriptor model, singly or as a List,
    /// and eight take it as input. A change to that model's shape therefore reaches callers of
    /// twenty of the twenty-four members.
    /// </summary>
    public interface IOperationalStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Of the string parameters after id, ifMatch appears only on delete-by-id and put, and
        /// ifNoneMatch only on get-by-id. Both default to null, so a caller that omits them passes
        /// null.
        /// </summary>
        void DeleteOperationalStatusDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteOperationalStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Unlike the Get listing, this takes only offset, limit and the two change-version bounds.
        /// It still returns full descriptor models in a List rather than a count or a status.
        /// </summary>
        List<RalvoBexOperationalStatusDescriptor> DeletesOperationalStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexOperationalStatusDescriptor>> DeletesOperationalStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All six parameters are optional nullable values, four of them int?, so positional calls
        /// bind strictly by order. For example, GetOperationalStatusDescriptors(0, 25) sets offset
        /// 0 and limit 25 and leaves the version bounds, totalCount and
        /// operationalStatusDescriptorId null. Named arguments avoid misplacing a value.
        /// </summary>
        List<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null);
        ApiResponse<List<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null);
        /// <summary>
        /// Here the id is a string, while the listing's operationalStatusDescriptorId filter is an
        /// int?.
        /// </summary>
        RalvoBexOperationalStatusDescriptor GetOperationalStatusDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostOperationalStatusDescriptor (RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        ApiResponse<Object> PostOperationalStatusDescriptorWithHttpInfo (RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        /// <summary>
        /// Put needs both the target id and the model, and Post above takes the model alone. Only
        /// Put accepts an ifMatch string.
        /// </summary>
        void PutOperationalStatusDescriptor (string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutOperationalStatusDescriptorWithHttpInfo (string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The async set mirrors the blocking set above parameter for parameter. Names gain Async
        /// before any WithHttpInfo suffix, and none of them accepts a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteOperationalStatusDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOperationalStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexOperationalStatusDescriptor>> DeletesOperationalStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOperationalStatusDescriptor>>> DeletesOperationalStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOperationalStatusDescriptor>>> GetOperationalStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostOperationalStatusDescriptorAsync (RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostOperationalStatusDescriptorAsyncWithHttpInfo (RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        System.Threading.Tasks.Task PutOperationalStatusDescriptorAsync (string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutOperationalStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
    }
}
