/*
 * Declares the operations on local actual records: delete one by id, read a filtered page or a
 * single record, read lists of deletion and key-change records, create one, and replace one. Each
 * operation comes in four forms: a plain synchronous call, a synchronous call that returns an
 * ApiResponse wrapper, and Task-returning versions of both. All four forms share the same
 * parameters and defaults. Callers pick a form by whether they need the wrapper and whether they
 * await; the interface itself imposes no shared state and no order of calls.
 */
using System;
using RestSharp;
using Polly;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so any implementation must also supply that interface's members
    /// alongside the operations below.
    /// </summary>
    public interface ILocalActualsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns nothing. A caller that needs the response wrapper uses
        /// DeleteLocalActualByIdWithHttpInfo instead, which takes the same required id and optional
        /// ifMatch.
        /// </summary>
        void DeleteLocalActualById(string id, string ifMatch = null);
        /// <summary>
        /// The plain delete has no result, so the wrapper is typed ApiResponse&lt;Object&gt; rather
        /// than carrying a resource.
        /// </summary>
        ApiResponse<Object> DeleteLocalActualByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes only paging, the two change-version bounds, totalCount and snapshotIdentifier,
        /// none of the field filters that GetLocalActuals accepts. All six default to null, so a
        /// bare call leaves every one unset.
        /// </summary>
        System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalActualDelete> DeletesLocalActuals(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalActualDelete>> DeletesLocalActualsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Takes thirteen optional parameters in a fixed order: offset, limit, minChangeVersion,
        /// maxChangeVersion, totalCount, asOfDate, accountIdentifier, educationOrganizationId,
        /// fiscalYear, financialCollectionDescriptor, amount, id, snapshotIdentifier. Several share
        /// a type, such as the four strings, so a positional call can bind a value to the wrong one
        /// without a compile error. Named arguments avoid this.
        /// </summary>
        System.Collections.Generic.List<v6.Models.Resources.RalvoBexLocalActual> GetLocalActuals(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<v6.Models.Resources.RalvoBexLocalActual>> GetLocalActualsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the single record directly rather than a list. Only id is required; ifNoneMatch
        /// and snapshotIdentifier default to null.
        /// </summary>
        v6.Models.Resources.RalvoBexLocalActual GetLocalActualsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<v6.Models.Resources.RalvoBexLocalActual> GetLocalActualsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameters as DeletesLocalActuals, but its elements are
        /// TrackedChangesRalvoBexLocalActualKeyChange records instead of delete records.
        /// </summary>
        System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalActualKeyChange> KeyChangesLocalActuals(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalActualKeyChange>> KeyChangesLocalActualsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the body. Unlike PutLocalActual, there is no separate id argument
        /// and no ifMatch.
        /// </summary>
        void PostLocalActual(v6.Models.Resources.RalvoBexLocalActual localActual);
        ApiResponse<Object> PostLocalActualWithHttpInfo(v6.Models.Resources.RalvoBexLocalActual localActual);
        /// <summary>
        /// The id travels apart from the localActual body, and nothing in this signature requires
        /// the two to agree, so callers must keep them consistent.
        /// </summary>
        void PutLocalActual(string id, v6.Models.Resources.RalvoBexLocalActual localActual, string ifMatch = null);
        ApiResponse<Object> PutLocalActualWithHttpInfo(string id, v6.Models.Resources.RalvoBexLocalActual localActual, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Every asynchronous form keeps the parameter list and defaults of its synchronous twin
        /// and returns Task or Task&lt;T&gt;. None accepts a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocalActualByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLocalActualByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalActualDelete>> DeletesLocalActualsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalActualDelete>>> DeletesLocalActualsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same thirteen-parameter order as GetLocalActuals, so the caution about
        /// positional binding applies here as well.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<v6.Models.Resources.RalvoBexLocalActual>> GetLocalActualsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<v6.Models.Resources.RalvoBexLocalActual>>> GetLocalActualsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<v6.Models.Resources.RalvoBexLocalActual> GetLocalActualsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<v6.Models.Resources.RalvoBexLocalActual>> GetLocalActualsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalActualKeyChange>> KeyChangesLocalActualsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalActualKeyChange>>> KeyChangesLocalActualsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLocalActualAsync(v6.Models.Resources.RalvoBexLocalActual localActual);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLocalActualAsyncWithHttpInfo(v6.Models.Resources.RalvoBexLocalActual localActual);
        /// <summary>
        /// As in the synchronous PutLocalActual, the id and the body are separate arguments and
        /// ifMatch stays optional.
        /// </summary>
        System.Threading.Tasks.Task PutLocalActualAsync(string id, v6.Models.Resources.RalvoBexLocalActual localActual, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLocalActualAsyncWithHttpInfo(string id, v6.Models.Resources.RalvoBexLocalActual localActual, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
