/*
 * Declares the operations on local contracted staff records: delete by id, filtered and single
 * reads, deletion and key-change lists, create, and replace. Each operation has four forms, plain
 * and ApiResponse-returning, each both synchronous and Task-based, with matching parameters and
 * defaults. The filtered read differs from the actuals and budgets contracts because it adds
 * staffUniqueId to the middle of its parameter list. Positional calls copied from those interfaces
 * therefore do not carry over unchanged.
 */
using System;
using RestSharp;
using Polly;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Implementations must satisfy IApiAccessor as well as every operation listed here.
    /// </summary>
    public interface ILocalContractedStaffsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is required and ifMatch is optional. The void return means the caller gets no
        /// body back; DeleteLocalContractedStaffByIdWithHttpInfo exposes the wrapper.
        /// </summary>
        void DeleteLocalContractedStaffById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLocalContractedStaffByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Like the other deletion lists, it accepts only paging, the change-version range,
        /// totalCount and snapshotIdentifier.
        /// </summary>
        System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalContractedStaffDelete> DeletesLocalContractedStaffs(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalContractedStaffDelete>> DeletesLocalContractedStaffsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Takes fourteen optional parameters: staffUniqueId sits at the tenth position, after
        /// fiscalYear, which shifts financialCollectionDescriptor, amount, id and
        /// snapshotIdentifier one place later than in GetLocalActuals. For example, a tenth
        /// positional string that would be financialCollectionDescriptor in the actuals call binds
        /// to staffUniqueId here, and it compiles without complaint. Named arguments prevent this.
        /// </summary>
        System.Collections.Generic.List<v6.Models.Resources.RalvoBexLocalContractedStaff> GetLocalContractedStaffs(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<v6.Models.Resources.RalvoBexLocalContractedStaff>> GetLocalContractedStaffsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexLocalContractedStaff. The id is required while ifNoneMatch and
        /// snapshotIdentifier default to null.
        /// </summary>
        v6.Models.Resources.RalvoBexLocalContractedStaff GetLocalContractedStaffsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<v6.Models.Resources.RalvoBexLocalContractedStaff> GetLocalContractedStaffsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameters as DeletesLocalContractedStaffs, but its element type is the
        /// key-change record.
        /// </summary>
        System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalContractedStaffKeyChange> KeyChangesLocalContractedStaffs(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalContractedStaffKeyChange>> KeyChangesLocalContractedStaffsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Creation passes only the localContractedStaff body, with no id or ifMatch.
        /// </summary>
        void PostLocalContractedStaff(v6.Models.Resources.RalvoBexLocalContractedStaff localContractedStaff);
        ApiResponse<Object> PostLocalContractedStaffWithHttpInfo(v6.Models.Resources.RalvoBexLocalContractedStaff localContractedStaff);
        /// <summary>
        /// The id argument and the body's own contents are not linked by this signature, so the
        /// caller keeps them in agreement.
        /// </summary>
        void PutLocalContractedStaff(string id, v6.Models.Resources.RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);
        ApiResponse<Object> PutLocalContractedStaffWithHttpInfo(string id, v6.Models.Resources.RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each asynchronous member repeats its synchronous twin's parameters and defaults and
        /// returns Task or Task&lt;T&gt;. None takes a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocalContractedStaffByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLocalContractedStaffByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalContractedStaffDelete>> DeletesLocalContractedStaffsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalContractedStaffDelete>>> DeletesLocalContractedStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Carries the same fourteen-parameter order, with staffUniqueId tenth, so the positional
        /// shift described for GetLocalContractedStaffs applies here too.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<v6.Models.Resources.RalvoBexLocalContractedStaff>> GetLocalContractedStaffsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<v6.Models.Resources.RalvoBexLocalContractedStaff>>> GetLocalContractedStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting the task yields the record itself;
        /// GetLocalContractedStaffsByIdAsyncWithHttpInfo yields it inside an ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<v6.Models.Resources.RalvoBexLocalContractedStaff> GetLocalContractedStaffsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<v6.Models.Resources.RalvoBexLocalContractedStaff>> GetLocalContractedStaffsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalContractedStaffKeyChange>> KeyChangesLocalContractedStaffsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<v6.Models.Resources.TrackedChangesRalvoBexLocalContractedStaffKeyChange>>> KeyChangesLocalContractedStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLocalContractedStaffAsync(v6.Models.Resources.RalvoBexLocalContractedStaff localContractedStaff);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLocalContractedStaffAsyncWithHttpInfo(v6.Models.Resources.RalvoBexLocalContractedStaff localContractedStaff);
        /// <summary>
        /// Replacement again takes id and body separately, with ifMatch optional and defaulting to
        /// null.
        /// </summary>
        System.Threading.Tasks.Task PutLocalContractedStaffAsync(string id, v6.Models.Resources.RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLocalContractedStaffAsyncWithHttpInfo(string id, v6.Models.Resources.RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
