/*
 * Declares the operations on actual records, typed as RalvoBexActual: delete by id, list
 * deletions, query, fetch by id, create and replace. Each comes in blocking and Task-based forms,
 * with a WithHttpInfo variant returning ApiResponse. The query methods carry the widest filter set
 * among these interfaces, mixing dates, identifiers, a fiscal year and a floating-point amount.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using System.Collections.Generic;

using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    public interface IActualsApi : IApiAccessor
    {
        void DeleteActualById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteActualByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes paging and change-version bounds only; none of the actual-specific filters apply
        /// to the deletion listing.
        /// </summary>
        List<DeletedResource> DeletesActuals (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesActualsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Filter order differs from GetAccounts. Here asOfDate comes first, then
        /// accountIdentifier, educationOrganizationId and fiscalYear, whereas GetAccounts puts
        /// fiscalYear before educationOrganizationId. Positional arguments copied between the two
        /// calls therefore land in the wrong parameters.
        /// </summary>
        List<RalvoBexActual> GetActuals (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amountToDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// asOfDate is DateTime? and amountToDate is double?, both null by default like every other
        /// filter, and this form takes the identical list.
        /// </summary>
        ApiResponse<List<RalvoBexActual>> GetActualsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amountToDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches by the string id, not by accountIdentifier or the other query keys; ifNoneMatch
        /// and snapshotIdentifier default to null.
        /// </summary>
        RalvoBexActual GetActualsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexActual> GetActualsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostActual (RalvoBexActual actual);
        ApiResponse<Object> PostActualWithHttpInfo (RalvoBexActual actual);
        /// <summary>
        /// Replacing needs the id and the body; ifMatch stays optional, as in DeleteActualById.
        /// </summary>
        void PutActual (string id, RalvoBexActual actual, string ifMatch = null);
        ApiResponse<Object> PutActualWithHttpInfo (string id, RalvoBexActual actual, string ifMatch = null);
        Task DeleteActualByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteActualByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesActualsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesActualsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async query mirrors GetActuals parameter for parameter, so the same ordering caution
        /// applies.
        /// </summary>
        Task<List<RalvoBexActual>> GetActualsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amountToDate = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexActual>>> GetActualsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, double? amountToDate = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexActual> GetActualsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexActual>> GetActualsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostActualAsync (RalvoBexActual actual);
        Task<ApiResponse<Object>> PostActualAsyncWithHttpInfo (RalvoBexActual actual);
        Task PutActualAsync (string id, RalvoBexActual actual, string ifMatch = null);
        Task<ApiResponse<Object>> PutActualAsyncWithHttpInfo (string id, RalvoBexActual actual, string ifMatch = null);
    }
}
