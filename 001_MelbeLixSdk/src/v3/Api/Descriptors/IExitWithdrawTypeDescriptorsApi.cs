/*
 * Declares the client contract for exit-withdraw-type descriptors: six operations, each offered
 * four ways, for twenty-four members in all. Those operations are delete by id, a Deletes listing,
 * a filtered listing, fetch by id, create and update. The four ways are a plain synchronous call
 * that yields only the payload, a synchronous WithHttpInfo call that wraps it in ApiResponse, and
 * Task-returning versions of both. Callers that hold this interface, which extends IApiAccessor,
 * depend on no concrete class, so any implementation of all twenty-four members can be
 * substituted.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Every member keeps the same argument list across its four forms, so changing one parameter
    /// means changing four signatures here and in each implementation.
    /// </summary>
    public interface IExitWithdrawTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void return leaves nothing to inspect; use the WithHttpInfo twin below when the
        /// response wrapper is needed. Only id is required, since ifMatch defaults to null.
        /// </summary>
        void DeleteExitWithdrawTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteExitWithdrawTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Despite the Deletes prefix it returns a list of descriptors. It takes paging (offset,
        /// limit) and a change-version range (minChangeVersion, maxChangeVersion), all nullable and
        /// defaulting to null, so a bare call supplies none of them.
        /// </summary>
        List<RalvoBexExitWithdrawTypeDescriptor> DeletesExitWithdrawTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexExitWithdrawTypeDescriptor>> DeletesExitWithdrawTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes the four Deletes arguments plus a bool? totalCount and an int?
        /// exitWithdrawTypeDescriptorId. All six are optional, so
        /// DeletesExitWithdrawTypeDescriptors(limit: 10) and GetExitWithdrawTypeDescriptors(limit:
        /// 10) pass the same value in the same slot.
        /// </summary>
        List<RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? exitWithdrawTypeDescriptorId = null);
        ApiResponse<List<RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? exitWithdrawTypeDescriptorId = null);
        /// <summary>
        /// Looks up by a string id, while the listing filter above takes an int, so the two
        /// identifiers are not interchangeable by type; ifNoneMatch is optional.
        /// </summary>
        RalvoBexExitWithdrawTypeDescriptor GetExitWithdrawTypeDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes only the model and returns void, so no generated id or stored copy comes back
        /// through this signature.
        /// </summary>
        void PostExitWithdrawTypeDescriptor (RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        ApiResponse<Object> PostExitWithdrawTypeDescriptorWithHttpInfo (RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);

        /// <summary>
        /// Unlike Post, it needs the string id alongside the model; ifMatch is the only optional
        /// argument.
        /// </summary>
        void PutExitWithdrawTypeDescriptor (string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutExitWithdrawTypeDescriptorWithHttpInfo (string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here each async member mirrors a synchronous one above with identical parameters
        /// and defaults. A void return becomes Task, and T becomes Task&lt;T&gt;.
        /// </summary>
        Task DeleteExitWithdrawTypeDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteExitWithdrawTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<RalvoBexExitWithdrawTypeDescriptor>> DeletesExitWithdrawTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexExitWithdrawTypeDescriptor>>> DeletesExitWithdrawTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? exitWithdrawTypeDescriptorId = null);
        Task<ApiResponse<List<RalvoBexExitWithdrawTypeDescriptor>>> GetExitWithdrawTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? exitWithdrawTypeDescriptorId = null);
        Task<RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        Task PostExitWithdrawTypeDescriptorAsync (RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        Task<ApiResponse<Object>> PostExitWithdrawTypeDescriptorAsyncWithHttpInfo (RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        /// <summary>
        /// Same arguments as PutExitWithdrawTypeDescriptor; awaiting the Task is the only way to
        /// observe completion.
        /// </summary>
        Task PutExitWithdrawTypeDescriptorAsync (string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutExitWithdrawTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
    }
}
