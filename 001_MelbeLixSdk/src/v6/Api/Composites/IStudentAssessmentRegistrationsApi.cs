/*
 * Declares the client contract for student assessment registration records. It offers seven
 * operations: delete one by id, list deleted records, list with filters, get one by id, list key
 * changes, create, and update. Each operation appears four times: a blocking call, a blocking call
 * that returns an ApiResponse wrapper, and an awaitable Task version of each. All four versions
 * take identical parameters. Nothing in the signatures shares state or requires the calls to be
 * made in any order, so a caller can pick whichever version fits per call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extending IApiAccessor means an implementation must supply that interface's members as well
    /// as the twenty-eight declared here.
    /// </summary>
    public interface IStudentAssessmentRegistrationsApi : IApiAccessor
    {
        /// <summary>
        /// The void return gives the caller no value back. The WithHttpInfo form below takes the
        /// same arguments when the response itself is needed. If ifMatch is omitted, null is
        /// passed.
        /// </summary>
        void DeleteStudentAssessmentRegistrationById(string id, string ifMatch = null);
        
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; rather than a typed wrapper, because the matching
        /// plain call has no result type to carry.
        /// </summary>
        ApiResponse<Object> DeleteStudentAssessmentRegistrationByIdWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// All six parameters are nullable and default to null, so a call with no arguments passes
        /// null for every one. KeyChangesStudentAssessmentRegistrations takes the same six
        /// parameters.
        /// </summary>
        List<TrackedChangesRalvoBexXAssessmentRosterStudentAssessmentRegistrationDelete> DeletesStudentAssessmentRegistrations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Takes the same arguments as DeletesStudentAssessmentRegistrations. The list of
        /// tracked-change delete records comes back inside an ApiResponse instead of bare.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexXAssessmentRosterStudentAssessmentRegistrationDelete>> DeletesStudentAssessmentRegistrationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Takes eighteen optional parameters: the five shared paging and change-version values,
        /// twelve filters, and snapshotIdentifier last. Named arguments let a caller skip
        /// positions. For example, GetStudentAssessmentRegistrations(limit: 25, schoolId: 100)
        /// leaves the other sixteen as null. The parameter is spelled _namespace because namespace
        /// is a reserved word in C#.
        /// </summary>
        List<RalvoBexXAssessmentRosterStudentAssessmentRegistration> GetStudentAssessmentRegistrations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, int? assigningEducationOrganizationId = null, string _namespace = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? entryDate = null, int? schoolId = null, int? testingEducationOrganizationId = null, int? reportingEducationOrganizationId = null, string platformTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Takes the same eighteen parameters in the same order as
        /// GetStudentAssessmentRegistrations. Only the return type changes, to an ApiResponse
        /// holding the list.
        /// </summary>
        ApiResponse<List<RalvoBexXAssessmentRosterStudentAssessmentRegistration>> GetStudentAssessmentRegistrationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, int? assigningEducationOrganizationId = null, string _namespace = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? entryDate = null, int? schoolId = null, int? testingEducationOrganizationId = null, int? reportingEducationOrganizationId = null, string platformTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Only id is required. ifNoneMatch and snapshotIdentifier default to null, and the result
        /// is a single registration rather than a list.
        /// </summary>
        RalvoBexXAssessmentRosterStudentAssessmentRegistration GetStudentAssessmentRegistrationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Pairs with GetStudentAssessmentRegistrationsById, returning the same single registration
        /// type wrapped in ApiResponse.
        /// </summary>
        ApiResponse<RalvoBexXAssessmentRosterStudentAssessmentRegistration> GetStudentAssessmentRegistrationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Uses the same six optional parameters as the deletes listing, but its element type is
        /// the KeyChange tracked-change model rather than the Delete one.
        /// </summary>
        List<TrackedChangesRalvoBexXAssessmentRosterStudentAssessmentRegistrationKeyChange> KeyChangesStudentAssessmentRegistrations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Returns the key-change list wrapped in ApiResponse, with arguments matching
        /// KeyChangesStudentAssessmentRegistrations.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexXAssessmentRosterStudentAssessmentRegistrationKeyChange>> KeyChangesStudentAssessmentRegistrationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// This is the only write operation without an id or ifMatch argument; the registration
        /// body is its sole parameter.
        /// </summary>
        void PostStudentAssessmentRegistration(RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration);
        
        /// <summary>
        /// The body-only create, returning ApiResponse&lt;Object&gt; in place of void.
        /// </summary>
        ApiResponse<Object> PostStudentAssessmentRegistrationWithHttpInfo(RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration);
        
        /// <summary>
        /// Both id and the body are required, with id passed separately from the body object.
        /// ifMatch stays optional.
        /// </summary>
        void PutStudentAssessmentRegistration(string id, RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration, string ifMatch = null);
        
        /// <summary>
        /// Takes the same three arguments as PutStudentAssessmentRegistration and wraps the untyped
        /// result in ApiResponse&lt;Object&gt;.
        /// </summary>
        ApiResponse<Object> PutStudentAssessmentRegistrationWithHttpInfo(string id, RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration, string ifMatch = null);

        /// <summary>
        /// The asynchronous versions begin here. Each matches a blocking member above with the same
        /// parameters, returning Task where that member returns void and Task&lt;T&gt; where it
        /// returns T.
        /// </summary>
        Task DeleteStudentAssessmentRegistrationByIdAsync(string id, string ifMatch = null);
        
        Task<ApiResponse<Object>> DeleteStudentAssessmentRegistrationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        Task<List<TrackedChangesRalvoBexXAssessmentRosterStudentAssessmentRegistrationDelete>> DeletesStudentAssessmentRegistrationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        Task<ApiResponse<List<TrackedChangesRalvoBexXAssessmentRosterStudentAssessmentRegistrationDelete>>> DeletesStudentAssessmentRegistrationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// The awaitable list query takes the same eighteen optional filters in the same order as
        /// the blocking version, so named arguments port unchanged between the two.
        /// </summary>
        Task<List<RalvoBexXAssessmentRosterStudentAssessmentRegistration>> GetStudentAssessmentRegistrationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, int? assigningEducationOrganizationId = null, string _namespace = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? entryDate = null, int? schoolId = null, int? testingEducationOrganizationId = null, int? reportingEducationOrganizationId = null, string platformTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        
        Task<ApiResponse<List<RalvoBexXAssessmentRosterStudentAssessmentRegistration>>> GetStudentAssessmentRegistrationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, int? assigningEducationOrganizationId = null, string _namespace = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? entryDate = null, int? schoolId = null, int? testingEducationOrganizationId = null, int? reportingEducationOrganizationId = null, string platformTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        
        Task<RalvoBexXAssessmentRosterStudentAssessmentRegistration> GetStudentAssessmentRegistrationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        Task<ApiResponse<RalvoBexXAssessmentRosterStudentAssessmentRegistration>> GetStudentAssessmentRegistrationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        Task<List<TrackedChangesRalvoBexXAssessmentRosterStudentAssessmentRegistrationKeyChange>> KeyChangesStudentAssessmentRegistrationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        Task<ApiResponse<List<TrackedChangesRalvoBexXAssessmentRosterStudentAssessmentRegistrationKeyChange>>> KeyChangesStudentAssessmentRegistrationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Awaiting the returned Task is the only completion signal, since the create yields no
        /// value.
        /// </summary>
        Task PostStudentAssessmentRegistrationAsync(RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration);
        
        Task<ApiResponse<Object>> PostStudentAssessmentRegistrationAsyncWithHttpInfo(RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration);
        
        /// <summary>
        /// The awaitable update takes the same id, body and optional ifMatch as the blocking
        /// update.
        /// </summary>
        Task PutStudentAssessmentRegistrationAsync(string id, RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration, string ifMatch = null);
        
        /// <summary>
        /// The last member completes the four versions of the update operation, returning an
        /// awaitable ApiResponse&lt;Object&gt;.
        /// </summary>
        Task<ApiResponse<Object>> PutStudentAssessmentRegistrationAsyncWithHttpInfo(string id, RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration, string ifMatch = null);
    }
}
