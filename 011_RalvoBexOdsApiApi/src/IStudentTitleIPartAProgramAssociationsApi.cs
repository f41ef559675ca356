/*
 * Defines the client contract for listing, reading, creating, replacing and deleting student Title
 * I Part A program association records, and for listing deleted ones. Each of the six operations
 * appears four times: a synchronous call that returns the payload alone, a WithHttpInfo twin that
 * returns it wrapped in ApiResponse, and Task-returning asynchronous versions of both. The four
 * versions of one operation share one parameter list, so a change to one must be repeated in the
 * other three and in every implementing class.
 */
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using System;
using System.Collections.Generic;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class must supply those members as well as the
    /// twenty-four declared here.
    /// </summary>
    public interface IStudentTitleIPartAProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs to inspect the outcome must call the
        /// WithHttpInfo form, whose ApiResponse&lt;Object&gt; is the only result this operation
        /// exposes.
        /// </summary>
        void DeleteStudentTitleIPartAProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentTitleIPartAProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deleted-record listing accepts only paging, a change-version range and a snapshot
        /// identifier, with no field filters, and yields DeletedResource items rather than
        /// association models.
        /// </summary>
        List<DeletedResource> DeletesStudentTitleIPartAProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// All thirteen parameters are nullable with null defaults, so callers can name just what
        /// they need: GetStudentTitleIPartAProgramAssociations(limit: 25, offset: 50) leaves the
        /// other eleven null. The five string parameters from programName to snapshotIdentifier sit
        /// back to back, so a positional call with two of them swapped still compiles, and
        /// reordering them here would silently remap existing positional callers.
        /// </summary>
        List<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// educationOrganizationId and programEducationOrganizationId are adjacent int? values,
        /// another pair that a positional swap would not catch.
        /// </summary>
        ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where the delete and put operations take ifMatch; snapshotIdentifier
        /// comes last, so supplying it positionally means passing ifNoneMatch, or null, first.
        /// </summary>
        RalvoBexStudentTitleIPartAProgramAssociation GetStudentTitleIPartAProgramAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the body, while Put below takes the id and the body as separate
        /// arguments; nothing in these signatures requires the two to agree.
        /// </summary>
        void PostStudentTitleIPartAProgramAssociation(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        ApiResponse<Object> PostStudentTitleIPartAProgramAssociationWithHttpInfo(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        void PutStudentTitleIPartAProgramAssociation(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentTitleIPartAProgramAssociationWithHttpInfo(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The asynchronous forms begin here, each matching a synchronous method above in
        /// parameters and defaults, with Task for void results and Task&lt;T&gt; otherwise.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentTitleIPartAProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentTitleIPartAProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentTitleIPartAProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentTitleIPartAProgramAssociation>>> GetStudentTitleIPartAProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string titleIPartAParticipantDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentTitleIPartAProgramAssociation> GetStudentTitleIPartAProgramAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentTitleIPartAProgramAssociation>> GetStudentTitleIPartAProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentTitleIPartAProgramAssociationAsync(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentTitleIPartAProgramAssociationAsyncWithHttpInfo(RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation);
        System.Threading.Tasks.Task PutStudentTitleIPartAProgramAssociationAsync(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentTitleIPartAProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentTitleIPartAProgramAssociation studentTitleIPartAProgramAssociation, string ifMatch = null);
    }
}
