/*
 * Declares the client contract for survey response to staff target associations. It uses the same
 * operation set and the same four synchronous, asynchronous, plain and WithHttpInfo shapes as the
 * two contracts above. The model type is RalvoBexSurveyResponseStaffTargetAssociation, and the
 * staff filter is a string key. Paging, change-version bounds and snapshotIdentifier are declared
 * with the same types and defaults as in the other contracts.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Also extends IApiAccessor and declares 24 members, each of which every implementation must
    /// provide.
    /// </summary>
    public interface ISurveyResponseStaffTargetAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Requires an id; ifMatch may be omitted and is then null.
        /// </summary>
        void DeleteSurveyResponseStaffTargetAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyResponseStaffTargetAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Lists DeletedResource entries using int? offset and limit, long? minimum and maximum
        /// change versions, and an optional snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesSurveyResponseStaffTargetAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesSurveyResponseStaffTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Differs from the education organization query only in its first filter. staffUniqueId is
        /// a string, whereas educationOrganizationId there is int?, so a call such as
        /// GetSurveyResponseStaffTargetAssociations(staffUniqueId: "207219") passes text. The other
        /// ten parameters have the same names, types and null defaults.
        /// </summary>
        List<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a required id, an optional ifNoneMatch and an optional snapshotIdentifier.
        /// </summary>
        RalvoBexSurveyResponseStaffTargetAssociation GetSurveyResponseStaffTargetAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation accepts only the association body.
        /// </summary>
        void PostSurveyResponseStaffTargetAssociation (RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        ApiResponse<Object> PostSurveyResponseStaffTargetAssociationWithHttpInfo (RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        /// <summary>
        /// Replacement takes the id, the full body and an optional ifMatch, mirroring the other two
        /// contracts.
        /// </summary>
        void PutSurveyResponseStaffTargetAssociation (string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
        ApiResponse<Object> PutSurveyResponseStaffTargetAssociationWithHttpInfo (string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
        /// <summary>
        /// From here on, each synchronous member has a Task-returning twin with matching parameters
        /// and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyResponseStaffTargetAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyResponseStaffTargetAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveyResponseStaffTargetAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveyResponseStaffTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the same eleven filters as the synchronous query, including the string
        /// staffUniqueId and the keyword-escaped _namespace.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyResponseStaffTargetAssociation>>> GetSurveyResponseStaffTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyResponseStaffTargetAssociationAsync (RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyResponseStaffTargetAssociationAsyncWithHttpInfo (RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        System.Threading.Tasks.Task PutSurveyResponseStaffTargetAssociationAsync (string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyResponseStaffTargetAssociationAsyncWithHttpInfo (string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
    }
}
