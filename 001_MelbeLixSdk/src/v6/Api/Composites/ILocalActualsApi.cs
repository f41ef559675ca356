/*
 * Declares the client calls for RalvoBexLocalActual objects, again as seven operations in four
 * shapes: sync or async, bare or wrapped in ApiResponse. Deletes and KeyChanges share a nullable
 * paging and change-version parameter set. Get adds date, account, organization, year, descriptor
 * and amount filters. Post creates from a model alone, Put targets a string id, and nothing here
 * holds state or requires a call order.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// All 28 members are required of any implementer. Parameter order changes ripple to every
    /// positional caller.
    /// </summary>
    public interface ILocalActualsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only the string id is required. ifMatch defaults to null when omitted.
        /// </summary>
        void DeleteLocalActualById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLocalActualByIdWithHttpInfo(string id, string ifMatch = null);
        List<TrackedChangesRalvoBexLocalActualDelete> DeletesLocalActuals(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLocalActualDelete>> DeletesLocalActualsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// asOfDate is a DateTime? and amount a double?, so either filter is left unset by passing
        /// null. Here educationOrganizationId comes before fiscalYear, the reverse of
        /// GetLocalAccounts, and both are int?. Swapping them in a positional call compiles but
        /// filters on the wrong field.
        /// </summary>
        List<RalvoBexLocalActual> GetLocalActuals(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLocalActual>> GetLocalActualsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexLocalActual for the required string id. ifNoneMatch and
        /// snapshotIdentifier are optional strings in that order.
        /// </summary>
        RalvoBexLocalActual GetLocalActualsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLocalActual> GetLocalActualsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes no actual-specific filters. Calling it bare passes null for every argument.
        /// </summary>
        List<TrackedChangesRalvoBexLocalActualKeyChange> KeyChangesLocalActuals(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLocalActualKeyChange>> KeyChangesLocalActualsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model. Put below also needs the id string and an optional ifMatch.
        /// </summary>
        void PostLocalActual(RalvoBexLocalActual localActual);
        ApiResponse<Object> PostLocalActualWithHttpInfo(RalvoBexLocalActual localActual);
        void PutLocalActual(string id, RalvoBexLocalActual localActual, string ifMatch = null);
        ApiResponse<Object> PutLocalActualWithHttpInfo(string id, RalvoBexLocalActual localActual, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async member returns Task or Task&lt;T&gt; over the synchronous result type and
        /// takes the same arguments. None accepts a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocalActualByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLocalActualByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalActualDelete>> DeletesLocalActualsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalActualDelete>>> DeletesLocalActualsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must keep the same thirteen parameters, order and null defaults as the synchronous
        /// GetLocalActuals so positional calls behave alike in both forms.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexLocalActual>> GetLocalActualsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLocalActual>>> GetLocalActualsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLocalActual> GetLocalActualsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLocalActual>> GetLocalActualsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLocalActualKeyChange>> KeyChangesLocalActualsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLocalActualKeyChange>>> KeyChangesLocalActualsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLocalActualAsync(RalvoBexLocalActual localActual);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLocalActualAsyncWithHttpInfo(RalvoBexLocalActual localActual);
        System.Threading.Tasks.Task PutLocalActualAsync(string id, RalvoBexLocalActual localActual, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLocalActualAsyncWithHttpInfo(string id, RalvoBexLocalActual localActual, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
