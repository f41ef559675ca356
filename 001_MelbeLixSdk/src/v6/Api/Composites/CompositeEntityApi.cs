/*
 * Declares client contracts for two model types, RalvoBexStudentSchoolAttendanceEvent and
 * RalvoBexStudentSchoolFoodServiceProgramAssociation, each as an interface extending IApiAccessor.
 * Both interfaces share one shape: seven operations (delete by id, list deletion records, list,
 * get by id, list key changes, create, replace). Each operation comes as a plain call and a
 * WithHttpInfo call, and each of those in a blocking form and a Task-returning form, giving 28
 * methods per interface. The async block repeats the sync block in the same order with identical
 * parameters, so changing one signature means changing up to three siblings to match.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Its list query takes the widest argument set in the file, 19 parameters in all. Callers are
    /// better off passing arguments by name, because inserting a filter shifts the position of
    /// every later one.
    /// </summary>
    public interface IStudentSchoolAttendanceEventsApi : IApiAccessor
    {
        /// <summary>
        /// Deletion by id returns nothing. ifMatch is optional and defaults to null, so omitting it
        /// leaves the meaning of null to the implementation.
        /// </summary>
        void DeleteStudentSchoolAttendanceEventById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the plain delete but returns ApiResponse&lt;object&gt;
        /// instead of void. Use this form when a caller needs the ApiResponse wrapper and not just
        /// the fact that the call returned.
        /// </summary>
        ApiResponse<object> DeleteStudentSchoolAttendanceEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns deletion records as TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete
        /// entries. It takes no resource filters: only offset and limit, the long-typed
        /// minChangeVersion and maxChangeVersion bounds, totalCount and snapshotIdentifier. These
        /// are the same six parameters KeyChangesStudentSchoolAttendanceEvents accepts.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete> DeletesStudentSchoolAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>> DeletesStudentSchoolAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Every argument is nullable and defaults to null, so a caller names only what it needs;
        /// GetStudentSchoolAttendanceEvents(limit: 25, schoolId: 7) leaves the other 17 parameters
        /// null. The filter types are mixed: eventDate is DateTime?, eventDuration is double?,
        /// schoolAttendanceDuration is int?, while arrivalTime and departureTime are plain strings.
        /// </summary>
        List<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one event by id and returns the model itself, not a list. ifNoneMatch and
        /// snapshotIdentifier are optional and default to null.
        /// </summary>
        RalvoBexStudentSchoolAttendanceEvent GetStudentSchoolAttendanceEventsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEventsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns key-change records typed
        /// TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange. These differ from the
        /// deletion records of DeletesStudentSchoolAttendanceEvents, even though both methods take
        /// identical parameters.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange> KeyChangesStudentSchoolAttendanceEvents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>> KeyChangesStudentSchoolAttendanceEventsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model body, with no id and no ifMatch, unlike
        /// PutStudentSchoolAttendanceEvent.
        /// </summary>
        void PostStudentSchoolAttendanceEvent(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
        ApiResponse<object> PostStudentSchoolAttendanceEventWithHttpInfo(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
        /// <summary>
        /// Replacement takes the id separately from the body, plus an optional ifMatch that
        /// defaults to null. Nothing in this contract ties the id argument to any field of the
        /// body.
        /// </summary>
        void PutStudentSchoolAttendanceEvent(string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
        ApiResponse<object> PutStudentSchoolAttendanceEventWithHttpInfo(string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);

        /// <summary>
        /// The async counterparts start here and follow the sync order one for one. Each returns
        /// Task where the sync method returns void, and Task&lt;T&gt; where it returns T; for
        /// example, this method returns Task, and its WithHttpInfo form returns
        /// Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        Task DeleteStudentSchoolAttendanceEventByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentSchoolAttendanceEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>> DeletesStudentSchoolAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventDelete>>> DeletesStudentSchoolAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same 19 parameters, in the same order and with the same null defaults, as
        /// GetStudentSchoolAttendanceEvents. Keep the two lists aligned whenever one changes.
        /// </summary>
        Task<List<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentSchoolAttendanceEvent>>> GetStudentSchoolAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string attendanceEventCategoryDescriptor = null, DateTime? eventDate = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, string arrivalTime = null, string attendanceEventReason = null, string departureTime = null, double? eventDuration = null, string id = null, int? schoolAttendanceDuration = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentSchoolAttendanceEvent> GetStudentSchoolAttendanceEventsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentSchoolAttendanceEvent>> GetStudentSchoolAttendanceEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>> KeyChangesStudentSchoolAttendanceEventsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolAttendanceEventKeyChange>>> KeyChangesStudentSchoolAttendanceEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Like the sync create, this takes only the body, and its WithHttpInfo form below yields
        /// Task&lt;ApiResponse&lt;object&gt;&gt;.
        /// </summary>
        Task PostStudentSchoolAttendanceEventAsync(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
        Task<ApiResponse<object>> PostStudentSchoolAttendanceEventAsyncWithHttpInfo(RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent);
        /// <summary>
        /// This is the final async member of the attendance contract and mirrors
        /// PutStudentSchoolAttendanceEvent argument for argument.
        /// </summary>
        Task PutStudentSchoolAttendanceEventAsync(string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentSchoolAttendanceEventAsyncWithHttpInfo(string id, RalvoBexStudentSchoolAttendanceEvent studentSchoolAttendanceEvent, string ifMatch = null);
    }

    /// <summary>
    /// Follows the same 28-method pattern as the attendance-event interface but uses its own model
    /// type and its own tracked-change Delete and KeyChange types.
    /// </summary>
    public interface IStudentSchoolFoodServiceProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Same shape as the attendance delete: the id is required and ifMatch is optional with a
        /// null default.
        /// </summary>
        void DeleteStudentSchoolFoodServiceProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentSchoolFoodServiceProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same six paging and change-version parameters as the other tracked-change
        /// lists, returning TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete
        /// entries.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete> DeletesStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>> DeletesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes 13 parameters: the five paging and change-version arguments, then seven
        /// association filters from beginDate to directCertification, then snapshotIdentifier last.
        /// Among the seven filters, beginDate is DateTime?, only the two organization ids are int?,
        /// and directCertification is bool?.
        /// </summary>
        List<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches a single association by id, with the same optional ifNoneMatch and
        /// snapshotIdentifier as GetStudentSchoolAttendanceEventsById.
        /// </summary>
        RalvoBexStudentSchoolFoodServiceProgramAssociation GetStudentSchoolFoodServiceProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change listing for associations; its parameters match
        /// DeletesStudentSchoolFoodServiceProgramAssociations exactly.
        /// </summary>
        List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange> KeyChangesStudentSchoolFoodServiceProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>> KeyChangesStudentSchoolFoodServiceProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes the association body alone. The WithHttpInfo variant below returns
        /// ApiResponse&lt;object&gt; where this one returns void.
        /// </summary>
        void PostStudentSchoolFoodServiceProgramAssociation(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        ApiResponse<object> PostStudentSchoolFoodServiceProgramAssociationWithHttpInfo(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        /// <summary>
        /// Replacement by id, with the body passed separately and ifMatch optional.
        /// </summary>
        void PutStudentSchoolFoodServiceProgramAssociation(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentSchoolFoodServiceProgramAssociationWithHttpInfo(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);

        /// <summary>
        /// The async block for associations starts here, in the same order as the sync block above,
        /// with Task replacing void and Task&lt;T&gt; replacing T.
        /// </summary>
        Task DeleteStudentSchoolFoodServiceProgramAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentSchoolFoodServiceProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>> DeletesStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationDelete>>> DeletesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same 13 parameters in the same order as
        /// GetStudentSchoolFoodServiceProgramAssociations; a filter added to one needs adding to
        /// the other three list signatures too.
        /// </summary>
        Task<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentSchoolFoodServiceProgramAssociation>>> GetStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, bool? directCertification = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentSchoolFoodServiceProgramAssociation> GetStudentSchoolFoodServiceProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentSchoolFoodServiceProgramAssociation>> GetStudentSchoolFoodServiceProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async key-change listing, returning
        /// Task&lt;List&lt;TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange&gt;&gt;.
        /// </summary>
        Task<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>> KeyChangesStudentSchoolFoodServiceProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentSchoolFoodServiceProgramAssociationKeyChange>>> KeyChangesStudentSchoolFoodServiceProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostStudentSchoolFoodServiceProgramAssociationAsync(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        Task<ApiResponse<object>> PostStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation);
        /// <summary>
        /// The last member of the file, mirroring PutStudentSchoolFoodServiceProgramAssociation as
        /// a Task-returning call.
        /// </summary>
        Task PutStudentSchoolFoodServiceProgramAssociationAsync(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentSchoolFoodServiceProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation, string ifMatch = null);
    }
}
