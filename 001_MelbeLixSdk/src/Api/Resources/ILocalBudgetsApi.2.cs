/*
 * Defines the client contract for local budget records. It covers id-based delete, read, create
 * and replace, a filtered list read, a partition read, and reads of deleted records and key
 * changes within a change-version window. Callers that need only the data use the plain forms, and
 * callers that need the response wrapper use the ApiResponse<T> forms. Methods returning void or a
 * non-generic Task carry no payload. Budget reads return RalvoBexLocalBudget, while the partition
 * read returns InlineResponse200, the same type used by the actuals contract.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Contract for local budget records. It mirrors ILocalActualsApi member for member, with
    /// RalvoBexLocalBudget and its tracked-change types in place of the actual types. Each operation
    /// comes as plain, WithHttpInfo, async and async WithHttpInfo forms. All query parameters are
    /// optional and default to null, so parameter order is part of the contract for positional
    /// callers. Defaults are bound at the call site.
    /// </summary>
    public interface ILocalBudgetsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The string id comes first, and ifMatch stays null unless supplied. With a void return,
        /// the response can be inspected only through DeleteLocalBudgetByIdWithHttpInfo, which
        /// returns ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteLocalBudgetById(string id, string ifMatch = null);
        ApiResponse<object> DeleteLocalBudgetByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexLocalBudgetDelete items. This element type differs from
        /// the one returned by KeyChangesLocalBudgets, although both take the same six parameters:
        /// offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetDelete> DeletesLocalBudgets(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetDelete>> DeletesLocalBudgetsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// amount is a double?, so a value such as 0.1 is held as a binary floating-point number
        /// rather than an exact decimal. GetLocalBudgets(0, 50) sets offset to 0 and limit to 50. A
        /// pageToken needs the third position or a named argument.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLocalBudget> GetLocalBudgets(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexLocalBudget>> GetLocalBudgetsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a single RalvoBexLocalBudget rather than a list. ifNoneMatch is taken only by
        /// the by-id reads.
        /// </summary>
        RalvoBexLocalBudget GetLocalBudgetsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexLocalBudget> GetLocalBudgetsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// educationOrganizationId is long? and fiscalYear is int?, the same types as in the list
        /// read, so named filter arguments can be copied across. number takes the place of every
        /// paging argument.
        /// </summary>
        InlineResponse200 GetLocalBudgetsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetLocalBudgetsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same window arguments as DeletesLocalBudgets. minChangeVersion and
        /// maxChangeVersion are long?, so versions above the int range fit.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetKeyChange> KeyChangesLocalBudgets(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetKeyChange>> KeyChangesLocalBudgetsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Post takes only the budget body. Put also takes the id as a separate first argument and
        /// an optional ifMatch.
        /// </summary>
        void PostLocalBudget(RalvoBexLocalBudget localBudget);
        ApiResponse<object> PostLocalBudgetWithHttpInfo(RalvoBexLocalBudget localBudget);
        /// <summary>
        /// The order is id, then body, then ifMatch. Swapping the first two arguments would not
        /// compile, because the types differ.
        /// </summary>
        void PutLocalBudget(string id, RalvoBexLocalBudget localBudget, string ifMatch = null);
        ApiResponse<object> PutLocalBudgetWithHttpInfo(string id, RalvoBexLocalBudget localBudget, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async counterpart keeps the synchronous parameter list and defaults unchanged.
        /// Moving a call to its Async form needs only an await, with void becoming Task and T
        /// becoming Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocalBudgetByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteLocalBudgetByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// None of these async methods takes a CancellationToken, so a caller cannot cancel through
        /// this contract.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetDelete>> DeletesLocalBudgetsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetDelete>>> DeletesLocalBudgetsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Parameter order matches GetLocalBudgets exactly, so a positional call moved from the
        /// synchronous form binds the same way.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLocalBudget>> GetLocalBudgetsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexLocalBudget>>> GetLocalBudgetsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexLocalBudget> GetLocalBudgetsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLocalBudget>> GetLocalBudgetsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// The leading argument is number, not offset, which is the same difference from the list
        /// read as in the synchronous partition method.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetLocalBudgetsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetLocalBudgetsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetKeyChange>> KeyChangesLocalBudgetsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetKeyChange>>> KeyChangesLocalBudgetsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The payload is again only the body. The Task carries no result, so the WithHttpInfo form
        /// below is the one that returns ApiResponse&lt;object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostLocalBudgetAsync(RalvoBexLocalBudget localBudget);
        System.Threading.Tasks.Task<ApiResponse<object>> PostLocalBudgetAsyncWithHttpInfo(RalvoBexLocalBudget localBudget);
        /// <summary>
        /// The asynchronous replace keeps id before the body and leaves ifMatch optional, as in
        /// PutLocalBudget.
        /// </summary>
        System.Threading.Tasks.Task PutLocalBudgetAsync(string id, RalvoBexLocalBudget localBudget, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutLocalBudgetAsyncWithHttpInfo(string id, RalvoBexLocalBudget localBudget, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
