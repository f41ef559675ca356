/*
 * Declares what a participation-descriptor client must offer. Operations come in pairs of a plain
 * call and a WithHttpInfo call returning ApiResponse<T>, with plain void methods paired with
 * ApiResponse<object>, and each pair is repeated as Task-returning Async members. The read side
 * lists descriptors, fetches one by string id, and lists tracked-change delete and key-change
 * models; the write side posts, puts and deletes. All optional parameters default to null.
 */
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Descriptors {
    /// <summary>
    /// Any implementing class takes on all 28 members and the IApiAccessor base. An edit to a
    /// signature here must be made in the matching sync and async forms together.
    /// </summary>
    public interface IParticipationDescriptorsApi : IApiAccessor {
        /// <summary>
        /// The id is the only required argument; ifMatch may be left out and then arrives as null.
        /// </summary>
        void DeleteParticipationDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteParticipationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int? and the change-version bounds are long?, so any of them can be
        /// left null, as can totalCount and snapshotIdentifier.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexParticipationDescriptorDelete> DeletesParticipationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexParticipationDescriptorDelete>> DeletesParticipationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds participationDescriptorId as an int? filter after totalCount. This makes
        /// snapshotIdentifier the seventh argument here but the sixth in the deletes and key-change
        /// lists.
        /// </summary>
        List<Models.Descriptors.RalvoBexParticipationDescriptor> GetParticipationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexParticipationDescriptor>> GetParticipationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model, so the list parameters are absent. ifNoneMatch and
        /// snapshotIdentifier are both optional after the required id.
        /// </summary>
        Models.Descriptors.RalvoBexParticipationDescriptor GetParticipationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexParticipationDescriptor> GetParticipationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six parameters as the deletes list; only the returned element type
        /// differs.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexParticipationDescriptorKeyChange> KeyChangesParticipationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexParticipationDescriptorKeyChange>> KeyChangesParticipationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model and returns nothing, so no id comes back from this call; the
        /// WithHttpInfo form exposes the ApiResponse instead.
        /// </summary>
        void PostParticipationDescriptor(RalvoBexParticipationDescriptor participationDescriptor);
        ApiResponse<object> PostParticipationDescriptorWithHttpInfo(RalvoBexParticipationDescriptor participationDescriptor);
        /// <summary>
        /// The id and the model are both required, in that order, before the optional ifMatch.
        /// </summary>
        void PutParticipationDescriptor(string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
        ApiResponse<object> PutParticipationDescriptorWithHttpInfo(string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);

        /// <summary>
        /// The asynchronous half starts here. Each Task member matches a synchronous one above in
        /// name, with Async added, and in every parameter and default.
        /// </summary>
        Task DeleteParticipationDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteParticipationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexParticipationDescriptorDelete>> DeletesParticipationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexParticipationDescriptorDelete>>> DeletesParticipationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexParticipationDescriptor>> GetParticipationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexParticipationDescriptor>>> GetParticipationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexParticipationDescriptor> GetParticipationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexParticipationDescriptor>> GetParticipationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexParticipationDescriptorKeyChange>> KeyChangesParticipationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexParticipationDescriptorKeyChange>>> KeyChangesParticipationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostParticipationDescriptorAsync(RalvoBexParticipationDescriptor participationDescriptor);
        Task<ApiResponse<object>> PostParticipationDescriptorAsyncWithHttpInfo(RalvoBexParticipationDescriptor participationDescriptor);
        Task PutParticipationDescriptorAsync(string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutParticipationDescriptorAsyncWithHttpInfo(string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
    }
}
