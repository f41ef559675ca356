/*
 * Declares the client contract for a second descriptor resource, with the same seven-operation
 * shape: delete by id, list deletions, list, get by id, list key changes, create and replace. Each
 * operation appears four times: blocking or Task-returning, and each of those returning either the
 * plain result or an ApiResponse wrapper. Optional inputs are nullable and default to null, so
 * only ids and models ever have to be supplied. Inheriting IApiAccessor adds that interface's
 * members to what an implementation must provide.
 */
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// An implementing class owes all twenty-eight declarations below plus the members of
    /// IApiAccessor.
    /// </summary>
    public interface ITitleIPartASchoolDesignationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Nothing comes back from this form; use the WithHttpInfo variant when the response is
        /// needed; id is typed string here, not the int? used by the list filter.
        /// </summary>
        void DeleteTitleIPartASchoolDesignationDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// ApiResponse&lt;object&gt; pairs with the void form above, since there is no typed body
        /// to carry.
        /// </summary>
        ApiResponse<object> DeleteTitleIPartASchoolDesignationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Returns deletion-tracking records, not descriptor models; the change-version bounds are
        /// long?, so values past the 32-bit range can be passed, while offset and limit stay int?.
        /// </summary>
        List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete> DeletesTitleIPartASchoolDesignationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same six optional parameters in the same order as the plain deletions list.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>> DeletesTitleIPartASchoolDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Adds a seventh optional argument, an int? id filter, before snapshotIdentifier, so a
        /// positional call that wants a snapshot must pass that filter or null first.
        /// </summary>
        List<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// ifNoneMatch precedes snapshotIdentifier and both default to null, so a call with only
        /// ("abc") leaves both unset.
        /// </summary>
        RalvoBexTitleIPartASchoolDesignationDescriptor GetTitleIPartASchoolDesignationDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Parameters match the deletions list exactly; only the element type differs, holding
        /// key-change records.
        /// </summary>
        List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange> KeyChangesTitleIPartASchoolDesignationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>> KeyChangesTitleIPartASchoolDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Only the model is required, with no id and no ifMatch, unlike the replace operation.
        /// </summary>
        void PostTitleIPartASchoolDesignationDescriptor (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);

        ApiResponse<object> PostTitleIPartASchoolDesignationDescriptorWithHttpInfo (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);

        /// <summary>
        /// id and model are required; ifMatch is the sole optional argument.
        /// </summary>
        void PutTitleIPartASchoolDesignationDescriptor (string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);

        ApiResponse<object> PutTitleIPartASchoolDesignationDescriptorWithHttpInfo (string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);

        /// <summary>
        /// From here the async members repeat the synchronous ones in the same order, with
        /// identical parameters and defaults; plain Task results correspond to the void members.
        /// </summary>
        System.Threading.Tasks.Task DeleteTitleIPartASchoolDesignationDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteTitleIPartASchoolDesignationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>> DeletesTitleIPartASchoolDesignationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>>> DeletesTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Awaiting yields the list itself; the WithHttpInfo form after it yields the list inside
        /// ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>>> GetTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same three arguments and defaults as the blocking get by id.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>> KeyChangesTitleIPartASchoolDesignationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>>> KeyChangesTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostTitleIPartASchoolDesignationDescriptorAsync (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);

        System.Threading.Tasks.Task<ApiResponse<object>> PostTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);

        /// <summary>
        /// id, then model, then optional ifMatch, exactly as in the synchronous replace.
        /// </summary>
        System.Threading.Tasks.Task PutTitleIPartASchoolDesignationDescriptorAsync (string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> PutTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo (string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
    }
}
