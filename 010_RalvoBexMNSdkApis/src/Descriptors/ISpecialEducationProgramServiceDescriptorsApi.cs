/*
 * Declares the client contract for the program service descriptor resource as seven operations,
 * each in plain, WithHttpInfo, Async and AsyncWithHttpInfo forms. Reads return
 * RalvoBexSpecialEducationProgramServiceDescriptor records or TrackedChanges lists of deletions
 * and key changes. Writes take a record and return nothing beyond the optional ApiResponse<object>
 * wrapper. Every optional argument defaults to null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Contract for the program service descriptor resource. It uses the same operation set and the
    /// same four-form layout as the evaluation status contract, but its record and change types
    /// carry the RalvoBex prefix instead of the Mn prefix.
    /// </summary>
    public interface ISpecialEducationProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Optional-parameter defaults declared on an interface are the ones C# applies when a call
        /// is made through that interface type, whatever defaults an implementing class declares.
        /// Changing a null default here therefore changes every interface-typed call site. This
        /// delete takes a string id and an optional ifMatch.
        /// </summary>
        void DeleteSpecialEducationProgramServiceDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSpecialEducationProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletion feed that pages by int? offset and limit, bounds the change versions with long?
        /// values, and accepts a nullable totalCount and snapshotIdentifier. It has no
        /// per-descriptor id filter, unlike the record list below.
        /// </summary>
        List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorDelete> DeletesSpecialEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorDelete>> DeletesSpecialEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The descriptor id filter here is an int?, while the ById methods take a string id, so
        /// the two identifiers are different types and cannot be passed interchangeably. The filter
        /// sits sixth, ahead of snapshotIdentifier.
        /// </summary>
        List<RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single-record read keyed by string id, with an optional ifNoneMatch and
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexSpecialEducationProgramServiceDescriptor GetSpecialEducationProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change feed with the same six parameters as the deletion feed, returning
        /// TrackedChanges...KeyChange entries.
        /// </summary>
        List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorKeyChange> KeyChangesSpecialEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorKeyChange>> KeyChangesSpecialEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create accepts only the record; the signature carries no id or precondition value.
        /// </summary>
        void PostSpecialEducationProgramServiceDescriptor(RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        ApiResponse<object> PostSpecialEducationProgramServiceDescriptorWithHttpInfo(RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        /// <summary>
        /// Update takes the id and the record as separate arguments, so nothing in the signature
        /// ties them together, and ifMatch comes last.
        /// </summary>
        void PutSpecialEducationProgramServiceDescriptor(string id, RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<object> PutSpecialEducationProgramServiceDescriptorWithHttpInfo(string id, RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the asynchronous forms follow the same order as the synchronous ones. Each
        /// returns Task, or Task&lt;T&gt;, around the matching synchronous result.
        /// </summary>
        Task DeleteSpecialEducationProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteSpecialEducationProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorDelete>> DeletesSpecialEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorDelete>>> DeletesSpecialEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexSpecialEducationProgramServiceDescriptor>>> GetSpecialEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorKeyChange>> KeyChangesSpecialEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The WithHttpInfo list forms nest three generic layers,
        /// Task&lt;ApiResponse&lt;List&lt;...&gt;&gt;&gt;, so the result has to be awaited and then
        /// unwrapped from ApiResponse before the list itself is reached.
        /// </summary>
        Task<ApiResponse<List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorKeyChange>>> KeyChangesSpecialEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostSpecialEducationProgramServiceDescriptorAsync(RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        Task<ApiResponse<object>> PostSpecialEducationProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        Task PutSpecialEducationProgramServiceDescriptorAsync(string id, RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// The last async update keeps the synchronous argument order of id, record and ifMatch.
        /// Any reordering would have to be made in both halves, and in the implementing class, to
        /// keep the 28 members consistent.
        /// </summary>
        Task<ApiResponse<object>> PutSpecialEducationProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
    }
}
