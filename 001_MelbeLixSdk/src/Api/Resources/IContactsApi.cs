/*
 * Declares the client contract for the contacts resource: eight operations (delete by id, list
 * deletions, list, get by id, get partitions, list key changes, create and replace), each offered
 * in four forms. A plain method returns the result type or nothing, its WithHttpInfo twin returns
 * ApiResponse of that type, and the Async and AsyncWithHttpInfo forms return Tasks of those two.
 * All four forms of an operation share one parameter list, and every optional parameter defaults
 * to null, so callers can name only the arguments they need. The interface declares no shared
 * state and no required order of calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using InlineResponse200 = MelbeLix.Sdk.Models.Resources.InlineResponse200;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Inheriting IApiAccessor means every implementation must also provide that interface's
    /// members. The default values written here are the ones a caller gets when it calls through
    /// IContactsApi, even if an implementing class declares other defaults, and C# compiles them
    /// into each call site, so changing one takes effect only after callers are recompiled.
    /// </summary>
    public interface IContactsApi : IApiAccessor
    {
        /// <summary>
        /// Requires an id and takes an optional ifMatch string; because this form returns void, a
        /// caller that needs the response must use DeleteContactByIdWithHttpInfo, which returns
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteContactById (string id, string ifMatch = null);
        ApiResponse<object> DeleteContactByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns delete records rather than contacts and accepts only paging, the change-version
        /// range and the totalCount and useSnapshot flags; unlike GetContacts it has no field
        /// filters and no pageToken or pageSize.
        /// </summary>
        List<TrackedChangesRalvoBexContactDelete> DeletesContacts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexContactDelete>> DeletesContactsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Carries two sets of paging arguments, offset/limit and pageToken/pageSize, plus one
        /// optional filter per contact field. Position matters: GetContacts(0, 25) sets offset to 0
        /// and limit to 25, but reaching lastSurname positionally takes sixteen earlier arguments,
        /// so named arguments such as GetContacts(limit: 25, lastSurname: name) are the practical
        /// form. Inserting a new parameter anywhere but the end would silently rebind positional
        /// calls whose types still match.
        /// </summary>
        List<RalvoBexContact> GetContacts (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexContact>> GetContactsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes ifNoneMatch where the write operations take ifMatch, and the same useSnapshot flag
        /// as the list calls.
        /// </summary>
        RalvoBexContact GetContactsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexContact> GetContactsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Replaces offset, limit, the paging tokens and totalCount with a single number argument,
        /// keeps the same field filters as GetContacts, and returns one InlineResponse200 object
        /// instead of a list.
        /// </summary>
        InlineResponse200 GetContactsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetContactsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null);
        /// <summary>
        /// Has exactly the same parameter list as DeletesContacts but returns key-change records,
        /// so a caller can page through both lists with identical arguments.
        /// </summary>
        List<TrackedChangesRalvoBexContactKeyChange> KeyChangesContacts (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexContactKeyChange>> KeyChangesContactsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creation takes only the contact body, with no id and no ifMatch; an id is passed only
        /// when replacing through PutContact.
        /// </summary>
        void PostContact (RalvoBexContact contact);
        ApiResponse<object> PostContactWithHttpInfo (RalvoBexContact contact);
        /// <summary>
        /// Replacement needs both the id and the contact body; ifMatch stays optional, and this
        /// void form returns no response data.
        /// </summary>
        void PutContact (string id, RalvoBexContact contact, string ifMatch = null);
        ApiResponse<object> PutContactWithHttpInfo (string id, RalvoBexContact contact, string ifMatch = null);
        /// <summary>
        /// The asynchronous members match the synchronous ones one for one, with the same
        /// parameters and defaults, returning Task or a Task of the synchronous return type; none
        /// of these signatures takes a CancellationToken.
        /// </summary>
        Task DeleteContactByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteContactByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexContactDelete>> DeletesContactsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexContactDelete>>> DeletesContactsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps all twenty-four GetContacts parameters in the same order, so a positional call
        /// compiles unchanged against either form.
        /// </summary>
        Task<List<RalvoBexContact>> GetContactsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexContact>>> GetContactsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null);
        Task<RalvoBexContact> GetContactsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexContact>> GetContactsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetContactsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetContactsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string contactUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string genderIdentity = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string preferredFirstName = null, string preferredLastSurname = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexContactKeyChange>> KeyChangesContactsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexContactKeyChange>>> KeyChangesContactsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting this yields no value; PostContactAsyncWithHttpInfo yields
        /// ApiResponse&lt;object&gt; for callers that need response details.
        /// </summary>
        Task PostContactAsync (RalvoBexContact contact);
        Task<ApiResponse<object>> PostContactAsyncWithHttpInfo (RalvoBexContact contact);
        Task PutContactAsync (string id, RalvoBexContact contact, string ifMatch = null);
        Task<ApiResponse<object>> PutContactAsyncWithHttpInfo (string id, RalvoBexContact contact, string ifMatch = null);
    }
}
