/*
 * Declares the contract for local contracted staff records, with the same operation set as the
 * local budgets interface: delete by id, list deleted and key-changed records, list with filters,
 * fetch by id, create, and replace. Each operation again has four forms (sync body, sync
 * WithHttpInfo, async body, async WithHttpInfo) whose parameter lists must stay identical. The
 * list read adds a staffUniqueId filter, which sits in the middle of the parameter list rather
 * than at the end. A positional call copied from the budgets interface therefore lines up
 * differently here.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so implementers must satisfy that contract too, and callers can reach
    /// its members through this interface.
    /// </summary>
    public interface ILocalContractedStaffsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The id is required; ifMatch defaults to null. That default applies only when calling
        /// through this interface type, not through an implementing class.
        /// </summary>
        void DeleteLocalContractedStaffById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; with the same arguments as the void delete, since the
        /// operation has no body type of its own.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteLocalContractedStaffByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are optional and nullable, so any subset can be given by name and the
        /// rest stay null.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLocalContractedStaffDelete> DeletesLocalContractedStaffs(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalContractedStaffDelete>> DeletesLocalContractedStaffsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes fourteen optional arguments; staffUniqueId is the tenth. In GetLocalBudgets the
        /// tenth is financialCollectionDescriptor, and both are strings. A positional call copied
        /// from there, such as passing "X" tenth, compiles but binds "X" to staffUniqueId here, and
        /// every later argument moves one slot. Calling by parameter name avoids this.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLocalContractedStaff> GetLocalContractedStaffs(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must keep the same fourteen parameters, in the same order, as GetLocalContractedStaffs.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexLocalContractedStaff>> GetLocalContractedStaffsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads a single record: only id is required, and it takes no paging or filter arguments.
        /// </summary>
        RalvoBexLocalContractedStaff GetLocalContractedStaffsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexLocalContractedStaff> GetLocalContractedStaffsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameters as DeletesLocalContractedStaffs; only the element type of the
        /// returned list differs.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLocalContractedStaffKeyChange> KeyChangesLocalContractedStaffs(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalContractedStaffKeyChange>> KeyChangesLocalContractedStaffsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes just the record, with no id and no ifMatch.
        /// </summary>
        void PostLocalContractedStaff(RalvoBexLocalContractedStaff localContractedStaff);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostLocalContractedStaffWithHttpInfo(RalvoBexLocalContractedStaff localContractedStaff);
        /// <summary>
        /// The order is id, record, then optional ifMatch; swapping id and record would not
        /// compile, since their types differ.
        /// </summary>
        void PutLocalContractedStaff(string id, RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutLocalContractedStaffWithHttpInfo(string id, RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);
        /// <summary>
        /// Returns the non-generic Task because the operation yields no body; completion of the
        /// Task is the result.
        /// </summary>
        System.Threading.Tasks.Task DeleteLocalContractedStaffByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteLocalContractedStaffByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLocalContractedStaffDelete>> DeletesLocalContractedStaffsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalContractedStaffDelete>>> DeletesLocalContractedStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its fourteen parameters, including staffUniqueId in tenth place, must match the
        /// synchronous GetLocalContractedStaffs.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLocalContractedStaff>> GetLocalContractedStaffsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexLocalContractedStaff>>> GetLocalContractedStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? asOfDate = null, string accountIdentifier = null, int? educationOrganizationId = null, int? fiscalYear = null, string staffUniqueId = null, string financialCollectionDescriptor = null, double? amount = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async single-record read; its arguments match GetLocalContractedStaffsById.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexLocalContractedStaff> GetLocalContractedStaffsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexLocalContractedStaff>> GetLocalContractedStaffsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLocalContractedStaffKeyChange>> KeyChangesLocalContractedStaffsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLocalContractedStaffKeyChange>>> KeyChangesLocalContractedStaffsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async create; like the sync form, it takes only the record.
        /// </summary>
        System.Threading.Tasks.Task PostLocalContractedStaffAsync(RalvoBexLocalContractedStaff localContractedStaff);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostLocalContractedStaffAsyncWithHttpInfo(RalvoBexLocalContractedStaff localContractedStaff);
        /// <summary>
        /// Async replace with the same id, record and ifMatch order as PutLocalContractedStaff.
        /// </summary>
        System.Threading.Tasks.Task PutLocalContractedStaffAsync(string id, RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutLocalContractedStaffAsyncWithHttpInfo(string id, RalvoBexLocalContractedStaff localContractedStaff, string ifMatch = null);
    }
}
