/*
 * Declares, in two partial parts of one interface, the client contract for student education
 * organization responsibility association records: delete by id, list deleted entries, list
 * records, fetch by id, create, and replace by id. The first part extends IApiAccessor and holds
 * the blocking methods; the second part gives each of them a Task-returning counterpart with the
 * same parameters. Every operation comes both plain and as a WithHttpInfo variant that returns
 * ApiResponse around the same result. Both parts import System because the list query filters on
 * DateTime? values.
 */
namespace DormeRel.Sdk.v3.Api.Resources
{
	using System;
	using System.Collections.Generic;
	using DormeRel.Sdk.Client;
    using DormeRel.Sdk.v3.Models.Resources;
        
    public partial interface IStudentEducationOrganizationResponsibilityAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// id is required and ifMatch is optional, null by default. The void return hides the
        /// outcome; use the WithHttpInfo twin to get an ApiResponse&lt;object&gt; back.
        /// </summary>
        void DeleteStudentEducationOrganizationResponsibilityAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentEducationOrganizationResponsibilityAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries and accepts only paging, long? change-version bounds and
        /// snapshotIdentifier, all optional. The record filters of the Get list below are not
        /// available here.
        /// </summary>
        List<DeletedResource> DeletesStudentEducationOrganizationResponsibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds record filters to the shared paging, change-version and totalCount arguments:
        /// responsibilityDescriptor, beginDate, educationOrganizationId, studentUniqueId, endDate
        /// and id, then snapshotIdentifier. beginDate and endDate are DateTime?, which is the only
        /// reason this file imports System. Both dates have the same type, so passing them by
        /// position in the wrong order compiles without any error.
        /// </summary>
        List<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Parameter list identical to the plain list above; only the return type differs, wrapping
        /// the list in ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one record by the required id, with optional ifNoneMatch and snapshotIdentifier
        /// strings, both null by default.
        /// </summary>
        RalvoBexStudentEducationOrganizationResponsibilityAssociation GetStudentEducationOrganizationResponsibilityAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the record alone, with no id and no ifMatch, unlike the Put pair that
        /// follows.
        /// </summary>
        void PostStudentEducationOrganizationResponsibilityAssociation(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        ApiResponse<object> PostStudentEducationOrganizationResponsibilityAssociationWithHttpInfo(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        /// <summary>
        /// Replace takes the id separately from the body, plus an optional ifMatch. id and ifMatch
        /// are both strings, so argument order matters.
        /// </summary>
        void PutStudentEducationOrganizationResponsibilityAssociation(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
        ApiResponse<object> PutStudentEducationOrganizationResponsibilityAssociationWithHttpInfo(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
    }
}
namespace DormeRel.Sdk.v3.Api.Resources
{
	using System;
	using System.Collections.Generic;
	using DormeRel.Sdk.Client;
    using DormeRel.Sdk.v3.Models.Resources;

    public partial interface IStudentEducationOrganizationResponsibilityAssociationsApi
    {
        /// <summary>
        /// Task-returning half: one counterpart per blocking method, named with Async before
        /// WithHttpInfo, so any signature change above must be repeated here.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentEducationOrganizationResponsibilityAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteStudentEducationOrganizationResponsibilityAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the same DateTime? beginDate and endDate filters as the blocking list, in the
        /// same positions, which is why this part of the interface also imports System.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>>> GetStudentEducationOrganizationResponsibilityAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string responsibilityDescriptor = null, DateTime? beginDate = null, int? educationOrganizationId = null, string studentUniqueId = null, DateTime? endDate = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentEducationOrganizationResponsibilityAssociation> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentEducationOrganizationResponsibilityAssociation>> GetStudentEducationOrganizationResponsibilityAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentEducationOrganizationResponsibilityAssociationAsync(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation);
        System.Threading.Tasks.Task PutStudentEducationOrganizationResponsibilityAssociationAsync(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
        /// <summary>
        /// Last async member; it mirrors the blocking Put, returning
        /// Task&lt;ApiResponse&lt;object&gt;&gt; for the id, record and optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutStudentEducationOrganizationResponsibilityAssociationAsyncWithHttpInfo(string id, RalvoBexStudentEducationOrganizationResponsibilityAssociation studentEducationOrganizationResponsibilityAssociation, string ifMatch = null);
    }
}
