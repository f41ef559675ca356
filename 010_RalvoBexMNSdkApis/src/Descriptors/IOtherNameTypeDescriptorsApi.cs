/*
 * Defines the client contract for the other-name-type descriptor resource: each operation comes as
 * a plain call, a WithHttpInfo call wrapping the same result in ApiResponse, and Task-returning
 * Async versions of both. Reads cover a filtered list, one item by string id, and two
 * tracked-change lists for deletes and key changes, while writes are create, replace by id and
 * delete by id. Every optional parameter defaults to null, so callers may omit any of them.
 */
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Descriptors {
    /// <summary>
    /// Implementations must provide all 28 members below plus those of IApiAccessor. A new
    /// operation here therefore means four new members in each implementation, one for each of the
    /// plain, WithHttpInfo, Async and AsyncWithHttpInfo forms.
    /// </summary>
    public interface IOtherNameTypeDescriptorsApi : IApiAccessor {
        /// <summary>
        /// Takes the id as a string plus an optional ifMatch. Because it is void it returns
        /// nothing, so call the WithHttpInfo form when the response itself is needed.
        /// </summary>
        void DeleteOtherNameTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The payload type is object because the plain delete has no model to return.
        /// </summary>
        ApiResponse<object> DeleteOtherNameTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields tracked-change delete models, not descriptors, and accepts the same offset,
        /// limit, change-version range, totalCount and snapshotIdentifier as the key-change list.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexOtherNameTypeDescriptorDelete> DeletesOtherNameTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexOtherNameTypeDescriptorDelete>> DeletesOtherNameTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the only list with an id filter. The filter is typed int? here, while the by-id
        /// methods take a string id, so a value from one cannot be passed to the other without
        /// conversion.
        /// </summary>
        List<Models.Descriptors.RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch rather than the ifMatch used by the write methods, and has no offset
        /// or limit because it yields a single model.
        /// </summary>
        Models.Descriptors.RalvoBexOtherNameTypeDescriptor GetOtherNameTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<Models.Descriptors.TrackedChangesRalvoBexOtherNameTypeDescriptorKeyChange> KeyChangesOtherNameTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexOtherNameTypeDescriptorKeyChange>> KeyChangesOtherNameTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostOtherNameTypeDescriptor(RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        ApiResponse<object> PostOtherNameTypeDescriptorWithHttpInfo(RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        /// <summary>
        /// Needs both the string id and the full model. ifMatch comes last and is optional, so
        /// two-argument calls compile.
        /// </summary>
        void PutOtherNameTypeDescriptor(string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutOtherNameTypeDescriptorWithHttpInfo(string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Each member from here repeats a synchronous one above with the same parameters and
        /// defaults, returning Task or Task&lt;T&gt; of the same result. Switching between the two
        /// forms therefore needs no change to the arguments.
        /// </summary>
        Task DeleteOtherNameTypeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteOtherNameTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexOtherNameTypeDescriptorDelete>> DeletesOtherNameTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexOtherNameTypeDescriptorDelete>>> DeletesOtherNameTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOtherNameTypeDescriptor>>> GetOtherNameTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? otherNameTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOtherNameTypeDescriptor> GetOtherNameTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexOtherNameTypeDescriptor>> GetOtherNameTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexOtherNameTypeDescriptorKeyChange>> KeyChangesOtherNameTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexOtherNameTypeDescriptorKeyChange>>> KeyChangesOtherNameTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostOtherNameTypeDescriptorAsync(RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        Task<ApiResponse<object>> PostOtherNameTypeDescriptorAsyncWithHttpInfo(RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor);
        Task PutOtherNameTypeDescriptorAsync(string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutOtherNameTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexOtherNameTypeDescriptor otherNameTypeDescriptor, string ifMatch = null);
    }
}
