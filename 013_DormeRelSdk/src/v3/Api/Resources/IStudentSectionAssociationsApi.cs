/*
 * Declares the client contract for student section association records. It offers delete by id, a
 * list of removed records, a filtered list, get by id, create, and replace by id. Each operation
 * exists as a plain call and as a WithHttpInfo call returning ApiResponse, each in synchronous and
 * async Task form, twenty-four members in all. No state or call order is involved, and optional
 * arguments default to null.
 */
using System;
using RestSharp;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources {
    /// <summary>
    /// Extends IApiAccessor, so an implementation must also satisfy that interface, and any member
    /// added here must be added to every implementer.
    /// </summary>
    public interface IStudentSectionAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only id is required. The void return gives the caller nothing back; the WithHttpInfo
        /// form returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteStudentSectionAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentSectionAssociationByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Takes paging, change-version bounds and snapshotIdentifier, with no field filters or
        /// totalCount, and returns DeletedResource items.
        /// </summary>
        List<DeletedResource> DeletesStudentSectionAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentSectionAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// beginDate and endDate are both DateTime?, and schoolId and schoolYear are both int?, so
        /// a positional call that skips or reorders one binds it to its neighbour without a compile
        /// error; pass filters by name. homeroomIndicator and teacherStudentDataLinkExclusion are
        /// nullable bools, so null is distinct from false. Unlike the food service association
        /// query, this one has an id filter.
        /// </summary>
        List<RalvoBexStudentSectionAssociation> GetStudentSectionAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameters as the plain form. Callers through this interface get its null
        /// defaults regardless of what an implementation declares.
        /// </summary>
        ApiResponse<List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes ifNoneMatch rather than ifMatch, and an optional snapshotIdentifier like the list
        /// queries.
        /// </summary>
        RalvoBexStudentSectionAssociation GetStudentSectionAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentSectionAssociation> GetStudentSectionAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes only the model; put below additionally requires the id.
        /// </summary>
        void PostStudentSectionAssociation (RalvoBexStudentSectionAssociation studentSectionAssociation);
        ApiResponse<Object> PostStudentSectionAssociationWithHttpInfo (RalvoBexStudentSectionAssociation studentSectionAssociation);
        /// <summary>
        /// id and model are required; ifMatch defaults to null.
        /// </summary>
        void PutStudentSectionAssociation (string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentSectionAssociationWithHttpInfo (string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Returns a non-generic Task, so awaiting it yields completion only.
        /// </summary>
        Task DeleteStudentSectionAssociationByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentSectionAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesStudentSectionAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentSectionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Mirrors the synchronous list query argument for argument, so the same advice on named
        /// filters applies.
        /// </summary>
        Task<List<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentSectionAssociation>>> GetStudentSectionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string studentUniqueId = null, string attemptStatusDescriptor = null, string repeatIdentifierDescriptor = null, DateTime? endDate = null, bool? homeroomIndicator = null, string id = null, bool? teacherStudentDataLinkExclusion = null, string snapshotIdentifier = null);

        Task<RalvoBexStudentSectionAssociation> GetStudentSectionAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentSectionAssociation>> GetStudentSectionAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Yields no value; use the WithHttpInfo form below to receive the ApiResponse.
        /// </summary>
        Task PostStudentSectionAssociationAsync (RalvoBexStudentSectionAssociation studentSectionAssociation);
        Task<ApiResponse<Object>> PostStudentSectionAssociationAsyncWithHttpInfo (RalvoBexStudentSectionAssociation studentSectionAssociation);
        /// <summary>
        /// Keeps the synchronous put order: id, model, then the optional ifMatch.
        /// </summary>
        Task PutStudentSectionAssociationAsync (string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentSectionAssociationAsyncWithHttpInfo (string id, RalvoBexStudentSectionAssociation studentSectionAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
