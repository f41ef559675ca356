/*
 * Declares what a client object must offer to work with local contracted staff records: deleting
 * one by id, reading a filtered list or one record by id, calling a partitions operation that
 * returns InlineResponse200, reading lists of delete and key-change entries, and creating or
 * replacing a record. Each operation comes in four forms: a blocking call that returns only the
 * payload, a WithHttpInfo call that returns the same payload wrapped in ApiResponse, and
 * Task-returning Async versions of both. The four forms of one operation share the same parameter
 * list in the same order. Every parameter after the required leading ones is nullable and defaults
 * to null, so callers pass only what they need.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Because the interface extends IApiAccessor, any implementing class must also supply that
    /// interface's members. Any signature change here forces a matching change in every
    /// implementer, and the blocking and Async forms should be changed together so their parameter
    /// lists stay aligned.
    /// </summary>
    public interface ILocalContractedStaffsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. A caller that omits ifMatch passes null under the language's
        /// default-argument rule. The void return gives back nothing, so a caller that needs the
        /// response uses the WithHttpInfo form below, whose ApiResponse payload type is object
        /// because there is no typed body.
        /// </summary>
        void DeleteLocalContractedStaffById(string id, string ifMatch = null);
        ApiResponse<object> DeleteLocalContractedStaffByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Unlike DeleteLocalContractedStaffById above, this plural Deletes form takes no id and
        /// returns a list. Its six optional arguments are offset and limit as int?, the two change
        /// versions as long?, and totalCount and useSnapshot as bool?.
        /// KeyChangesLocalContractedStaffs takes exactly the same list, so one set of arguments can
        /// drive both.
        /// </summary>
        List<Models.Resources.TrackedChangesRalvoBexLocalContractedStaffDelete> DeletesLocalContractedStaffs(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalContractedStaffDelete>> DeletesLocalContractedStaffsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes sixteen optional arguments in a fixed order: offset, limit, pageToken, pageSize,
        /// minChangeVersion, maxChangeVersion, totalCount, then the record filters, with
        /// useSnapshot last. The filter types vary (DateTime? asOfDate, long?
        /// educationOrganizationId, int? fiscalYear, double? amount, string for the rest), so named
        /// arguments are the readable way to call it. For example, GetLocalContractedStaffs(limit:
        /// 25, educationOrganizationId: 255901) leaves the other fourteen at null.
        /// </summary>
        List<Models.Resources.RalvoBexLocalContractedStaff> GetLocalContractedStaffs(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        ApiResponse<List<Models.Resources.RalvoBexLocalContractedStaff>> GetLocalContractedStaffsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// The single-record read accepts only ifNoneMatch and useSnapshot besides id. None of the
        /// list filters or paging values can be passed here.
        /// </summary>
        Models.Resources.RalvoBexLocalContractedStaff GetLocalContractedStaffsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<Models.Resources.RalvoBexLocalContractedStaff> GetLocalContractedStaffsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes twelve arguments: the list call's sixteen minus offset, limit, pageToken, pageSize
        /// and totalCount, plus a leading int? number (16 − 5 + 1 = 12). The InlineResponse200
        /// result type is also returned by the partitions calls in ILocalEducationAgenciesApi, so
        /// it is not specific to contracted staff.
        /// </summary>
        Models.Resources.InlineResponse200 GetLocalContractedStaffsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        ApiResponse<Models.Resources.InlineResponse200> GetLocalContractedStaffsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexLocalContractedStaffKeyChange entries. Its parameter list
        /// matches DeletesLocalContractedStaffs exactly.
        /// </summary>
        List<Models.Resources.TrackedChangesRalvoBexLocalContractedStaffKeyChange> KeyChangesLocalContractedStaffs(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalContractedStaffKeyChange>> KeyChangesLocalContractedStaffsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes only the model, with no id and no ifMatch. Replace, below, takes the id
        /// separately from the model.
        /// </summary>
        void PostLocalContractedStaff(Models.Resources.RalvoBexLocalContractedStaff localContractedStaff);
        ApiResponse<object> PostLocalContractedStaffWithHttpInfo(Models.Resources.RalvoBexLocalContractedStaff localContractedStaff);
        /// <summary>
        /// The id comes first and the model second. Because the model is not a string, swapping the
        /// two positions would not compile.
        /// </summary>
        void PutLocalContractedStaff(string id, Models.Resources.RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);
        ApiResponse<object> PutLocalContractedStaffWithHttpInfo(string id, Models.Resources.RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);
        /// <summary>
        /// The Async forms start here, in the same order as the blocking ones. Where the blocking
        /// form is void the Async form returns Task, and where it returns T the Async form returns
        /// Task&lt;T&gt;; the name puts Async before WithHttpInfo.
        /// </summary>
        Task DeleteLocalContractedStaffByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteLocalContractedStaffByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<Models.Resources.TrackedChangesRalvoBexLocalContractedStaffDelete>> DeletesLocalContractedStaffsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalContractedStaffDelete>>> DeletesLocalContractedStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Uses the same sixteen-argument order as GetLocalContractedStaffs, so a positional call
        /// written for one binds identically against the other.
        /// </summary>
        Task<List<Models.Resources.RalvoBexLocalContractedStaff>> GetLocalContractedStaffsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        Task<ApiResponse<List<Models.Resources.RalvoBexLocalContractedStaff>>> GetLocalContractedStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        Task<Models.Resources.RalvoBexLocalContractedStaff> GetLocalContractedStaffsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<Models.Resources.RalvoBexLocalContractedStaff>> GetLocalContractedStaffsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Mirrors GetLocalContractedStaffsPartitions with its twelve arguments, starting with
        /// number.
        /// </summary>
        Task<Models.Resources.InlineResponse200> GetLocalContractedStaffsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        Task<ApiResponse<Models.Resources.InlineResponse200>> GetLocalContractedStaffsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, DateTime? asOfDate = null, string accountIdentifier = null, long? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, bool? useSnapshot = null);
        Task<List<Models.Resources.TrackedChangesRalvoBexLocalContractedStaffKeyChange>> KeyChangesLocalContractedStaffsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalContractedStaffKeyChange>>> KeyChangesLocalContractedStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Like the blocking create, this returns a bare Task with no result. Use
        /// PostLocalContractedStaffAsyncWithHttpInfo to get an ApiResponse&lt;object&gt;.
        /// </summary>
        Task PostLocalContractedStaffAsync(Models.Resources.RalvoBexLocalContractedStaff localContractedStaff);
        Task<ApiResponse<object>> PostLocalContractedStaffAsyncWithHttpInfo(Models.Resources.RalvoBexLocalContractedStaff localContractedStaff);
        Task PutLocalContractedStaffAsync(string id, Models.Resources.RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);
        /// <summary>
        /// This is the interface's final member, matching PutLocalContractedStaffWithHttpInfo in
        /// argument order and in wrapping its result as ApiResponse&lt;object&gt;.
        /// </summary>
        Task<ApiResponse<object>> PutLocalContractedStaffAsyncWithHttpInfo(string id, Models.Resources.RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);
    }
}
