/*
 * Declares the client contract for parent resources in the same shape as the other resource
 * interfaces here: six operations, each with a payload-only form and an ApiResponse form, both
 * synchronous and Task-based, for 24 members. Every parameter except the resource id and the body
 * model is optional and nullable.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Polly;
using Polly.Retry;
using Polly.Timeout;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Any class implementing this must also satisfy IApiAccessor, since the interface extends it.
    /// </summary>
    public interface IParentsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing; the ApiResponse&lt;Object&gt; form below is the way to see the outcome.
        /// ifMatch defaults to null.
        /// </summary>
        void DeleteParentById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteParentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging and change-version bounds are its only inputs, all nullable ints, and it yields a
        /// list of RalvoBexParent.
        /// </summary>
        List<RalvoBexParent> DeletesParents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexParent>> DeletesParentsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Has seventeen optional parameters. After totalCount come twelve string filters, so
        /// descriptors and name parts are all passed as text. A positional call would need sixteen
        /// leading arguments to reach personalTitlePrefix, so named arguments are the practical way
        /// to set a single filter.
        /// </summary>
        List<RalvoBexParent> GetParents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null);
        ApiResponse<List<RalvoBexParent>> GetParentsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null);
        /// <summary>
        /// id is required, ifNoneMatch optional. The method name keeps the plural Parents even
        /// though it returns one RalvoBexParent.
        /// </summary>
        RalvoBexParent GetParentsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexParent> GetParentsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Only the body is passed; unlike PutParent, no id is taken.
        /// </summary>
        void PostParent(RalvoBexParent parent);
        ApiResponse<Object> PostParentWithHttpInfo(RalvoBexParent parent);
        /// <summary>
        /// id travels separately from the parent body, and only ifMatch may be omitted.
        /// </summary>
        void PutParent(string id, RalvoBexParent parent, string ifMatch = null);
        ApiResponse<Object> PutParentWithHttpInfo(string id, RalvoBexParent parent, string ifMatch = null);
        System.Threading.Tasks.Task DeleteParentByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteParentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The async members below match their synchronous counterparts parameter for parameter, so
        /// signature edits must be made in both places.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexParent>> DeletesParentsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexParent>>> DeletesParentsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same seventeen parameters and defaults as GetParents.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexParent>> GetParentsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexParent>>> GetParentsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null);
        System.Threading.Tasks.Task<RalvoBexParent> GetParentsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexParent>> GetParentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Completes with no value; use the WithHttpInfo twin for response details.
        /// </summary>
        System.Threading.Tasks.Task PostParentAsync(RalvoBexParent parent);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostParentAsyncWithHttpInfo(RalvoBexParent parent);
        System.Threading.Tasks.Task PutParentAsync(string id, RalvoBexParent parent, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutParentAsyncWithHttpInfo(string id, RalvoBexParent parent, string ifMatch = null);
    }
}
