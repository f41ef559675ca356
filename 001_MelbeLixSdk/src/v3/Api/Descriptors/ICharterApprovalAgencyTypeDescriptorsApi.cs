/*
 * Declares the client contract for charter approval agency type descriptors of type
 * RalvoBexCharterApprovalAgencyTypeDescriptor, and extends IApiAccessor. Six operations are
 * offered: delete by id, the Deletes listing, list retrieval, get by id, post and put. Each
 * operation is declared in four forms: synchronous, synchronous WithHttpInfo, Async, and
 * AsyncWithHttpInfo. The WithHttpInfo forms wrap their result in an ApiResponse, and the async
 * ones wrap it in a Task. Optional parameters default to null throughout.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inheriting IApiAccessor means an implementation can also be handled through that shared
    /// accessor contract.
    /// </summary>
    public interface ICharterApprovalAgencyTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Takes a required string id and an optional ifMatch, and returns nothing. The response
        /// wrapper is only available from the WithHttpInfo form that follows.
        /// </summary>
        void DeleteCharterApprovalAgencyTypeDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;Object&gt;, because the operation declares no model type for its
        /// result.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteCharterApprovalAgencyTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes no id and returns a List of descriptors. Each of its four int? filters defaults to
        /// null, so a caller can supply, for example, only minChangeVersion by name.
        /// </summary>
        List<RalvoBexCharterApprovalAgencyTypeDescriptor> DeletesCharterApprovalAgencyTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCharterApprovalAgencyTypeDescriptor>> DeletesCharterApprovalAgencyTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Accepts the same four filters as the Deletes method, plus totalCount as bool? and
        /// charterApprovalAgencyTypeDescriptorId as int?. With all six omitted, every one is null.
        /// </summary>
        List<RalvoBexCharterApprovalAgencyTypeDescriptor> GetCharterApprovalAgencyTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? charterApprovalAgencyTypeDescriptorId = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCharterApprovalAgencyTypeDescriptor>> GetCharterApprovalAgencyTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? charterApprovalAgencyTypeDescriptorId = null);
        /// <summary>
        /// Looks up a single descriptor by a string id, unlike the int? id filter on the list call.
        /// It accepts an optional ifNoneMatch, not the ifMatch used by delete and put.
        /// </summary>
        RalvoBexCharterApprovalAgencyTypeDescriptor GetCharterApprovalAgencyTypeDescriptorsById (string id, string ifNoneMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<RalvoBexCharterApprovalAgencyTypeDescriptor> GetCharterApprovalAgencyTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Requires only the model. The matching put below additionally requires the string id and
        /// accepts an optional ifMatch.
        /// </summary>
        void PostCharterApprovalAgencyTypeDescriptor (RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);

        MelbeLix.Sdk.Client.ApiResponse<Object> PostCharterApprovalAgencyTypeDescriptorWithHttpInfo (RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);
        /// <summary>
        /// Void. Its WithHttpInfo form returns ApiResponse&lt;Object&gt; and keeps the same three
        /// parameters and the null default for ifMatch.
        /// </summary>
        void PutCharterApprovalAgencyTypeDescriptor (string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<Object> PutCharterApprovalAgencyTypeDescriptorWithHttpInfo (string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async member keeps the parameters and defaults of the synchronous member with the
        /// same name minus Async. Void becomes Task, and T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteCharterApprovalAgencyTypeDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteCharterApprovalAgencyTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexCharterApprovalAgencyTypeDescriptor>> DeletesCharterApprovalAgencyTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCharterApprovalAgencyTypeDescriptor>>> DeletesCharterApprovalAgencyTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Mirrors the synchronous list call, with the same six optional filters, and returns
        /// Task&lt;List&lt;RalvoBexCharterApprovalAgencyTypeDescriptor&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexCharterApprovalAgencyTypeDescriptor>> GetCharterApprovalAgencyTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? charterApprovalAgencyTypeDescriptorId = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCharterApprovalAgencyTypeDescriptor>>> GetCharterApprovalAgencyTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? charterApprovalAgencyTypeDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexCharterApprovalAgencyTypeDescriptor> GetCharterApprovalAgencyTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexCharterApprovalAgencyTypeDescriptor>> GetCharterApprovalAgencyTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostCharterApprovalAgencyTypeDescriptorAsync (RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostCharterApprovalAgencyTypeDescriptorAsyncWithHttpInfo (RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);
        System.Threading.Tasks.Task PutCharterApprovalAgencyTypeDescriptorAsync (string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutCharterApprovalAgencyTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
