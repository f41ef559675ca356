/*
 * Sets out the operations an accessor must provide for RalvoBexIdentificationDocumentUseDescriptor
 * records: removing one by id, reading a page or a single record, reading the Delete and KeyChange
 * tracked-change feeds, creating from a model, and replacing by id. The blocking members come
 * first, in the order delete, deletes, get, get by id, key changes, post, put, and each is
 * followed by its WithHttpInfo partner. The Task-returning forms then repeat that order.
 */
using System;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Any implementing class must define all 28 members declared here plus those of IApiAccessor.
    /// Named arguments used through this interface bind to the parameter names written here, not to
    /// the implementation's names.
    /// </summary>
    public interface IIdentificationDocumentUseDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional and null by default, so a caller that omits it sends the same value
        /// as one that passes null.
        /// </summary>
        void DeleteIdentificationDocumentUseDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteIdentificationDocumentUseDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The two change-version bounds are long?, while offset and limit are int?, so a version
        /// such as 3000000000, which is above int.MaxValue, fits only the bounds.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorDelete> DeletesIdentificationDocumentUseDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse< System.Collections.Generic.List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorDelete> > DeletesIdentificationDocumentUseDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds the int? identificationDocumentUseDescriptorId filter in sixth place, which pushes
        /// snapshotIdentifier to seventh. Positional calls copied from the Deletes or KeyChanges
        /// reads must shift that argument.
        /// </summary>
        System.Collections.Generic.List<RalvoBexIdentificationDocumentUseDescriptor> GetIdentificationDocumentUseDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? identificationDocumentUseDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse< System.Collections.Generic.List<RalvoBexIdentificationDocumentUseDescriptor> > GetIdentificationDocumentUseDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? identificationDocumentUseDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key is a required string rather than the int? used by the list filter, and the
        /// optional ifNoneMatch and snapshotIdentifier follow it in that order.
        /// </summary>
        RalvoBexIdentificationDocumentUseDescriptor GetIdentificationDocumentUseDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wraps the same descriptor type in ApiResponse, for callers that need the response
        /// wrapper along with the model.
        /// </summary>
        ApiResponse<RalvoBexIdentificationDocumentUseDescriptor> GetIdentificationDocumentUseDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the six-parameter list of the Deletes feed; the element type is the KeyChange
        /// variant of TrackedChanges instead of the Delete variant.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorKeyChange> KeyChangesIdentificationDocumentUseDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse< System.Collections.Generic.List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorKeyChange> > KeyChangesIdentificationDocumentUseDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation needs only the model; it accepts neither an id nor ifMatch.
        /// </summary>
        void PostIdentificationDocumentUseDescriptor (RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor);
        ApiResponse<Object> PostIdentificationDocumentUseDescriptorWithHttpInfo (RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor);
        /// <summary>
        /// The only blocking member that takes both a key and a model; ifMatch comes last and is
        /// optional.
        /// </summary>
        void PutIdentificationDocumentUseDescriptor (string id, RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor, string ifMatch = null);
        ApiResponse<Object> PutIdentificationDocumentUseDescriptorWithHttpInfo (string id, RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members start here and repeat the blocking ones one for one with
        /// unchanged parameter lists: void becomes Task, and T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteIdentificationDocumentUseDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteIdentificationDocumentUseDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorDelete>> DeletesIdentificationDocumentUseDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorDelete>>> DeletesIdentificationDocumentUseDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Like its blocking twin, this has seven parameters, with the extra int? filter again in
        /// sixth place.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexIdentificationDocumentUseDescriptor>> GetIdentificationDocumentUseDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? identificationDocumentUseDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexIdentificationDocumentUseDescriptor>>> GetIdentificationDocumentUseDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? identificationDocumentUseDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexIdentificationDocumentUseDescriptor> GetIdentificationDocumentUseDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexIdentificationDocumentUseDescriptor>> GetIdentificationDocumentUseDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorKeyChange>> KeyChangesIdentificationDocumentUseDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorKeyChange>>> KeyChangesIdentificationDocumentUseDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a bare Task, so completion or failure is all a caller gets back.
        /// </summary>
        System.Threading.Tasks.Task PostIdentificationDocumentUseDescriptorAsync (RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostIdentificationDocumentUseDescriptorAsyncWithHttpInfo (RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor);
        System.Threading.Tasks.Task PutIdentificationDocumentUseDescriptorAsync (string id, RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor, string ifMatch = null);
        /// <summary>
        /// Closes the interface. The Task resolves to ApiResponse&lt;Object&gt;, the same wrapper
        /// that the blocking replace with HttpInfo returns.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutIdentificationDocumentUseDescriptorAsyncWithHttpInfo (string id, RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor, string ifMatch = null);
    }
}
