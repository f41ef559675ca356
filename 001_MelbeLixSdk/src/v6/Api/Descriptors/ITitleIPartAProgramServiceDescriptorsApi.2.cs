/*
 * Declares the client contract for one descriptor resource as seven operations (delete by id, list
 * deletions, list, get by id, list key changes, create, replace), each offered as four members:
 * synchronous or Task-based, and each of those returning either the bare result or an ApiResponse
 * wrapper. Every paging, change-version and conditional parameter is nullable with a null default,
 * so each member can be called with only its required arguments. The interface also inherits
 * IApiAccessor, so an implementing class must satisfy that contract too.
 */
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Any class implementing this must supply all twenty-eight members below in addition to
    /// whatever IApiAccessor declares.
    /// </summary>
    public interface ITitleIPartAProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so a caller that needs the response itself must use the WithHttpInfo form
        /// below; id is a string here, while the list filter further down takes an int?.
        /// </summary>
        void DeleteTitleIPartAProgramServiceDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Takes the same arguments as the plain delete; the type argument is object because the
        /// plain form yields no value.
        /// </summary>
        ApiResponse<object> DeleteTitleIPartAProgramServiceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Yields deletion-tracking records rather than descriptor models; offset and limit are
        /// int? but both change-version bounds are long?, so versions above 2,147,483,647 still
        /// fit.
        /// </summary>
        List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete> DeletesTitleIPartAProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same parameters and order as the plain deletions list, with the list wrapped in
        /// ApiResponse.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>> DeletesTitleIPartAProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The only list call with an extra int? id filter, placed between totalCount and
        /// snapshotIdentifier, so a positional caller must pass it, or null, before a snapshot
        /// identifier; named arguments avoid that slip.
        /// </summary>
        List<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Both optional strings default to null, so a call with just an id, such as ("abc"),
        /// leaves ifNoneMatch and snapshotIdentifier unset.
        /// </summary>
        RalvoBexTitleIPartAProgramServiceDescriptor GetTitleIPartAProgramServiceDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Mirrors the deletions list parameter for parameter, differing only in its element type.
        /// </summary>
        List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange> KeyChangesTitleIPartAProgramServiceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>> KeyChangesTitleIPartAProgramServiceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes only the model, with no id and no ifMatch, unlike the replace operation below.
        /// </summary>
        void PostTitleIPartAProgramServiceDescriptor (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);

        ApiResponse<object> PostTitleIPartAProgramServiceDescriptorWithHttpInfo (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);

        /// <summary>
        /// id and the model are required; ifMatch is optional and comes last.
        /// </summary>
        void PutTitleIPartAProgramServiceDescriptor (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);

        ApiResponse<object> PutTitleIPartAProgramServiceDescriptorWithHttpInfo (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);

        /// <summary>
        /// Async members mirror the synchronous ones one for one, with identical parameter lists
        /// and defaults; plain Task forms complete without a value, matching the void members
        /// above.
        /// </summary>
        System.Threading.Tasks.Task DeleteTitleIPartAProgramServiceDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteTitleIPartAProgramServiceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>> DeletesTitleIPartAProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorDelete>>> DeletesTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Awaiting this gives the list directly; the WithHttpInfo form below gives it wrapped in
        /// ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartAProgramServiceDescriptor>>> GetTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartAProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexTitleIPartAProgramServiceDescriptor> GetTitleIPartAProgramServiceDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same three arguments and defaults as the synchronous get by id.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartAProgramServiceDescriptor>> GetTitleIPartAProgramServiceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>> KeyChangesTitleIPartAProgramServiceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTitleIPartAProgramServiceDescriptorKeyChange>>> KeyChangesTitleIPartAProgramServiceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostTitleIPartAProgramServiceDescriptorAsync (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);

        System.Threading.Tasks.Task<ApiResponse<object>> PostTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo (RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor);

        /// <summary>
        /// Argument order matches the synchronous replace: id, model, then optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutTitleIPartAProgramServiceDescriptorAsync (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> PutTitleIPartAProgramServiceDescriptorAsyncWithHttpInfo (string id, RalvoBexTitleIPartAProgramServiceDescriptor titleIPartAProgramServiceDescriptor, string ifMatch = null);
    }
}
