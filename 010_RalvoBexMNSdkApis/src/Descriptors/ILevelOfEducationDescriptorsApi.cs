/*
 * Declares seven operations on level-of-education descriptors, each in four forms with identical
 * parameters. The forms are a plain synchronous call, a synchronous WithHttpInfo call that wraps
 * the result in ApiResponse, and an asynchronous version of each that returns Task. Switching
 * between forms therefore changes only the return type, never the argument list. The list-style
 * operations share one nullable paging and change-version parameter set, while the single-item
 * operations take a string id.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must satisfy that interface's members as well as
    /// the 28 declared here.
    /// </summary>
    public interface ILevelOfEducationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the response wrapper uses the WithHttpInfo twin,
        /// which has identical parameters. ifMatch may be omitted, in which case it is null.
        /// </summary>
        void DeleteLevelOfEducationDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteLevelOfEducationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Despite the similar name, this is not the id-based delete above. It takes no id and
        /// returns a list of TrackedChangesRalvoBexLevelOfEducationDescriptorDelete records. Every
        /// parameter is nullable and defaults to null (default(int?) is null), so a call with no
        /// arguments compiles.
        /// </summary>
        List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete> DeletesLevelOfEducationDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete>> DeletesLevelOfEducationDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same parameter set as DeletesLevelOfEducationDescriptors plus
        /// levelOfEducationDescriptorId, which sits just before snapshotIdentifier. A positional
        /// caller must fill that slot before reaching snapshotIdentifier; named arguments avoid
        /// this. The filter is an int?, while the by-id methods take a string id.
        /// </summary>
        List<RalvoBexLevelOfEducationDescriptor> GetLevelOfEducationDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? levelOfEducationDescriptorId = default(int?), string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLevelOfEducationDescriptor>> GetLevelOfEducationDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? levelOfEducationDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexLevelOfEducationDescriptor rather than a list. It takes the id as a
        /// string, not the int? used by the list filter, and ifNoneMatch and snapshotIdentifier are
        /// both null when omitted.
        /// </summary>
        RalvoBexLevelOfEducationDescriptor GetLevelOfEducationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLevelOfEducationDescriptor> GetLevelOfEducationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the parameters of DeletesLevelOfEducationDescriptors, but its elements are
        /// TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange records. minChangeVersion and
        /// maxChangeVersion are long? and independent, so a caller may set either, both or neither.
        /// </summary>
        List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange> KeyChangesLevelOfEducationDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange>> KeyChangesLevelOfEducationDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the body, with no id and no ifMatch, unlike the Put below. The void return
        /// gives no value back, so code that inspects the response calls the WithHttpInfo form.
        /// </summary>
        void PostLevelOfEducationDescriptor(RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor);
        ApiResponse<object> PostLevelOfEducationDescriptorWithHttpInfo(RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor);
        /// <summary>
        /// Needs both the string id and the body, and ifMatch is its only optional parameter. The
        /// argument order is id, body, ifMatch, which matches neither Post (body only) nor the
        /// delete by id (id, ifMatch).
        /// </summary>
        void PutLevelOfEducationDescriptor(string id, RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null);
        ApiResponse<object> PutLevelOfEducationDescriptorWithHttpInfo(string id, RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the asynchronous members repeat the synchronous operations in the same order
        /// and with the same parameters. Plain forms return Task or Task&lt;T&gt;, and their twins
        /// return Task&lt;ApiResponse&lt;T&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteLevelOfEducationDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The suffix order is AsyncWithHttpInfo, not WithHttpInfoAsync, which matters when
        /// searching for or implementing these members.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteLevelOfEducationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete>> DeletesLevelOfEducationDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLevelOfEducationDescriptorDelete>>> DeletesLevelOfEducationDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Like its synchronous counterpart, this puts levelOfEducationDescriptorId between
        /// totalCount and snapshotIdentifier, so named arguments keep calls readable.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexLevelOfEducationDescriptor>> GetLevelOfEducationDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? levelOfEducationDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLevelOfEducationDescriptor>>> GetLevelOfEducationDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? levelOfEducationDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Yields a single descriptor through Task&lt;RalvoBexLevelOfEducationDescriptor&gt;; the
        /// string id is the only required argument.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexLevelOfEducationDescriptor> GetLevelOfEducationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLevelOfEducationDescriptor>> GetLevelOfEducationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange>> KeyChangesLevelOfEducationDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange>>> KeyChangesLevelOfEducationDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLevelOfEducationDescriptorAsync(RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostLevelOfEducationDescriptorAsyncWithHttpInfo(RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor);
        /// <summary>
        /// Uses the same id, body, ifMatch order as the synchronous Put, and only ifMatch may be
        /// left out.
        /// </summary>
        System.Threading.Tasks.Task PutLevelOfEducationDescriptorAsync(string id, RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutLevelOfEducationDescriptorAsyncWithHttpInfo(string id, RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null);
    }
}
