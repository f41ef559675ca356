/*
 * Declares three client contracts, one per resource kind, and each lists the same operations over
 * its own v3Model type: delete one record by id, list deleted records, query records with filters,
 * fetch one by id, create from a body, and replace by id. Every operation appears four times: a
 * synchronous call returning the payload, a synchronous call returning an ApiResponse wrapper, and
 * the asynchronous Task forms of both. Every optional parameter is nullable with a null default,
 * so callers pass only what they need. Each interface also inherits IApiAccessor, so an
 * implementation must supply those members too.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Api.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using v3Model = MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Contract for student intervention association records, typed as
    /// v3Model.RalvoBexStudentInterventionAssociation. Each plain method has a WithHttpInfo twin
    /// that takes the same parameters and differs only in returning the ApiResponse wrapper instead
    /// of the bare value.
    /// </summary>
    public interface IStudentInterventionAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Removes one record chosen by its string id and returns nothing. ifMatch is optional and
        /// defaults to null; its name matches the HTTP If-Match conditional header.
        /// </summary>
        void DeleteStudentInterventionAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void delete, but its result type is
        /// ApiResponse&lt;Object&gt; because the operation has no typed body to give back.
        /// </summary>
        ApiResponse<Object> DeleteStudentInterventionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Unlike the query method below, this list call takes only offset, limit and the two
        /// change-version bounds, with no field filters. It returns a list of the same model type,
        /// not ids or a count.
        /// </summary>
        List<v3Model.RalvoBexStudentInterventionAssociation> DeletesStudentInterventionAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<v3Model.RalvoBexStudentInterventionAssociation>> DeletesStudentInterventionAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Query with paging, change-version bounds, a totalCount flag and one optional filter per
        /// field, thirteen parameters in all, each defaulting to null. Callers may bind these by
        /// position, so inserting or reordering a parameter silently rebinds their arguments
        /// wherever neighbours share a type, for example the adjacent string filters. Named
        /// arguments keep callers bound to the intended parameter, and new parameters belong at the
        /// end.
        /// </summary>
        List<v3Model.RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null);
        /// <summary>
        /// Shares the exact parameter list and order of the plain query above. Keeping the two in
        /// step lets a caller switch between them with the same arguments; only the return type
        /// becomes the ApiResponse wrapper.
        /// </summary>
        ApiResponse<List<v3Model.RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null);
        /// <summary>
        /// Fetches one record by id. ifNoneMatch defaults to null and by its name carries the HTTP
        /// If-None-Match value, the read-side counterpart of ifMatch on the delete and put calls.
        /// </summary>
        v3Model.RalvoBexStudentInterventionAssociation GetStudentInterventionAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<v3Model.RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the model body, with no id and no precondition value, and returns
        /// void. A caller that needs anything from the response must use the WithHttpInfo form.
        /// </summary>
        void PostStudentInterventionAssociation(v3Model.RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        ApiResponse<Object> PostStudentInterventionAssociationWithHttpInfo(v3Model.RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        /// <summary>
        /// Replace takes the target id as its own argument ahead of the body, plus the same
        /// optional ifMatch that delete takes.
        /// </summary>
        void PutStudentInterventionAssociation(string id, v3Model.RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentInterventionAssociationWithHttpInfo(string id, v3Model.RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        /// <summary>
        /// The asynchronous forms start here. Each mirrors a synchronous method above with the same
        /// parameters and defaults, returning Task where that method is void and Task&lt;T&gt;
        /// where it returns T. The wrapper variants put Async before WithHttpInfo in their names,
        /// so any lookup by name must use that order.
        /// </summary>
        Task DeleteStudentInterventionAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentInterventionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<v3Model.RalvoBexStudentInterventionAssociation>> DeletesStudentInterventionAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<v3Model.RalvoBexStudentInterventionAssociation>>> DeletesStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The async query repeats the thirteen-parameter list. Any change to the synchronous query
        /// signature needs the same change here and in both WithHttpInfo forms, or the four
        /// variants drift apart.
        /// </summary>
        Task<List<v3Model.RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null);
        Task<ApiResponse<List<v3Model.RalvoBexStudentInterventionAssociation>>> GetStudentInterventionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string cohortIdentifier = null, int? cohortEducationOrganizationId = null, string diagnosticStatement = null, int? dosage = null, string id = null);
        Task<v3Model.RalvoBexStudentInterventionAssociation> GetStudentInterventionAssociationsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<v3Model.RalvoBexStudentInterventionAssociation>> GetStudentInterventionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Async create still yields a bare Task. The response wrapper is available only through
        /// the AsyncWithHttpInfo twin below.
        /// </summary>
        Task PostStudentInterventionAssociationAsync(v3Model.RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        Task<ApiResponse<Object>> PostStudentInterventionAssociationAsyncWithHttpInfo(v3Model.RalvoBexStudentInterventionAssociation studentInterventionAssociation);
        /// <summary>
        /// Async replace keeps the id, body, ifMatch order of the synchronous Put.
        /// </summary>
        Task PutStudentInterventionAssociationAsync(string id, v3Model.RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentInterventionAssociationAsyncWithHttpInfo(string id, v3Model.RalvoBexStudentInterventionAssociation studentInterventionAssociation, string ifMatch = null);
    }

    /// <summary>
    /// Contract for student intervention attendance event records over
    /// v3Model.RalvoBexStudentInterventionAttendanceEvent, with the same six operations in four
    /// forms each as the association contract above.
    /// </summary>
    public interface IStudentInterventionAttendanceEventsApi : IApiAccessor
    {
        /// <summary>
        /// Delete by id with an optional If-Match value, shaped exactly like the association
        /// delete.
        /// </summary>
        void DeleteStudentInterventionAttendanceEventById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentInterventionAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deleted-records listing takes the same four paging and change-version parameters as
        /// in the other contracts.
        /// </summary>
        List<v3Model.RalvoBexStudentInterventionAttendanceEvent> DeletesStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<v3Model.RalvoBexStudentInterventionAttendanceEvent>> DeletesStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Fifteen parameters: the shared five, then filters typed to their fields, including a
        /// DateTime? eventDate and a double? eventDuration. Here id is not last, since
        /// interventionDuration follows it. The association query ends with id instead, so argument
        /// lists written positionally for one cannot be reused for the other.
        /// </summary>
        List<v3Model.RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEvents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null);
        ApiResponse<List<v3Model.RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null);
        /// <summary>
        /// The by-id fetch is named in the plural (Get...EventsById) while delete, post and put use
        /// the singular, as in the other two contracts. Implementations must match these names as
        /// written.
        /// </summary>
        v3Model.RalvoBexStudentInterventionAttendanceEvent GetStudentInterventionAttendanceEventsById(string id, string ifNoneMatch = null);
        ApiResponse<v3Model.RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create from a body alone, returning void. The status and headers come only from the
        /// WithHttpInfo form.
        /// </summary>
        void PostStudentInterventionAttendanceEvent(v3Model.RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        ApiResponse<Object> PostStudentInterventionAttendanceEventWithHttpInfo(v3Model.RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        /// <summary>
        /// Replace by id with the body second and an optional ifMatch last.
        /// </summary>
        void PutStudentInterventionAttendanceEvent(string id, v3Model.RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
        ApiResponse<Object> PutStudentInterventionAttendanceEventWithHttpInfo(string id, v3Model.RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
        /// <summary>
        /// The async delete returns a bare Task; its AsyncWithHttpInfo twin returns
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        Task DeleteStudentInterventionAttendanceEventByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentInterventionAttendanceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<v3Model.RalvoBexStudentInterventionAttendanceEvent>> DeletesStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<v3Model.RalvoBexStudentInterventionAttendanceEvent>>> DeletesStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The async query keeps the fifteen-parameter order, including id ahead of
        /// interventionDuration. It must change together with the synchronous query and both
        /// wrapper forms.
        /// </summary>
        Task<List<v3Model.RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null);
        Task<ApiResponse<List<v3Model.RalvoBexStudentInterventionAttendanceEvent>>> GetStudentInterventionAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? educationOrganizationId = null, string interventionIdentificationCode = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string attendanceEventReason = null, double? eventDuration = null, string id = null, int? interventionDuration = null);
        /// <summary>
        /// Async by-id fetch with the optional ifNoneMatch, returning the single model inside a
        /// Task.
        /// </summary>
        Task<v3Model.RalvoBexStudentInterventionAttendanceEvent> GetStudentInterventionAttendanceEventsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<v3Model.RalvoBexStudentInterventionAttendanceEvent>> GetStudentInterventionAttendanceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostStudentInterventionAttendanceEventAsync(v3Model.RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        Task<ApiResponse<Object>> PostStudentInterventionAttendanceEventAsyncWithHttpInfo(v3Model.RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent);
        /// <summary>
        /// Async replace, with the same argument order as the synchronous Put.
        /// </summary>
        Task PutStudentInterventionAttendanceEventAsync(string id, v3Model.RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentInterventionAttendanceEventAsyncWithHttpInfo(string id, v3Model.RalvoBexStudentInterventionAttendanceEvent studentInterventionAttendanceEvent, string ifMatch = null);
    }

    /// <summary>
    /// Contract for student language instruction program association records over
    /// v3Model.RalvoBexStudentLanguageInstructionProgramAssociation, again six operations in four
    /// forms each.
    /// </summary>
    public interface IStudentLanguageInstructionProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Delete by id with an optional ifMatch, matching the other contracts.
        /// </summary>
        void DeleteStudentLanguageInstructionProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentLanguageInstructionProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deleted-records listing limited to paging and change-version bounds.
        /// </summary>
        List<v3Model.RalvoBexStudentLanguageInstructionProgramAssociation> DeletesStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<v3Model.RalvoBexStudentLanguageInstructionProgramAssociation>> DeletesStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Thirteen parameters, but unlike the other two query methods this one has no id filter.
        /// Results are narrowed by beginDate, the organization and program fields, studentUniqueId,
        /// dosage and a bool? englishLearnerParticipation. Positional callers must follow this
        /// order, which shares only its first five parameters with the other queries.
        /// </summary>
        List<v3Model.RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null);
        /// <summary>
        /// The wrapper twin repeats the thirteen parameters in the same order, with no id filter.
        /// </summary>
        ApiResponse<List<v3Model.RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null);
        /// <summary>
        /// A single record can still be fetched by id here, even though the query above offers no
        /// id filter.
        /// </summary>
        v3Model.RalvoBexStudentLanguageInstructionProgramAssociation GetStudentLanguageInstructionProgramAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<v3Model.RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create from the model body alone, returning void.
        /// </summary>
        void PostStudentLanguageInstructionProgramAssociation(v3Model.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        ApiResponse<Object> PostStudentLanguageInstructionProgramAssociationWithHttpInfo(v3Model.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// Replace by id, body, then an optional ifMatch, the same shape as the other Put methods.
        /// </summary>
        void PutStudentLanguageInstructionProgramAssociation(string id, v3Model.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentLanguageInstructionProgramAssociationWithHttpInfo(string id, v3Model.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        /// <summary>
        /// Async delete returning a bare Task.
        /// </summary>
        Task DeleteStudentLanguageInstructionProgramAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentLanguageInstructionProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<v3Model.RalvoBexStudentLanguageInstructionProgramAssociation>> DeletesStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<v3Model.RalvoBexStudentLanguageInstructionProgramAssociation>>> DeletesStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The async query mirrors the synchronous thirteen-parameter list, and a change to one
        /// must be made to all four query variants.
        /// </summary>
        Task<List<v3Model.RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null);
        Task<ApiResponse<List<v3Model.RalvoBexStudentLanguageInstructionProgramAssociation>>> GetStudentLanguageInstructionProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, int? dosage = null, bool? englishLearnerParticipation = null);
        Task<v3Model.RalvoBexStudentLanguageInstructionProgramAssociation> GetStudentLanguageInstructionProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<v3Model.RalvoBexStudentLanguageInstructionProgramAssociation>> GetStudentLanguageInstructionProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Async create returns a Task with no result. Use the AsyncWithHttpInfo form to see the
        /// response.
        /// </summary>
        Task PostStudentLanguageInstructionProgramAssociationAsync(v3Model.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        Task<ApiResponse<Object>> PostStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(v3Model.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation);
        /// <summary>
        /// Async replace, with argument order matching the synchronous Put above.
        /// </summary>
        Task PutStudentLanguageInstructionProgramAssociationAsync(string id, v3Model.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentLanguageInstructionProgramAssociationAsyncWithHttpInfo(string id, v3Model.RalvoBexStudentLanguageInstructionProgramAssociation studentLanguageInstructionProgramAssociation, string ifMatch = null);
    }
}
