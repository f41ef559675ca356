/*
 * Declares the client contract for state abbreviation descriptor records. It offers single-record
 * delete, read, create and replace, plus listings of records, deletions and key changes. Every
 * operation is declared as a plain call and a WithHttpInfo call returning ApiResponse, then
 * repeated as Task-returning async members with the same parameters. All optional parameters
 * default to null, so a caller passes only the arguments it needs, by name or by position.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Client contract for the state abbreviation descriptor resource. The models here are
    /// RalvoBex-prefixed rather than Mn-prefixed, but the operations and rules match the other
    /// descriptor contracts.
    /// </summary>
    public interface IStateAbbreviationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by a string id. The optional ifMatch defaults to null when left out, and the
        /// call returns nothing.
        /// </summary>
        void DeleteStateAbbreviationDescriptorById(string id, string ifMatch = default(string));

        /// <summary>
        /// Same arguments as DeleteStateAbbreviationDescriptorById. Because no model comes back,
        /// the response wrapper is typed as ApiResponse of object.
        /// </summary>
        ApiResponse<object> DeleteStateAbbreviationDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));

        /// <summary>
        /// Returns a list of TrackedChanges delete entries for this descriptor type, not the
        /// descriptors themselves. Its six optional parameters match the key-change listing
        /// exactly.
        /// </summary>
        List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete> DeletesStateAbbreviationDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Returns the same list as DeletesStateAbbreviationDescriptors, wrapped in ApiResponse so
        /// the caller receives the response object along with the data.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete>> DeletesStateAbbreviationDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Adds an int? stateAbbreviationDescriptorId filter to the shared parameters. The
        /// single-record members take their id as a string instead, so the two kinds of identifier
        /// are not interchangeable at compile time.
        /// </summary>
        List<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? stateAbbreviationDescriptorId = default(int?), string snapshotIdentifier = default(string));

        ApiResponse<List<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? stateAbbreviationDescriptorId = default(int?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Returns a single model rather than a list. The optional ifNoneMatch and
        /// snapshotIdentifier both default to null.
        /// </summary>
        RalvoBexStateAbbreviationDescriptor GetStateAbbreviationDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        ApiResponse<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Shares its whole parameter list with the deletes listing; only the TrackedChanges
        /// element type differs.
        /// </summary>
        List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange> KeyChangesStateAbbreviationDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange>> KeyChangesStateAbbreviationDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// The model is the only argument; there is no id and no ifMatch, in contrast with
        /// PutStateAbbreviationDescriptor.
        /// </summary>
        void PostStateAbbreviationDescriptor(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);

        ApiResponse<object> PostStateAbbreviationDescriptorWithHttpInfo(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);

        /// <summary>
        /// Needs the string id and the model together. The trailing ifMatch is optional and
        /// defaults to null.
        /// </summary>
        void PutStateAbbreviationDescriptor(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = default(string));

        /// <summary>
        /// Same arguments as PutStateAbbreviationDescriptor, returning ApiResponse of object
        /// because the operation yields no model.
        /// </summary>
        ApiResponse<object> PutStateAbbreviationDescriptorWithHttpInfo(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = default(string));
        /// <summary>
        /// From here each synchronous member is repeated as an async one. A void result becomes
        /// Task, other results become Task of the same type, and parameter lists and defaults stay
        /// the same.
        /// </summary>
        Task DeleteStateAbbreviationDescriptorByIdAsync(string id, string ifMatch = default(string));

        Task<ApiResponse<object>> DeleteStateAbbreviationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));

        /// <summary>
        /// Async form of DeletesStateAbbreviationDescriptors. Awaiting it gives the same
        /// TrackedChanges delete list.
        /// </summary>
        Task<List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete>> DeletesStateAbbreviationDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        Task<ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorDelete>>> DeletesStateAbbreviationDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Keeps the int? descriptor-id filter in the same position as the synchronous listing, so
        /// positional arguments carry over unchanged.
        /// </summary>
        Task<List<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? stateAbbreviationDescriptorId = default(int?), string snapshotIdentifier = default(string));

        Task<ApiResponse<List<RalvoBexStateAbbreviationDescriptor>>> GetStateAbbreviationDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? stateAbbreviationDescriptorId = default(int?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Awaiting this gives the single model; ifNoneMatch and snapshotIdentifier are still
        /// optional.
        /// </summary>
        Task<RalvoBexStateAbbreviationDescriptor> GetStateAbbreviationDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        Task<ApiResponse<RalvoBexStateAbbreviationDescriptor>> GetStateAbbreviationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        Task<List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange>> KeyChangesStateAbbreviationDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        Task<ApiResponse<List<TrackedChangesRalvoBexStateAbbreviationDescriptorKeyChange>>> KeyChangesStateAbbreviationDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Takes only the model. The returned Task carries no result.
        /// </summary>
        Task PostStateAbbreviationDescriptorAsync(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);

        Task<ApiResponse<object>> PostStateAbbreviationDescriptorAsyncWithHttpInfo(RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor);

        /// <summary>
        /// Same three parameters and default as the synchronous put. Any change to one signature
        /// has to be made to all four put forms.
        /// </summary>
        Task PutStateAbbreviationDescriptorAsync(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = default(string));

        Task<ApiResponse<object>> PutStateAbbreviationDescriptorAsyncWithHttpInfo(string id, RalvoBexStateAbbreviationDescriptor stateAbbreviationDescriptor, string ifMatch = default(string));
    }
}
