/*
 * Declares the client contract for a third resource collection, with the same seven operations,
 * each in four forms. Its record listing takes a single int? filter, postingResultDescriptorId,
 * placed just before snapshotIdentifier, as in the level-descriptor contract. The model type used
 * for create and replace is the one that the fetch-by-id and listing calls return, so a fetched
 * object can be passed back to Put.
 */
using System;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IPostingResultDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Blocking delete by string id; ifMatch defaults to null when omitted.
        /// </summary>
        void DeletePostingResultDescriptorById (string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeletePostingResultDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of the tracked-change delete type, not of the record type. Reading it
        /// needs TrackedChangesRalvoBexPostingResultDescriptorDelete, not
        /// RalvoBexPostingResultDescriptor.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostingResultDescriptorDelete> DeletesPostingResultDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostingResultDescriptorDelete>> DeletesPostingResultDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven parameters: the six listing parameters, with postingResultDescriptorId placed
        /// sixth, before snapshotIdentifier. For example, passing limit: 25 and
        /// postingResultDescriptorId: 3 by name leaves offset, both version bounds, totalCount and
        /// snapshotIdentifier null.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor> GetPostingResultDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postingResultDescriptorId = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor>> GetPostingResultDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postingResultDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where the delete and replace calls take ifMatch; both are optional
        /// strings.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor GetPostingResultDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor> GetPostingResultDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change listing with the same six optional parameters as the deletions listing. Its
        /// element type is the KeyChange variant.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostingResultDescriptorKeyChange> KeyChangesPostingResultDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostingResultDescriptorKeyChange>> KeyChangesPostingResultDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes no ifMatch, so the create call has no value to compare against an existing
        /// record.
        /// </summary>
        void PostPostingResultDescriptor (MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor postingResultDescriptor);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostPostingResultDescriptorWithHttpInfo (MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor postingResultDescriptor);
        /// <summary>
        /// Replace needs both the string id and the full model; ifMatch is optional.
        /// </summary>
        void PutPostingResultDescriptor (string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutPostingResultDescriptorWithHttpInfo (string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);
        /// <summary>
        /// Async delete. Awaiting the Task gives no value, just as the blocking form returns void.
        /// </summary>
        System.Threading.Tasks.Task DeletePostingResultDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeletePostingResultDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostingResultDescriptorDelete>> DeletesPostingResultDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostingResultDescriptorDelete>>> DeletesPostingResultDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async listing keeps the same seven parameters in the same order as
        /// GetPostingResultDescriptors.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor>> GetPostingResultDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postingResultDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor>>> GetPostingResultDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postingResultDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor> GetPostingResultDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor>> GetPostingResultDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async key-change listing; its Task yields the same list type as the blocking form.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostingResultDescriptorKeyChange>> KeyChangesPostingResultDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostingResultDescriptorKeyChange>>> KeyChangesPostingResultDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPostingResultDescriptorAsync (MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor postingResultDescriptor);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostPostingResultDescriptorAsyncWithHttpInfo (MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor postingResultDescriptor);
        /// <summary>
        /// Async replace. The Task carries no result; use the next member to get the
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutPostingResultDescriptorAsync (string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);
        /// <summary>
        /// Async wrapped replace, matching PutPostingResultDescriptorWithHttpInfo parameter for
        /// parameter.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutPostingResultDescriptorAsyncWithHttpInfo (string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostingResultDescriptor postingResultDescriptor, string ifMatch = null);
    }
}
