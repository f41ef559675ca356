/*
 * Declares the operations on local budget records, with the same shape as the local actuals
 * contract: delete by id, filtered and single reads, deletion and key-change lists, create, and
 * replace. Each operation appears as a plain call, a call returning an ApiResponse wrapper, and
 * the Task-returning counterparts of those two. Parameter lists and defaults are identical across
 * the four forms of an operation, so switching between them never changes which arguments must be
 * supplied.
 */
using System;
using RestSharp;
using Polly;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// An implementation must provide these members together with those required by IApiAccessor.
    /// </summary>
    public interface ILocalBudgetsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only id is required. Because the call returns void, the outcome is visible only through
        /// DeleteLocalBudgetByIdWithHttpInfo or an exception raised by the implementation.
        /// </summary>
        void DeleteLocalBudgetById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLocalBudgetByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts paging, change-version bounds, totalCount and snapshotIdentifier only; no field
        /// filters apply to the deletion list.
        /// </summary>
        System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalBudgetDelete> DeletesLocalBudgets(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalBudgetDelete>> DeletesLocalBudgetsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// The filter parameters match GetLocalActuals exactly in name, type and position, from
        /// offset through snapshotIdentifier. Code that builds positional calls for one of these
        /// two interfaces therefore lines up with the other.
        /// </summary>
        System.Collections.Generic.List<v6.Models.Resources.RalvoBexLocalBudget> GetLocalBudgets(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<v6.Models.Resources.RalvoBexLocalBudget>> GetLocalBudgetsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexLocalBudget instead of a list. The ifNoneMatch and
        /// snapshotIdentifier arguments may be left null.
        /// </summary>
        v6.Models.Resources.RalvoBexLocalBudget GetLocalBudgetsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<v6.Models.Resources.RalvoBexLocalBudget> GetLocalBudgetsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its six optional parameters with DeletesLocalBudgets, but returns
        /// TrackedChangesRalvoBexLocalBudgetKeyChange elements.
        /// </summary>
        System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalBudgetKeyChange> KeyChangesLocalBudgets(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalBudgetKeyChange>> KeyChangesLocalBudgetsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Takes just the localBudget body; no id or ifMatch argument is part of creation.
        /// </summary>
        void PostLocalBudget(v6.Models.Resources.RalvoBexLocalBudget localBudget);
        ApiResponse<Object> PostLocalBudgetWithHttpInfo(v6.Models.Resources.RalvoBexLocalBudget localBudget);
        /// <summary>
        /// The path id and the body are independent arguments, so the caller must ensure they refer
        /// to the same record.
        /// </summary>
        void PutLocalBudget(string id, v6.Models.Resources.RalvoBexLocalBudget localBudget, string ifMatch = null);
        ApiResponse<Object> PutLocalBudgetWithHttpInfo(string id, v6.Models.Resources.RalvoBexLocalBudget localBudget, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous members mirror the synchronous ones one for one, differing only in
        /// returning Task or Task&lt;T&gt;. They take no CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocalBudgetByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLocalBudgetByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalBudgetDelete>> DeletesLocalBudgetsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalBudgetDelete>>> DeletesLocalBudgetsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the thirteen-parameter order of GetLocalBudgets; naming arguments avoids mixing up
        /// the string and numeric filters.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<v6.Models.Resources.RalvoBexLocalBudget>> GetLocalBudgetsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<v6.Models.Resources.RalvoBexLocalBudget>>> GetLocalBudgetsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<v6.Models.Resources.RalvoBexLocalBudget> GetLocalBudgetsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<v6.Models.Resources.RalvoBexLocalBudget>> GetLocalBudgetsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalBudgetKeyChange>> KeyChangesLocalBudgetsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalBudgetKeyChange>>> KeyChangesLocalBudgetsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// The Task completes with no value, so a caller that needs the wrapper awaits
        /// PostLocalBudgetAsyncWithHttpInfo instead.
        /// </summary>
        System.Threading.Tasks.Task PostLocalBudgetAsync(v6.Models.Resources.RalvoBexLocalBudget localBudget);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLocalBudgetAsyncWithHttpInfo(v6.Models.Resources.RalvoBexLocalBudget localBudget);
        System.Threading.Tasks.Task PutLocalBudgetAsync(string id, v6.Models.Resources.RalvoBexLocalBudget localBudget, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLocalBudgetAsyncWithHttpInfo(string id, v6.Models.Resources.RalvoBexLocalBudget localBudget, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
