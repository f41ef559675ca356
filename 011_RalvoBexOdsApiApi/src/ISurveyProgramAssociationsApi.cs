/*
 * Declares the operations a client object must offer for survey program association resources.
 * These are delete by id, listing deleted entries, a filtered and paged query, fetch by id, create
 * and update. Each operation has a synchronous form, a synchronous WithHttpInfo form typed as
 * ApiResponse, and Task-returning versions of both. The query accepts the widest set of filters,
 * and every filter is optional with a null default.
 */
using System;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    public interface ISurveyProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required here; ifMatch may be omitted and then arrives as null.
        /// </summary>
        void DeleteSurveyProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyProgramAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Because every argument defaults to null, calling this with no arguments at all is valid
        /// C#. In that case the implementation receives null for offset, limit, both change
        /// versions and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesSurveyProgramAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        ApiResponse<List<DeletedResource>> DeletesSurveyProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        /// <summary>
        /// The underscore in _namespace is needed because namespace is a reserved word in C# and
        /// cannot be used as a plain parameter name. Callers can use named arguments to set just
        /// the filters they need. For example, GetSurveyProgramAssociations(limit: 25, programName:
        /// "Math") leaves the other nine optional arguments null. The string id filter here is
        /// optional, unlike the required id of GetSurveyProgramAssociationsById.
        /// </summary>
        List<RalvoBexSurveyProgramAssociation> GetSurveyProgramAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier=null);
        ApiResponse<List<RalvoBexSurveyProgramAssociation>> GetSurveyProgramAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier=null);
        /// <summary>
        /// The id is required and ifNoneMatch is optional; the snapshotIdentifier argument matches
        /// the one accepted by the listing and query members.
        /// </summary>
        RalvoBexSurveyProgramAssociation GetSurveyProgramAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        ApiResponse<RalvoBexSurveyProgramAssociation> GetSurveyProgramAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        /// <summary>
        /// Create takes the model alone; the plain form returns nothing, and the WithHttpInfo form
        /// returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostSurveyProgramAssociation (RalvoBexSurveyProgramAssociation surveyProgramAssociation);
        ApiResponse<Object> PostSurveyProgramAssociationWithHttpInfo (RalvoBexSurveyProgramAssociation surveyProgramAssociation);
        /// <summary>
        /// Update needs both the id and the full model, with ifMatch as the only optional argument.
        /// </summary>
        void PutSurveyProgramAssociation (string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutSurveyProgramAssociationWithHttpInfo (string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The Task-returning members repeat the synchronous signatures exactly, so swapping a
        /// synchronous call for its async form only requires awaiting the result.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyProgramAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyProgramAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveyProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveyProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<List<RalvoBexSurveyProgramAssociation>> GetSurveyProgramAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyProgramAssociation>>> GetSurveyProgramAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<RalvoBexSurveyProgramAssociation> GetSurveyProgramAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyProgramAssociation>> GetSurveyProgramAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task PostSurveyProgramAssociationAsync (RalvoBexSurveyProgramAssociation surveyProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyProgramAssociationAsyncWithHttpInfo (RalvoBexSurveyProgramAssociation surveyProgramAssociation);
        System.Threading.Tasks.Task PutSurveyProgramAssociationAsync (string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyProgramAssociationAsyncWithHttpInfo (string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null);
    }
}
