/*
 * Sets out the client surface for RalvoBexDisciplineIncidentParticipationCodeDescriptor records in
 * seven operations: delete by id, list deletions, list records, fetch by id, list key changes,
 * create and replace. Each operation appears four times, pairing plain or WithHttpInfo with
 * blocking or Task-returning, for 28 members. WithHttpInfo wraps the payload in ApiResponse, using
 * Object where the plain form is void. Optional inputs are nullable types defaulting to null: int?
 * for offset and limit, long? for the change-version bounds and bool? for totalCount.
 */
using Polly;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// This interface's only base is IApiAccessor, so code handling several descriptor kinds cannot
    /// treat it and the other descriptor interfaces as one type. Each has its own method names and
    /// model types.
    /// </summary>
    public interface IDisciplineIncidentParticipationCodeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string, matching the ById read and Put. The void return hands no data back,
        /// so a caller who needs the ApiResponse wrapper uses the WithHttpInfo form on the next
        /// line.
        /// </summary>
        void DeleteDisciplineIncidentParticipationCodeDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// ApiResponse&lt;Object&gt; is the WithHttpInfo return for each operation whose plain form
        /// is void: this delete, Post and Put.
        /// </summary>
        ApiResponse<Object> DeleteDisciplineIncidentParticipationCodeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// minChangeVersion and maxChangeVersion are long?, while offset and limit are int?, so the
        /// change-version bounds can take values beyond the int range. Either bound can be left
        /// null independently.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete> DeletesDisciplineIncidentParticipationCodeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>> DeletesDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The extra disciplineIncidentParticipationCodeDescriptorId filter sits sixth, before
        /// snapshotIdentifier. This list call therefore has seven parameters against six on the
        /// Deletes and KeyChanges calls, and positional callers must allow for that shift.
        /// </summary>
        List<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Both ifNoneMatch and snapshotIdentifier default to null, so the one-argument call
        /// GetDisciplineIncidentParticipationCodeDescriptorsById(id) is valid.
        /// </summary>
        RalvoBexDisciplineIncidentParticipationCodeDescriptor GetDisciplineIncidentParticipationCodeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange> KeyChangesDisciplineIncidentParticipationCodeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>> KeyChangesDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter is the whole model. The plain form returns no data, and only the
        /// WithHttpInfo form on the next line hands back an ApiResponse.
        /// </summary>
        void PostDisciplineIncidentParticipationCodeDescriptor (RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);
        ApiResponse<Object> PostDisciplineIncidentParticipationCodeDescriptorWithHttpInfo (RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);
        /// <summary>
        /// Put takes ifMatch as its optional third parameter, after the id and the model. Like the
        /// delete by id, it takes no snapshotIdentifier.
        /// </summary>
        void PutDisciplineIncidentParticipationCodeDescriptor (string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDisciplineIncidentParticipationCodeDescriptorWithHttpInfo (string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async block repeats the synchronous signatures one for one, with identical parameter
        /// lists and defaults. A parameter added to a sync member needs the same change in its
        /// Async and AsyncWithHttpInfo counterparts to keep them aligned.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisciplineIncidentParticipationCodeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineIncidentParticipationCodeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>> DeletesDisciplineIncidentParticipationCodeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>>> DeletesDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>>> GetDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>> KeyChangesDisciplineIncidentParticipationCodeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This form nests three generic layers, Task of ApiResponse of List, so awaiting it yields
        /// the ApiResponse rather than the list.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>>> KeyChangesDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostDisciplineIncidentParticipationCodeDescriptorAsync (RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineIncidentParticipationCodeDescriptorAsyncWithHttpInfo (RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);
        System.Threading.Tasks.Task PutDisciplineIncidentParticipationCodeDescriptorAsync (string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineIncidentParticipationCodeDescriptorAsyncWithHttpInfo (string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);
    }
}
