/*
 * Declares the client contract for discipline incident participation code descriptors as seven
 * operations. They are delete, get and put by id, a post, a filtered list getter, and two listings
 * of tracked delete and key-change records. Each operation appears four times, crossing
 * synchronous versus Task-returning with plain versus WithHttpInfo. The WithHttpInfo forms return
 * NorlaNix.Client.ApiResponse around the payload, or around Object for void operations. By-id
 * methods take string identifiers and write methods take a
 * RalvoBexDisciplineIncidentParticipationCodeDescriptor, while the list getter filters on an int?
 * id instead.
 */
using System;
using System.Threading.Tasks;
using REST = MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// The base interface is reached through the REST alias for MelbeLix.Sdk.Client, while response
    /// and model types come from NorlaNix namespaces. Members are implicitly public, and an
    /// implementer must supply all 28.
    /// </summary>
    public interface IDisciplineIncidentParticipationCodeDescriptorsApi : REST.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// id has no default and must be given. ifMatch is optional, and because its default is
        /// null, an explicit null cannot be told apart from an omitted argument.
        /// </summary>
        void DeleteDisciplineIncidentParticipationCodeDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// The payload type is Object, so what the caller gets to use is the ApiResponse wrapper
        /// itself rather than a typed body.
        /// </summary>
        NorlaNix.Client.ApiResponse<Object> DeleteDisciplineIncidentParticipationCodeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, while minChangeVersion and maxChangeVersion are long?.
        /// Change-version bounds can therefore exceed the int range, but paging positions cannot.
        /// totalCount is a bool? flag, not a number.
        /// </summary>
        System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete> DeletesDisciplineIncidentParticipationCodeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>> DeletesDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The sixth parameter, disciplineIncidentParticipationCodeDescriptorId, is an int? filter
        /// that the change listings lack. It sits just before snapshotIdentifier, so inserting new
        /// filters ahead of it would shift every positional caller.
        /// </summary>
        System.Collections.Generic.List<NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model instead of a list. id here is a string, a different type from the
        /// int? id filter on the list getter.
        /// </summary>
        NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor GetDisciplineIncidentParticipationCodeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        NorlaNix.Client.ApiResponse<NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the parameters of the deletes listing. Only the element type of the
        /// returned list differs:
        /// TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange instead of
        /// the Delete variant.
        /// </summary>
        System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange> KeyChangesDisciplineIncidentParticipationCodeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>> KeyChangesDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only write operation with no id and no ifMatch argument; its single parameter is the
        /// model.
        /// </summary>
        void PostDisciplineIncidentParticipationCodeDescriptor (NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);
        NorlaNix.Client.ApiResponse<Object> PostDisciplineIncidentParticipationCodeDescriptorWithHttpInfo (NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);
        /// <summary>
        /// ifMatch comes after the model here, whereas on the delete method it follows id directly.
        /// Named arguments keep calls unambiguous across both.
        /// </summary>
        void PutDisciplineIncidentParticipationCodeDescriptor (string id, NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);
        NorlaNix.Client.ApiResponse<Object> PutDisciplineIncidentParticipationCodeDescriptorWithHttpInfo (string id, NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Repeats the fourteen synchronous signatures with identical parameters. A change to any
        /// synchronous signature needs the same change here, and the reverse.
        /// </summary>
        Task DeleteDisciplineIncidentParticipationCodeDescriptorByIdAsync (string id, string ifMatch = null);
        Task<NorlaNix.Client.ApiResponse<Object>> DeleteDisciplineIncidentParticipationCodeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>> DeletesDisciplineIncidentParticipationCodeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete>>> DeletesDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting the Task yields the same list type that the synchronous list getter returns
        /// directly.
        /// </summary>
        Task<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        Task<NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor>>> GetDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineIncidentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        Task<NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<NorlaNix.Client.ApiResponse<NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>> KeyChangesDisciplineIncidentParticipationCodeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange>>> KeyChangesDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a non-generic Task, so completion is the only result. The AsyncWithHttpInfo form
        /// is the one that delivers the ApiResponse wrapper.
        /// </summary>
        Task PostDisciplineIncidentParticipationCodeDescriptorAsync (NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);
        Task<NorlaNix.Client.ApiResponse<Object>> PostDisciplineIncidentParticipationCodeDescriptorAsyncWithHttpInfo (NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);
        Task PutDisciplineIncidentParticipationCodeDescriptorAsync (string id, NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);
        /// <summary>
        /// The last put form takes the same three parameters as the synchronous put and delivers
        /// the Object-typed ApiResponse through a Task.
        /// </summary>
        Task<NorlaNix.Client.ApiResponse<Object>> PutDisciplineIncidentParticipationCodeDescriptorAsyncWithHttpInfo (string id, NorlaNix.v6.Models.Composites.RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
