/*
 * Declares the client contract for student education organization responsibility association
 * records, covering seven operations: deleted-record and key-change listings, a filtered list,
 * lookup, deletion and replacement by id, and creation. Each operation appears in four forms with
 * identical parameters: a plain call returning the model, a WithHttpInfo call returning it wrapped
 * in ApiResponse, and Async versions of both returning a Task. Reads return Readable models while
 * Post and Put accept the Writable model, so callers convert between the two shapes. No call order
 * is imposed by the contract itself, and it holds no shared state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Mn2324profile;

namespace RalvoBex.MN.Sdk.Apis.Mn2324profile
{
    /// <summary>
    /// Implementers must supply all twenty-eight members, fourteen synchronous and fourteen
    /// Task-returning, besides whatever IApiAccessor requires.
    /// </summary>
    public interface IStudentEducationOrganizationResponsibilityAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Every argument is nullable and defaults to null, so a call with no arguments passes
        /// offset, limit, both change-version bounds, totalCount and snapshotIdentifier all as
        /// null.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationReadableDelete> DeletesStudentEducationOrganizationResponsibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the same list as the plain call inside ApiResponse, for callers that need more
        /// than the deserialized body.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationReadableDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns nothing, so a caller learns of the outcome only through the WithHttpInfo
        /// variant; ifMatch is optional and null when omitted.
        /// </summary>
        void DeletestudentEducationOrganizationResponsibilityAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// The payload type is Object because the plain call has no result to unwrap.
        /// </summary>
        ApiResponse<Object> DeletestudentEducationOrganizationResponsibilityAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts the five shared listing arguments plus one optional argument per association
        /// field, including endDate and id, with snapshotIdentifier last; any argument left null is
        /// simply not supplied.
        /// </summary>
        List<RalvoBexStudentEducationOrganizationResponsibilityAssociationReadable> GetStudentEducationOrganizationResponsibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociationReadable>> GetStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Yields a single Readable record rather than a list; ifNoneMatch and snapshotIdentifier
        /// are independent optional strings.
        /// </summary>
        RalvoBexStudentEducationOrganizationResponsibilityAssociationReadable GetStudentEducationOrganizationResponsibilityAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociationReadable> GetStudentEducationOrganizationResponsibilityAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same six-argument shape as the deletes listing, but its elements are the KeyChange
        /// tracked-change type rather than the Delete type.
        /// </summary>
        List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationReadableKeyChange> KeyChangesStudentEducationOrganizationResponsibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationReadableKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the Writable model with no id argument, unlike Put, and returns nothing.
        /// </summary>
        void PoststudentEducationOrganizationResponsibilityAssociation(RalvoBexStudentEducationOrganizationResponsibilityAssociationWritable studentEducationOrganizationResponsibilityAssociation);
        ApiResponse<Object> PoststudentEducationOrganizationResponsibilityAssociationWithHttpInfo(RalvoBexStudentEducationOrganizationResponsibilityAssociationWritable studentEducationOrganizationResponsibilityAssociation);
        /// <summary>
        /// The id travels as its own argument separate from the Writable body, and ifMatch stays
        /// optional as in delete-by-id.
        /// </summary>
        void PutstudentEducationOrganizationResponsibilityAssociation(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociationWritable studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
        ApiResponse<Object> PutstudentEducationOrganizationResponsibilityAssociationWithHttpInfo(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociationWritable studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
        /// <summary>
        /// Async counterparts from here on mirror the synchronous members above one for one, with
        /// the same parameter names, order and null defaults.
        /// </summary>
        Task<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationReadableDelete>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationReadableDelete>>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// A plain Task with no result, matching the void synchronous delete.
        /// </summary>
        Task DeletestudentEducationOrganizationResponsibilityAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeletestudentEducationOrganizationResponsibilityAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Keeps the full filter list of the synchronous version, so a change to filters must be
        /// made in both places.
        /// </summary>
        Task<List<RalvoBexStudentEducationOrganizationResponsibilityAssociationReadable>> GetStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociationReadable>>> GetStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentEducationOrganizationResponsibilityAssociationReadable> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociationReadable>> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async form of the key-change listing with the same change-version and paging arguments.
        /// </summary>
        Task<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationReadableKeyChange>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentEducationOrganizationResponsibilityAssociationReadableKeyChange>>> KeyChangesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting the returned Task is the only signal the create has finished.
        /// </summary>
        Task PoststudentEducationOrganizationResponsibilityAssociationAsync(RalvoBexStudentEducationOrganizationResponsibilityAssociationWritable studentEducationOrganizationResponsibilityAssociation);
        Task<ApiResponse<Object>> PoststudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(RalvoBexStudentEducationOrganizationResponsibilityAssociationWritable studentEducationOrganizationResponsibilityAssociation);
        /// <summary>
        /// Same argument order as the synchronous Put: id, then body, then optional ifMatch.
        /// </summary>
        Task PutstudentEducationOrganizationResponsibilityAssociationAsync(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociationWritable studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
        /// <summary>
        /// Last of the four Put forms; the Object payload matches the synchronous WithHttpInfo
        /// version.
        /// </summary>
        Task<ApiResponse<Object>> PutstudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociationWritable studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
    }
}
