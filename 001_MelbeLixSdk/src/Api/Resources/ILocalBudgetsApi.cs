/*
 * Declares the contract for the resource whose model is RalvoBexLocalBudget, with the same eight
 * operations as ILocalActualsApi: delete and fetch by id, filtered and paged listing, partitions,
 * tracked deletes, key changes, create and replace. Parameter names, order and null defaults match
 * that interface one for one. Only the model and tracked-change element types differ, while
 * partitions return the shared InlineResponse200. Each operation has synchronous and
 * Task-returning forms, each with a plain variant and a WithHttpInfo variant wrapped in
 * ApiResponse.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Like ILocalActualsApi, it extends only IApiAccessor, so the two are related only through
    /// that base. Code handling both budgets and actuals calls each interface's own members.
    /// </summary>
    public interface ILocalBudgetsApi : IApiAccessor
    {
        /// <summary>
        /// The plain form has no result, so callers wanting the ApiResponse&lt;object&gt; use
        /// DeleteLocalBudgetByIdWithHttpInfo. The ifMatch argument stays optional in both.
        /// </summary>
        void DeleteLocalBudgetById(string id, string ifMatch = null);
        ApiResponse<object> DeleteLocalBudgetByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexLocalBudgetDelete elements and accepts only paging, the
        /// change-version pair, totalCount and useSnapshot. In this interface, filtering by fiscal
        /// year or account is offered only by GetLocalBudgets and the partitions call.
        /// </summary>
        List<TrackedChangesRalvoBexLocalBudgetDelete> DeletesLocalBudgets(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexLocalBudgetDelete>> DeletesLocalBudgetsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Named arguments keep calls readable among fifteen optional parameters. For example,
        /// GetLocalBudgets(pageSize: 50, pageToken: token) sets two and leaves the remaining
        /// thirteen null.
        /// </summary>
        List<RalvoBexLocalBudget> GetLocalBudgets(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexLocalBudget>> GetLocalBudgetsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns one RalvoBexLocalBudget rather than a list. Because ifNoneMatch and useSnapshot
        /// are both optional, GetLocalBudgetsById(id) is a complete call.
        /// </summary>
        RalvoBexLocalBudget GetLocalBudgetsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexLocalBudget> GetLocalBudgetsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// The number parameter stands where the list call has its four paging arguments. The
        /// remaining parameters keep the list call's order from minChangeVersion through
        /// useSnapshot, with totalCount dropped.
        /// </summary>
        InlineResponse200 GetLocalBudgetsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetLocalBudgetsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same six parameters as DeletesLocalBudgets, but its element type,
        /// TrackedChangesRalvoBexLocalBudgetKeyChange, is distinct from the delete element type.
        /// </summary>
        List<TrackedChangesRalvoBexLocalBudgetKeyChange> KeyChangesLocalBudgets(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexLocalBudgetKeyChange>> KeyChangesLocalBudgetsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creation takes no id, while replacement takes the id separately from the model plus an
        /// optional ifMatch. The WithHttpInfo variants of both return ApiResponse&lt;object&gt;.
        /// </summary>
        void PostLocalBudget(RalvoBexLocalBudget localBudget);
        ApiResponse<object> PostLocalBudgetWithHttpInfo(RalvoBexLocalBudget localBudget);
        void PutLocalBudget(string id, RalvoBexLocalBudget localBudget, string ifMatch = null);
        ApiResponse<object> PutLocalBudgetWithHttpInfo(string id, RalvoBexLocalBudget localBudget, string ifMatch = null);
        /// <summary>
        /// Each async member matches a synchronous one above in parameters and in name, with Async
        /// inserted before any WithHttpInfo suffix. Void members become Task. No member takes a
        /// cancellation token.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocalBudgetByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteLocalBudgetByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalBudgetDelete>> DeletesLocalBudgetsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalBudgetDelete>>> DeletesLocalBudgetsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<RalvoBexLocalBudget>> GetLocalBudgetsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLocalBudget>>> GetLocalBudgetsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexLocalBudget> GetLocalBudgetsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLocalBudget>> GetLocalBudgetsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<InlineResponse200> GetLocalBudgetsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetLocalBudgetsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalBudgetKeyChange>> KeyChangesLocalBudgetsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalBudgetKeyChange>>> KeyChangesLocalBudgetsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The async create and replace mirror PostLocalBudget and PutLocalBudget.
        /// PutLocalBudgetAsync keeps ifMatch as its only optional parameter.
        /// </summary>
        System.Threading.Tasks.Task PostLocalBudgetAsync(RalvoBexLocalBudget localBudget);
        System.Threading.Tasks.Task<ApiResponse<object>> PostLocalBudgetAsyncWithHttpInfo(RalvoBexLocalBudget localBudget);
        System.Threading.Tasks.Task PutLocalBudgetAsync(string id, RalvoBexLocalBudget localBudget, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutLocalBudgetAsyncWithHttpInfo(string id, RalvoBexLocalBudget localBudget, string ifMatch = null);
    }
}
