/*
 * Declares the client contract for a resource whose model is RalvoBexLocalActual. It covers
 * deleting and fetching a record by id, listing records with paging and field filters, requesting
 * partitions, reading tracked deletes and key changes, and creating or replacing a record. Each of
 * the eight operations appears in four forms with identical parameters: a synchronous call
 * returning the payload, a synchronous WithHttpInfo call returning it wrapped in ApiResponse, and
 * Task-returning versions of both. Every optional parameter is nullable with a null default, so
 * callers name only the ones they set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Implementations must also satisfy the members inherited from IApiAccessor. Code written
    /// against this interface can swap in any such implementation, including a test double.
    /// </summary>
    public interface ILocalActualsApi : IApiAccessor
    {
        /// <summary>
        /// The plain delete returns nothing, so a caller that needs the response object must use
        /// the WithHttpInfo form below, which yields ApiResponse&lt;object&gt;. The ifMatch
        /// argument may be left null.
        /// </summary>
        void DeleteLocalActualById(string id, string ifMatch = null);
        ApiResponse<object> DeleteLocalActualByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Tracked deletes share a six-parameter set with KeyChangesLocalActuals: offset and limit,
        /// a minChangeVersion/maxChangeVersion pair, totalCount and useSnapshot. There is no
        /// pageToken, pageSize or field filter. Each element is a
        /// TrackedChangesRalvoBexLocalActualDelete, not a full RalvoBexLocalActual.
        /// </summary>
        List<TrackedChangesRalvoBexLocalActualDelete> DeletesLocalActuals(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexLocalActualDelete>> DeletesLocalActualsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Fifteen parameters cover two paging styles (offset/limit and pageToken/pageSize), a
        /// change-version window, totalCount, field filters and useSnapshot. With named arguments,
        /// GetLocalActuals(limit: 25) sets one parameter and leaves the other fourteen null. The
        /// field filters from asOfDate through id are the same ones GetLocalActualsPartitions
        /// accepts.
        /// </summary>
        List<RalvoBexLocalActual> GetLocalActuals(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexLocalActual>> GetLocalActualsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// The single-record fetch takes ifNoneMatch, while the delete and put methods take
        /// ifMatch. The two parameters are distinct in these signatures and are not
        /// interchangeable.
        /// </summary>
        RalvoBexLocalActual GetLocalActualsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexLocalActual> GetLocalActualsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Partitions replace all four paging parameters and totalCount with a single number,
        /// keeping the change-version window, field filters and useSnapshot, for eleven parameters
        /// in all. The result is InlineResponse200, the same type ILocalBudgetsApi returns for its
        /// partitions.
        /// </summary>
        InlineResponse200 GetLocalActualsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetLocalActualsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Key changes take exactly the same parameters as DeletesLocalActuals but yield
        /// TrackedChangesRalvoBexLocalActualKeyChange elements.
        /// </summary>
        List<TrackedChangesRalvoBexLocalActualKeyChange> KeyChangesLocalActuals(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexLocalActualKeyChange>> KeyChangesLocalActualsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Post takes only the model, with no id or ifMatch. Put, below, takes an id alongside the
        /// model plus an optional ifMatch.
        /// </summary>
        void PostLocalActual(RalvoBexLocalActual localActual);
        ApiResponse<object> PostLocalActualWithHttpInfo(RalvoBexLocalActual localActual);
        void PutLocalActual(string id, RalvoBexLocalActual localActual, string ifMatch = null);
        ApiResponse<object> PutLocalActualWithHttpInfo(string id, RalvoBexLocalActual localActual, string ifMatch = null);
        /// <summary>
        /// The asynchronous block mirrors the synchronous one method for method, with the same
        /// parameters and null defaults. Void becomes Task, and each payload type T becomes
        /// Task&lt;T&gt;. None of these signatures takes a cancellation token.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocalActualByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteLocalActualByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalActualDelete>> DeletesLocalActualsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalActualDelete>>> DeletesLocalActualsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<RalvoBexLocalActual>> GetLocalActualsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLocalActual>>> GetLocalActualsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexLocalActual> GetLocalActualsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLocalActual>> GetLocalActualsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<InlineResponse200> GetLocalActualsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetLocalActualsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalActualKeyChange>> KeyChangesLocalActualsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalActualKeyChange>>> KeyChangesLocalActualsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostLocalActualAsync(RalvoBexLocalActual localActual);
        System.Threading.Tasks.Task<ApiResponse<object>> PostLocalActualAsyncWithHttpInfo(RalvoBexLocalActual localActual);
        System.Threading.Tasks.Task PutLocalActualAsync(string id, RalvoBexLocalActual localActual, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutLocalActualAsyncWithHttpInfo(string id, RalvoBexLocalActual localActual, string ifMatch = null);
    }
}
