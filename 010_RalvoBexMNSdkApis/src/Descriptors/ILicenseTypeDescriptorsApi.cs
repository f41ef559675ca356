/*
 * Declares seven operations on license-type descriptors, each exposed as synchronous and
 * asynchronous calls. Each call also has a WithHttpInfo companion that returns its result inside
 * ApiResponse. Companions share parameter lists exactly, so only the return type distinguishes the
 * four members of one operation. Listing operations take a common optional set of paging,
 * change-version, totalCount and snapshotIdentifier arguments, and single-item operations are
 * keyed by a string id.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Because it derives from IApiAccessor, an implementing class must also provide that
    /// interface's members besides the 28 below.
    /// </summary>
    public interface ILicenseTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so obtaining the response wrapper means calling the WithHttpInfo companion
        /// with the same arguments. ifMatch is null when not passed.
        /// </summary>
        void DeleteLicenseTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteLicenseTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Distinct from the id-based delete despite the near-identical name. It takes no id and
        /// returns a list of TrackedChangesRalvoBexLicenseTypeDescriptorDelete records. All
        /// arguments default to null, so it can be called with none.
        /// </summary>
        List<TrackedChangesRalvoBexLicenseTypeDescriptorDelete> DeletesLicenseTypeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLicenseTypeDescriptorDelete>> DeletesLicenseTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Extends the shared listing parameters with licenseTypeDescriptorId, an int?, placed
        /// before snapshotIdentifier. Named arguments let a caller set snapshotIdentifier without
        /// filling that slot. The id here is numeric, whereas the by-id members use a string.
        /// </summary>
        List<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? licenseTypeDescriptorId = default(int?), string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? licenseTypeDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexLicenseTypeDescriptor keyed by a string id. ifNoneMatch and
        /// snapshotIdentifier are optional and null by default.
        /// </summary>
        RalvoBexLicenseTypeDescriptor GetLicenseTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same optional listing arguments as DeletesLicenseTypeDescriptors and returns
        /// TrackedChangesRalvoBexLicenseTypeDescriptorKeyChange records. Either change-version
        /// bound may be set alone.
        /// </summary>
        List<TrackedChangesRalvoBexLicenseTypeDescriptorKeyChange> KeyChangesLicenseTypeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLicenseTypeDescriptorKeyChange>> KeyChangesLicenseTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Only the body is passed, with no id or ifMatch, unlike the Put that follows. There is no
        /// return value, so the WithHttpInfo companion is the route to the response.
        /// </summary>
        void PostLicenseTypeDescriptor(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        ApiResponse<object> PostLicenseTypeDescriptorWithHttpInfo(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        /// <summary>
        /// Requires id and body, with ifMatch as an optional trailing argument. This differs from
        /// Post, which takes the body alone, and from the delete by id, which takes id then
        /// ifMatch.
        /// </summary>
        void PutLicenseTypeDescriptor(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutLicenseTypeDescriptorWithHttpInfo(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous half begins here, in the same order and with the same parameters as the
        /// synchronous half. Plain members return Task or Task&lt;T&gt;, and companions return
        /// Task&lt;ApiResponse&lt;T&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteLicenseTypeDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The suffix is AsyncWithHttpInfo rather than WithHttpInfoAsync, which matters when
        /// locating or implementing these members.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteLicenseTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLicenseTypeDescriptorDelete>> DeletesLicenseTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLicenseTypeDescriptorDelete>>> DeletesLicenseTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// licenseTypeDescriptorId holds the same position as in the synchronous list call, so the
        /// same advice about named arguments applies.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? licenseTypeDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLicenseTypeDescriptor>>> GetLicenseTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? licenseTypeDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLicenseTypeDescriptorKeyChange>> KeyChangesLicenseTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLicenseTypeDescriptorKeyChange>>> KeyChangesLicenseTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLicenseTypeDescriptorAsync(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostLicenseTypeDescriptorAsyncWithHttpInfo(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        /// <summary>
        /// Mirrors PutLicenseTypeDescriptor's id, body, ifMatch order, with only ifMatch defaulted.
        /// </summary>
        System.Threading.Tasks.Task PutLicenseTypeDescriptorAsync(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutLicenseTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
    }
}
