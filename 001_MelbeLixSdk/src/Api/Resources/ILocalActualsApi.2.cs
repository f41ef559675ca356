/*
 * Declares the client contract for local actual records. It covers single-record delete, read,
 * create and replace by id, a filtered list read and a partition read. Two change-tracking reads
 * return deleted records and key changes within a change-version window. Every operation has a
 * synchronous pair and an asynchronous pair, and within a pair the WithHttpInfo form returns the
 * same payload wrapped in ApiResponse<T>. The plain form returns only the payload, or nothing.
 * Filter, paging and version arguments are nullable and default to null, so a caller passes only
 * the ones it needs.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Extending IApiAccessor means any implementation must also provide that interface's members
    /// alongside the operations below.
    /// </summary>
    public interface ILocalActualsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The void return gives the caller no payload. DeleteLocalActualByIdWithHttpInfo is the
        /// form to use when the response wrapper is needed. Leaving out ifMatch passes null.
        /// </summary>
        void DeleteLocalActualById(string id, string ifMatch = null);
        ApiResponse<object> DeleteLocalActualByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// minChangeVersion and maxChangeVersion are long? while offset and limit are int?, so
        /// change versions can go past the int range. This method and KeyChangesLocalActuals take
        /// the same six parameters in the same order, so one argument set can be reused for both.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLocalActualDelete> DeletesLocalActuals(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalActualDelete>> DeletesLocalActualsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Two paging styles sit side by side: offset/limit and pageToken/pageSize. The signature
        /// does not say which applies when both are given. Several int? and long? parameters are
        /// adjacent, so a positional call can bind a value to a different filter than intended.
        /// GetLocalActuals(25) sets offset to 25, while GetLocalActuals(null, 25) sets limit to 25.
        /// Named arguments avoid the ambiguity.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLocalActual> GetLocalActuals(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexLocalActual>> GetLocalActualsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes ifNoneMatch, where the delete and put methods take ifMatch. Both are plain
        /// optional strings.
        /// </summary>
        RalvoBexLocalActual GetLocalActualsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexLocalActual> GetLocalActualsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same filters as GetLocalActuals, with all four paging arguments replaced by a
        /// single int? number, and returns InlineResponse200 instead of a list. The leading
        /// arguments differ (number, minChangeVersion versus offset, limit), so a positional
        /// argument list from GetLocalActuals does not carry over.
        /// </summary>
        InlineResponse200 GetLocalActualsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetLocalActualsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexLocalActualKeyChange items, a different element type from
        /// the delete-tracking list above, though the parameters match.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLocalActualKeyChange> KeyChangesLocalActuals(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalActualKeyChange>> KeyChangesLocalActualsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the record body, with no id or ifMatch argument.
        /// </summary>
        void PostLocalActual(RalvoBexLocalActual localActual);
        ApiResponse<object> PostLocalActualWithHttpInfo(RalvoBexLocalActual localActual);
        /// <summary>
        /// The id is passed separately and ahead of the body, and ifMatch is the optional third
        /// argument.
        /// </summary>
        void PutLocalActual(string id, RalvoBexLocalActual localActual, string ifMatch = null);
        ApiResponse<object> PutLocalActualWithHttpInfo(string id, RalvoBexLocalActual localActual, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async form keeps its synchronous twin's parameters and defaults. A void return
        /// becomes a non-generic Task, and a payload T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocalActualByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The Async suffix comes before WithHttpInfo in these names. No async method in this
        /// contract takes a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteLocalActualByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLocalActualDelete>> DeletesLocalActualsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalActualDelete>>> DeletesLocalActualsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The fifteen parameters are in the same order as GetLocalActuals, so a positional call
        /// keeps its meaning when moved to the async form.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLocalActual>> GetLocalActualsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexLocalActual>>> GetLocalActualsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexLocalActual> GetLocalActualsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLocalActual>> GetLocalActualsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// The positional caution for the synchronous partition read applies here as well, since
        /// the parameter list is identical.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetLocalActualsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetLocalActualsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLocalActualKeyChange>> KeyChangesLocalActualsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalActualKeyChange>>> KeyChangesLocalActualsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting the returned Task is the only completion signal, because the void form has no
        /// result.
        /// </summary>
        System.Threading.Tasks.Task PostLocalActualAsync(RalvoBexLocalActual localActual);
        System.Threading.Tasks.Task<ApiResponse<object>> PostLocalActualAsyncWithHttpInfo(RalvoBexLocalActual localActual);
        System.Threading.Tasks.Task PutLocalActualAsync(string id, RalvoBexLocalActual localActual, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutLocalActualAsyncWithHttpInfo(string id, RalvoBexLocalActual localActual, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
