/*
 * Declares the client contract for survey-response education-organization target associations as
 * seven operations: delete by id, list deletions, list associations with filters, get one by id,
 * list key changes, create and replace. Every operation has four forms: synchronous, synchronous
 * WithHttpInfo, asynchronous Task-returning, and asynchronous WithHttpInfo. The WithHttpInfo forms
 * return the same result as their plain forms, wrapped in ApiResponse. Within an operation the
 * four forms share one parameter list in one order. The shape follows ISurveyQuestionsApi, apart
 * from the filter list of the query operation and the model types.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Like the survey-question interface, it extends IApiAccessor, so an implementer must provide
    /// those members as well as the operations declared here.
    /// </summary>
    public interface ISurveyResponseEducationOrganizationTargetAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        /// <summary>
        /// Only id is required. ifMatch is optional and defaults to null.
        /// </summary>
        void DeleteSurveyResponseEducationOrganizationTargetAssociationById (string id, string ifMatch = null);

        
        /// <summary>
        /// Returns ApiResponse of Object because the delete declares no typed body. The wrapper is
        /// the only thing this form adds over the void form.
        /// </summary>
        ApiResponse<Object> DeleteSurveyResponseEducationOrganizationTargetAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        
        /// <summary>
        /// All six parameters are nullable with null defaults, so a call with no arguments
        /// compiles. Paging uses int offset and limit, while the change-version bounds are long.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationDelete> DeletesSurveyResponseEducationOrganizationTargetAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// Same parameters as DeletesSurveyResponseEducationOrganizationTargetAssociations, with
        /// the list wrapped in ApiResponse.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationDelete>> DeletesSurveyResponseEducationOrganizationTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// educationOrganizationId is an int? filter, unlike the string filters beside it, so
        /// callers pass a number or leave it null rather than a text value. namespace is a C#
        /// keyword, so that filter is spelled _namespace, and named arguments must use the
        /// underscore. There are eleven optional parameters in all, so named arguments are clearer
        /// than positional ones, for example limit: 100, educationOrganizationId: 255901.
        /// </summary>
        List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation> GetSurveyResponseEducationOrganizationTargetAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// Same eleven parameters in the same order as the plain list query. Only the return type
        /// differs.
        /// </summary>
        ApiResponse<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>> GetSurveyResponseEducationOrganizationTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// id has no default and must be given. ifNoneMatch and snapshotIdentifier default to null,
        /// and a single association is returned rather than a list.
        /// </summary>
        RalvoBexSurveyResponseEducationOrganizationTargetAssociation GetSurveyResponseEducationOrganizationTargetAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// Wraps the single association in ApiResponse. The parameters are identical to the plain
        /// get-by-id form.
        /// </summary>
        ApiResponse<RalvoBexSurveyResponseEducationOrganizationTargetAssociation> GetSurveyResponseEducationOrganizationTargetAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Same six paging and version parameters as the deletes query. The element type is the
        /// key-change record for this resource.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationKeyChange> KeyChangesSurveyResponseEducationOrganizationTargetAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        ApiResponse<List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationKeyChange>> KeyChangesSurveyResponseEducationOrganizationTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Create takes only the association model. There is no id or ifMatch, in contrast to the
        /// replace operation.
        /// </summary>
        void PostSurveyResponseEducationOrganizationTargetAssociation (RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);

        
        ApiResponse<Object> PostSurveyResponseEducationOrganizationTargetAssociationWithHttpInfo (RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);
        
        /// <summary>
        /// Replace takes both the id and the full model. ifMatch is the one optional argument and
        /// comes last.
        /// </summary>
        void PutSurveyResponseEducationOrganizationTargetAssociation (string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);

        
        ApiResponse<Object> PutSurveyResponseEducationOrganizationTargetAssociationWithHttpInfo (string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        
        /// <summary>
        /// The asynchronous region repeats the seven operations in the same order as the
        /// synchronous region. Void operations return a plain Task, and value-returning ones return
        /// a Task of the same result type.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyResponseEducationOrganizationTargetAssociationByIdAsync (string id, string ifMatch = null);

        
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyResponseEducationOrganizationTargetAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationDelete>> DeletesSurveyResponseEducationOrganizationTargetAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationDelete>>> DeletesSurveyResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// This call takes the same eleven parameters as the synchronous list query, so the same
        /// named-argument calls work after switching to the Async name.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>> GetSurveyResponseEducationOrganizationTargetAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>>> GetSurveyResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<RalvoBexSurveyResponseEducationOrganizationTargetAssociation> GetSurveyResponseEducationOrganizationTargetAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>> GetSurveyResponseEducationOrganizationTargetAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationKeyChange>> KeyChangesSurveyResponseEducationOrganizationTargetAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationKeyChange>>> KeyChangesSurveyResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Awaiting the returned Task gives no value. The AsyncWithHttpInfo form below is the one
        /// that yields an ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PostSurveyResponseEducationOrganizationTargetAssociationAsync (RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);

        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo (RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);
        
        /// <summary>
        /// Parameter order is id, model, then optional ifMatch, matching the synchronous replace.
        /// </summary>
        System.Threading.Tasks.Task PutSurveyResponseEducationOrganizationTargetAssociationAsync (string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);

        
        /// <summary>
        /// Returns Task of ApiResponse of Object, the asynchronous counterpart of
        /// PutSurveyResponseEducationOrganizationTargetAssociationWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo (string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
