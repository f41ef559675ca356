/*
 * Declares the remote operations for one record type: delete by id, list, fetch by id, list
 * tracked deletions, list key changes, create, and replace. Each operation comes in four shapes: a
 * blocking call that returns the plain result, a blocking call that wraps it in ApiResponse, and
 * Task-returning forms of both, for 28 members in all. The list-style members share one set of
 * paging and change-version parameters, and snapshotIdentifier is always last. Any class
 * implementing this interface must supply all 28 members, so adding a member here forces a change
 * in every implementer.
 */
using MelbeLix.Sdk.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer must also satisfy that interface's members as well
    /// as the ones declared below.
    /// </summary>
    public interface IDualCreditDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes one record by its string id and returns nothing, so a caller that needs the
        /// wrapped response must use the WithHttpInfo form. ifMatch defaults to null and may be
        /// left out.
        /// </summary>
        void DeleteDualCreditDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same inputs as the plain delete, but returns ApiResponse typed over object
        /// because the operation has no payload of its own.
        /// </summary>
        ApiResponse<object> DeleteDualCreditDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Every parameter is nullable with a null default, so an implementation can tell "not
        /// given" apart from zero or false. offset and limit are int?, while the two change-version
        /// bounds are long?. Returns tracked deletion entries, not the records themselves.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeDualCreditDescriptorDelete> DeletesDualCreditDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeDualCreditDescriptorDelete>> DeletesDualCreditDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same paging and change-version parameters as the deletion and key-change
        /// lists, plus an int? dualCreditDescriptorId filter placed just before snapshotIdentifier.
        /// A caller passing arguments by position must count that extra slot; named arguments avoid
        /// the miscount.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor> GetDualCreditDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? dualCreditDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor>> GetDualCreditDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? dualCreditDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The id here is a string, unlike the int? dualCreditDescriptorId filter on the list
        /// query, so the two are not interchangeable by type. ifNoneMatch and snapshotIdentifier
        /// are both optional.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor GetDualCreditDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor> GetDualCreditDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Uses the same parameter list as DeletesDualCreditDescriptors, in the same order, but
        /// returns key-change entries.
        /// </summary>
        List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeDualCreditDescriptorKeyChange> KeyChangesDualCreditDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeDualCreditDescriptorKeyChange>> KeyChangesDualCreditDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes only the record body, with no id and no ifMatch, unlike the replace operation
        /// below.
        /// </summary>
        void PostDualCreditDescriptor(MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor dualCreditDescriptor);

        ApiResponse<object> PostDualCreditDescriptorWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor dualCreditDescriptor);

        /// <summary>
        /// Needs both the string id and the body. ifMatch comes last and is optional, as in the
        /// delete operation.
        /// </summary>
        void PutDualCreditDescriptor(string id, MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor dualCreditDescriptor, string ifMatch = null);

        ApiResponse<object> PutDualCreditDescriptorWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor dualCreditDescriptor, string ifMatch = null);

        /// <summary>
        /// The Task-returning members from here on mirror the blocking ones above one for one, with
        /// identical parameter lists and defaults. When editing either half, keep the two halves in
        /// step.
        /// </summary>
        Task DeleteDualCreditDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteDualCreditDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeDualCreditDescriptorDelete>> DeletesDualCreditDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeDualCreditDescriptorDelete>>> DeletesDualCreditDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<List<MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor>> GetDualCreditDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? dualCreditDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor>>> GetDualCreditDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? dualCreditDescriptorId = null, string snapshotIdentifier = null);

        Task<MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor> GetDualCreditDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor>> GetDualCreditDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeDualCreditDescriptorKeyChange>> KeyChangesDualCreditDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesNeDualCreditDescriptorKeyChange>>> KeyChangesDualCreditDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostDualCreditDescriptorAsync(MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor dualCreditDescriptor);

        Task<ApiResponse<object>> PostDualCreditDescriptorAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor dualCreditDescriptor);

        Task PutDualCreditDescriptorAsync(string id, MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor dualCreditDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutDualCreditDescriptorAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.NeDualCreditDescriptor dualCreditDescriptor, string ifMatch = null);
    }
}
