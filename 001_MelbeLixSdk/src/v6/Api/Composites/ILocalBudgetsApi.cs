/*
 * Declares the contract for local budget records: delete one by id, list deleted or key-changed
 * records, list or fetch records, and create or replace a record. Each operation comes in four
 * forms: a synchronous call returning only the body (or nothing), a synchronous WithHttpInfo call
 * returning an ApiResponse wrapper, and Task-based versions of both. An implementer must keep all
 * four signatures of an operation in step. Every optional argument is nullable and defaults to
 * null, so a caller can leave out any filter and name only the ones it needs.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must meet that contract as well as the methods
    /// below, and code holding this interface can use both sets of members.
    /// </summary>
    public interface ILocalBudgetsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The id is required and positional, while ifMatch may be left out. Defaults written on an
        /// interface apply only to calls made through the interface type. A class implementing it
        /// can declare other defaults, which take effect for calls made through the class type.
        /// </summary>
        void DeleteLocalBudgetById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the void delete but returns ApiResponse&lt;Object&gt;, since
        /// an operation with no body type still needs a wrapper type. Keep the two parameter lists
        /// identical when changing either.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteLocalBudgetByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The paging and change-version arguments are nullable, so passing null differs at the
        /// call site from passing 0 or false. With every argument omitted, the call carries six
        /// nulls.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetDelete> DeletesLocalBudgets(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetDelete>> DeletesLocalBudgetsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes thirteen optional arguments: paging and change-version arguments first, then
        /// filters, with snapshotIdentifier last. Inserting a new parameter anywhere but the end
        /// shifts every later position, so a call that passes arguments by position can bind a
        /// value to the wrong filter. It compiles silently where the types match.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLocalBudget> GetLocalBudgets(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must list the same parameters in the same order as GetLocalBudgets; only the return type
        /// differs, wrapping the list in ApiResponse.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexLocalBudget>> GetLocalBudgetsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads a single record: id is required, while ifNoneMatch and snapshotIdentifier are
        /// optional strings. Unlike the list read, it takes no paging or filter arguments.
        /// </summary>
        RalvoBexLocalBudget GetLocalBudgetsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexLocalBudget> GetLocalBudgetsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same six parameters as DeletesLocalBudgets and differs only in the element type
        /// of the returned list.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetKeyChange> KeyChangesLocalBudgets(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetKeyChange>> KeyChangesLocalBudgetsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the record, with no id and no ifMatch, unlike PutLocalBudget, which
        /// needs both an id and the record.
        /// </summary>
        void PostLocalBudget(RalvoBexLocalBudget localBudget);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostLocalBudgetWithHttpInfo(RalvoBexLocalBudget localBudget);
        /// <summary>
        /// The order is id, then record, then ifMatch, and only the last may be omitted.
        /// </summary>
        void PutLocalBudget(string id, RalvoBexLocalBudget localBudget, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutLocalBudgetWithHttpInfo(string id, RalvoBexLocalBudget localBudget, string ifMatch = null);
        /// <summary>
        /// Operations with no body return the non-generic Task, whose completion is the only
        /// result. The WithHttpInfo form returns Task&lt;ApiResponse&lt;Object&gt;&gt; instead.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocalBudgetByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteLocalBudgetByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetDelete>> DeletesLocalBudgetsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetDelete>>> DeletesLocalBudgetsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its thirteen parameters must match GetLocalBudgets one for one, or the sync and async
        /// paths take different arguments.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLocalBudget>> GetLocalBudgetsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexLocalBudget>>> GetLocalBudgetsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLocalBudget> GetLocalBudgetsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexLocalBudget>> GetLocalBudgetsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetKeyChange>> KeyChangesLocalBudgetsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalBudgetKeyChange>>> KeyChangesLocalBudgetsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLocalBudgetAsync(RalvoBexLocalBudget localBudget);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostLocalBudgetAsyncWithHttpInfo(RalvoBexLocalBudget localBudget);
        /// <summary>
        /// Mirrors PutLocalBudget: id and record are required, and ifMatch is optional.
        /// </summary>
        System.Threading.Tasks.Task PutLocalBudgetAsync(string id, RalvoBexLocalBudget localBudget, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutLocalBudgetAsyncWithHttpInfo(string id, RalvoBexLocalBudget localBudget, string ifMatch = null);
    }
}
