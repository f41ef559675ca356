/*
 * Declares the client contract for survey response to education organization target associations:
 * delete by id, list deleted entries, filtered query, fetch by id, create and replace. It follows
 * the survey question contract member for member, in the same four shapes of synchronous or
 * Task-returning and plain or WithHttpInfo. Only the model type changes, to
 * RalvoBexSurveyResponseEducationOrganizationTargetAssociation, along with the set of query
 * filters. Every optional parameter defaults to null, so a call supplies only the values it names.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer must cover that interface's members in addition to
    /// the 24 listed here.
    /// </summary>
    public interface ISurveyResponseEducationOrganizationTargetAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required, and ifMatch is optional with a null default. The void return means a
        /// caller who needs the ApiResponse&lt;Object&gt; must use the next member.
        /// </summary>
        void DeleteSurveyResponseEducationOrganizationTargetAssociationById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyResponseEducationOrganizationTargetAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Its signature matches the survey question deletes call exactly: two int? paging values,
        /// two long? change-version bounds and a snapshotIdentifier. Only the name and the resource
        /// it belongs to differ.
        /// </summary>
        List<DeletedResource> DeletesSurveyResponseEducationOrganizationTargetAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesSurveyResponseEducationOrganizationTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The eleven optional parameters can be combined freely. educationOrganizationId is typed
        /// int? while the other identifying filters are strings, so a call such as
        /// GetSurveyResponseEducationOrganizationTargetAssociations(educationOrganizationId:
        /// 255901, surveyIdentifier: "S1") passes a number for the first and text for the second.
        /// </summary>
        List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation> GetSurveyResponseEducationOrganizationTargetAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same eleven parameters as the plain query but returns the list wrapped in
        /// ApiResponse&lt;T&gt; instead of the bare list.
        /// </summary>
        ApiResponse<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>> GetSurveyResponseEducationOrganizationTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Pairs a required id with optional ifNoneMatch and snapshotIdentifier, both of which
        /// default to null.
        /// </summary>
        RalvoBexSurveyResponseEducationOrganizationTargetAssociation GetSurveyResponseEducationOrganizationTargetAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveyResponseEducationOrganizationTargetAssociation> GetSurveyResponseEducationOrganizationTargetAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the association object; no id parameter is declared.
        /// </summary>
        void PostSurveyResponseEducationOrganizationTargetAssociation (RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);
        ApiResponse<Object> PostSurveyResponseEducationOrganizationTargetAssociationWithHttpInfo (RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);
        /// <summary>
        /// Replacement requires both the id and the complete association object, with ifMatch left
        /// optional.
        /// </summary>
        void PutSurveyResponseEducationOrganizationTargetAssociation (string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);
        ApiResponse<Object> PutSurveyResponseEducationOrganizationTargetAssociationWithHttpInfo (string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);
        /// <summary>
        /// The asynchronous half repeats every synchronous member with the same parameters and
        /// defaults. Void forms become Task and the other results become Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyResponseEducationOrganizationTargetAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyResponseEducationOrganizationTargetAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveyResponseEducationOrganizationTargetAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveyResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the same eleven filters and defaults as the synchronous query, so any change to
        /// one list must be copied to its three siblings.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>> GetSurveyResponseEducationOrganizationTargetAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>>> GetSurveyResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveyResponseEducationOrganizationTargetAssociation> GetSurveyResponseEducationOrganizationTargetAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>> GetSurveyResponseEducationOrganizationTargetAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyResponseEducationOrganizationTargetAssociationAsync (RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo (RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);
        System.Threading.Tasks.Task PutSurveyResponseEducationOrganizationTargetAssociationAsync (string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo (string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);
    }
}
