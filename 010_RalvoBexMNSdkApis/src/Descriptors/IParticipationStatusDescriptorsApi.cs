/*
 * Specifies the participation-status-descriptor client as seven operations, each exposed four
 * ways: plain, WithHttpInfo, Async and AsyncWithHttpInfo. The WithHttpInfo forms return
 * ApiResponse around the result the plain form gives, using object where the plain form is void.
 * The descriptor, tracked-change delete and key-change lists share offset, limit, change-version
 * bounds, totalCount and snapshotIdentifier. Single-item reads, replace and delete are addressed
 * by a string id, while create takes only a model.
 */
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace RalvoBex.MN.Sdk.Apis.Descriptors {
    /// <summary>
    /// Callers typed against this interface rather than a concrete class can swap implementations.
    /// Any replacement has to supply all 28 members plus whatever IApiAccessor declares.
    /// </summary>
    public interface IParticipationStatusDescriptorsApi : IApiAccessor {
        void DeleteParticipationStatusDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Use this form instead of the void one when the ApiResponse is needed. Its payload type
        /// is object because there is no model.
        /// </summary>
        ApiResponse<object> DeleteParticipationStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked-change delete models. Every argument is optional, so the call can be
        /// made with none, and then all six arrive as null.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexParticipationStatusDescriptorDelete> DeletesParticipationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexParticipationStatusDescriptorDelete>> DeletesParticipationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The descriptor list takes participationStatusDescriptorId as an int? in sixth place,
        /// pushing snapshotIdentifier to seventh, one later than in the deletes and key-change
        /// lists.
        /// </summary>
        List<Models.Descriptors.RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the list filter, the id here is a required string, and the optional ifNoneMatch
        /// comes before snapshotIdentifier.
        /// </summary>
        Models.Descriptors.RalvoBexParticipationStatusDescriptor GetParticipationStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<Models.Descriptors.TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange> KeyChangesParticipationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>> KeyChangesParticipationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes the model alone, with no id or ifMatch, in contrast to Put.
        /// </summary>
        void PostParticipationStatusDescriptor(RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        ApiResponse<object> PostParticipationStatusDescriptorWithHttpInfo(RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        /// <summary>
        /// Replacing requires the id first and the model second. ifMatch is optional, the same
        /// trailing argument the delete methods accept.
        /// </summary>
        void PutParticipationStatusDescriptor(string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
        ApiResponse<object> PutParticipationStatusDescriptorWithHttpInfo(string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// Every member from here mirrors a synchronous one above with the same parameters and
        /// defaults, returning Task for void results and Task&lt;T&gt; otherwise.
        /// </summary>
        Task DeleteParticipationStatusDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteParticipationStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Awaiting this gives the same list type that the synchronous
        /// DeletesParticipationStatusDescriptors returns.
        /// </summary>
        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexParticipationStatusDescriptorDelete>> DeletesParticipationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexParticipationStatusDescriptorDelete>>> DeletesParticipationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexParticipationStatusDescriptor>>> GetParticipationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBex.MN.Sdk.Models.Descriptors.RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>> KeyChangesParticipationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.MN.Sdk.Models.Descriptors.TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>>> KeyChangesParticipationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostParticipationStatusDescriptorAsync(RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        Task<ApiResponse<object>> PostParticipationStatusDescriptorAsyncWithHttpInfo(RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        Task PutParticipationStatusDescriptorAsync(string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The last member pairs with PutParticipationStatusDescriptorWithHttpInfo and returns
        /// Task&lt;ApiResponse&lt;object&gt;&gt; because the plain Put is void.
        /// </summary>
        Task<ApiResponse<object>> PutParticipationStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
    }
}
