/*
 * Declares the client operations for dual credit descriptors, all typed on NeDualCreditDescriptor:
 * remove by id, a paged Deletes listing, a paged filterable read, read by id, create and update.
 * Synchronous members come first and their asynchronous counterparts follow with the same
 * parameters. Each operation has a plain form and a WithHttpInfo form that returns ApiResponse. A
 * class implementing it must also satisfy IApiAccessor, which this interface extends.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public interface IDualCreditDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// id is required and ifMatch is optional, null by default. The plain delete returns void,
        /// so only its WithHttpInfo pair hands back a value, typed ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteDualCreditDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteDualCreditDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Uses the same offset, limit and change-version window as the Get listing, each nullable
        /// and null unless passed. It offers no totalCount and no dualCreditDescriptorId filter.
        /// </summary>
        List<NeDualCreditDescriptor> DeletesDualCreditDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        ApiResponse<List<NeDualCreditDescriptor>> DeletesDualCreditDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        /// <summary>
        /// totalCount is a bool? rather than a bool, so leaving it out passes null, which is
        /// distinct from an explicit false.
        /// </summary>
        List<NeDualCreditDescriptor> GetDualCreditDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? dualCreditDescriptorId = default(int?));

        ApiResponse<List<NeDualCreditDescriptor>> GetDualCreditDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? dualCreditDescriptorId = default(int?));

        NeDualCreditDescriptor GetDualCreditDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<NeDualCreditDescriptor> GetDualCreditDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes only the model. Nothing in the signature carries an id or ifMatch, unlike
        /// PutDualCreditDescriptor below.
        /// </summary>
        void PostDualCreditDescriptor(NeDualCreditDescriptor dualCreditDescriptor);

        ApiResponse<object> PostDualCreditDescriptorWithHttpInfo(NeDualCreditDescriptor dualCreditDescriptor);

        void PutDualCreditDescriptor(string id, NeDualCreditDescriptor dualCreditDescriptor, string ifMatch = null);

        ApiResponse<object> PutDualCreditDescriptorWithHttpInfo(string id, NeDualCreditDescriptor dualCreditDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// From here on, each member is the Task-returning twin of a synchronous one above, with
        /// "Async" added to its name ahead of any "WithHttpInfo" suffix.
        /// </summary>
        Task DeleteDualCreditDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteDualCreditDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<NeDualCreditDescriptor>> DeletesDualCreditDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        Task<ApiResponse<List<NeDualCreditDescriptor>>> DeletesDualCreditDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        Task<List<NeDualCreditDescriptor>> GetDualCreditDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? dualCreditDescriptorId = default(int?));

        Task<ApiResponse<List<NeDualCreditDescriptor>>> GetDualCreditDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? dualCreditDescriptorId = default(int?));

        /// <summary>
        /// ifNoneMatch mirrors the synchronous by-id read and likewise defaults to null.
        /// </summary>
        Task<NeDualCreditDescriptor> GetDualCreditDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<NeDualCreditDescriptor>> GetDualCreditDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostDualCreditDescriptorAsync(NeDualCreditDescriptor dualCreditDescriptor);

        Task<ApiResponse<object>> PostDualCreditDescriptorAsyncWithHttpInfo(NeDualCreditDescriptor dualCreditDescriptor);

        Task PutDualCreditDescriptorAsync(string id, NeDualCreditDescriptor dualCreditDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutDualCreditDescriptorAsyncWithHttpInfo(string id, NeDualCreditDescriptor dualCreditDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
