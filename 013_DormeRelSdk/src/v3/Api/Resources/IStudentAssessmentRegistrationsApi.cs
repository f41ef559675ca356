/*
 * Declares the client contract for student assessment registrations, again as six operations with
 * four forms each: synchronous or Task-returning, and plain or WithHttpInfo. The list query takes
 * sixteen optional arguments: the common paging, change-version and totalCount arguments, ten
 * filters, and snapshotIdentifier last. The deleted-records query keeps only the common arguments.
 * An implementation must supply all 24 members alongside those IApiAccessor requires.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using System.Threading.Tasks;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Contract for student assessment registrations. Records are typed as
    /// RalvoBexXAssessmentRosterStudentAssessmentRegistration, while the operation names use the
    /// shorter StudentAssessmentRegistration. Deleted registrations are returned as the shared
    /// DeletedResource type.
    /// </summary>
    public interface IStudentAssessmentRegistrationsApi : IApiAccessor
    {
        /// <summary>
        /// Delete takes a required string id and an optional ifMatch, matching the other resource
        /// contracts except for the resource name.
        /// </summary>
        void DeleteStudentAssessmentRegistrationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentAssessmentRegistrationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Only paging, change-version and snapshot arguments apply; none of the ten registration
        /// filters can narrow this list.
        /// </summary>
        List<DeletedResource> DeletesStudentAssessmentRegistrations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentAssessmentRegistrationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The leading underscore in _namespace is needed because namespace is a C# keyword and
        /// cannot be a plain parameter name, so callers using named arguments must write
        /// _namespace.
        /// </summary>
        List<RalvoBexXAssessmentRosterStudentAssessmentRegistration> GetStudentAssessmentRegistrations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, int? assigningEducationOrganizationId = null, string _namespace = null, int? educationOrganizationId = null, string studentUniqueId = null, int? testingEducationOrganizationId = null, int? reportingEducationOrganizationId = null, string platformTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Four int? organization filters sit among the string filters:
        /// assigningEducationOrganizationId, educationOrganizationId,
        /// testingEducationOrganizationId and reportingEducationOrganizationId. Because they share
        /// a type, swapping two in a positional call compiles without error, so named arguments are
        /// the safer way to call this.
        /// </summary>
        ApiResponse<List<RalvoBexXAssessmentRosterStudentAssessmentRegistration>> GetStudentAssessmentRegistrationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, int? assigningEducationOrganizationId = null, string _namespace = null, int? educationOrganizationId = null, string studentUniqueId = null, int? testingEducationOrganizationId = null, int? reportingEducationOrganizationId = null, string platformTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a required string, whereas the list query's id is an optional filter that
        /// defaults to null.
        /// </summary>
        RalvoBexXAssessmentRosterStudentAssessmentRegistration GetStudentAssessmentRegistrationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexXAssessmentRosterStudentAssessmentRegistration> GetStudentAssessmentRegistrationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation returns void, and the WithHttpInfo form types its payload as Object, so neither
        /// signature returns a registration record to the caller.
        /// </summary>
        void PostStudentAssessmentRegistration (RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration);
        ApiResponse<Object> PostStudentAssessmentRegistrationWithHttpInfo(RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration);
        /// <summary>
        /// Replacement passes the id separately from the registration body; ifMatch is optional and
        /// last.
        /// </summary>
        void PutStudentAssessmentRegistration (string id, RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration, string ifMatch = null);
        ApiResponse<Object> PutStudentAssessmentRegistrationWithHttpInfo(string id, RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration, string ifMatch = null);
        /// <summary>
        /// The Task-returning members begin here and repeat each synchronous parameter list and
        /// default exactly.
        /// </summary>
        Task DeleteStudentAssessmentRegistrationByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentAssessmentRegistrationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesStudentAssessmentRegistrationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentAssessmentRegistrationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Any change to the sixteen list parameters has to be copied into this signature and the
        /// other three list signatures. Otherwise the sync and async forms will accept different
        /// filters.
        /// </summary>
        Task<List<RalvoBexXAssessmentRosterStudentAssessmentRegistration>> GetStudentAssessmentRegistrationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, int? assigningEducationOrganizationId = null, string _namespace = null, int? educationOrganizationId = null, string studentUniqueId = null, int? testingEducationOrganizationId = null, int? reportingEducationOrganizationId = null, string platformTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexXAssessmentRosterStudentAssessmentRegistration>>> GetStudentAssessmentRegistrationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string administrationIdentifier = null, string assessmentIdentifier = null, int? assigningEducationOrganizationId = null, string _namespace = null, int? educationOrganizationId = null, string studentUniqueId = null, int? testingEducationOrganizationId = null, int? reportingEducationOrganizationId = null, string platformTypeDescriptor = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexXAssessmentRosterStudentAssessmentRegistration> GetStudentAssessmentRegistrationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexXAssessmentRosterStudentAssessmentRegistration>> GetStudentAssessmentRegistrationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostStudentAssessmentRegistrationAsync (RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration);
        Task<ApiResponse<Object>> PostStudentAssessmentRegistrationAsyncWithHttpInfo(RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration);
        Task PutStudentAssessmentRegistrationAsync (string id, RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentAssessmentRegistrationAsyncWithHttpInfo(string id, RalvoBexXAssessmentRosterStudentAssessmentRegistration studentAssessmentRegistration, string ifMatch = null);
    }
}
