/*
 * Declares what a client type must implement to work with license type descriptors. It has seven
 * operations, and each comes in four forms: a plain synchronous call, a synchronous WithHttpInfo
 * call that wraps its result in ApiResponse<T>, and Task-returning asynchronous copies of both.
 * The interface also extends IApiAccessor, so an implementation must meet that contract as well.
 * Every optional parameter is nullable and defaults to null, so an omitted value reaches the
 * implementation as null rather than as zero, false or an empty string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.v6.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILicenseTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Takes the descriptor id as a string and an optional ifMatch string, which is null when
        /// left out. It returns nothing, so a caller that needs more than success or an exception
        /// uses the WithHttpInfo form.
        /// </summary>
        void DeleteLicenseTypeDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same inputs as the plain delete. Because there is no model to hand back, the
        /// ApiResponse uses object as its type argument.
        /// </summary>
        ApiResponse<object> DeleteLicenseTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The KeyChanges list calls share these six optional filters in the same order: offset and
        /// limit as int?, the change-version bounds as long?, totalCount as bool?, and
        /// snapshotIdentifier last. Since totalCount is nullable, it has three states: true, false
        /// and omitted.
        /// </summary>
        List<TrackedChangesRalvoBexLicenseTypeDescriptorDelete> DeletesLicenseTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLicenseTypeDescriptorDelete>> DeletesLicenseTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Unlike the Deletes and KeyChanges lists, this one inserts an int?
        /// licenseTypeDescriptorId before snapshotIdentifier. A caller passing arguments by
        /// position must therefore fill seven slots here, not six, and named arguments avoid that
        /// mismatch.
        /// </summary>
        List<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? licenseTypeDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int?  licenseTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The single-item lookup keys on a string id, while the list filter above takes an int?,
        /// so the two identifiers are not interchangeable in these signatures.
        /// </summary>
        RalvoBexLicenseTypeDescriptor GetLicenseTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        List<TrackedChangesRalvoBexLicenseTypeDescriptorKeyChange> KeyChangesLicenseTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexLicenseTypeDescriptorKeyChange>> KeyChangesLicenseTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the model, with no id and no ifMatch, unlike Put below.
        /// </summary>
        void PostLicenseTypeDescriptor(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);

        ApiResponse<object> PostLicenseTypeDescriptorWithHttpInfo(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);

        /// <summary>
        /// Put needs both the string id and the full model, and ifMatch is optional and comes last.
        /// </summary>
        void PutLicenseTypeDescriptor(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);

        ApiResponse<object> PutLicenseTypeDescriptorWithHttpInfo(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// Each asynchronous member mirrors the synchronous member of the same base name, with
        /// identical parameters and defaults. It returns Task where the synchronous form returns
        /// void, and Task&lt;T&gt; where that form returns T. A signature change to one form should
        /// be made to its partner too.
        /// </summary>
        Task DeleteLicenseTypeDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteLicenseTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexLicenseTypeDescriptorDelete>> DeletesLicenseTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexLicenseTypeDescriptorDelete>>> DeletesLicenseTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<List<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? licenseTypeDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexLicenseTypeDescriptor>>> GetLicenseTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int?  licenseTypeDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexLicenseTypeDescriptorKeyChange>> KeyChangesLicenseTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexLicenseTypeDescriptorKeyChange>>> KeyChangesLicenseTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostLicenseTypeDescriptorAsync(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);

        Task<ApiResponse<object>> PostLicenseTypeDescriptorAsyncWithHttpInfo(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);

        Task PutLicenseTypeDescriptorAsync(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutLicenseTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
