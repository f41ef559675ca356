/*
 * Declares the contract for accessing RalvoBexSurveyResponseEducationOrganizationTargetAssociation
 * records through an IApiAccessor implementation. Six operations are covered: delete by id, list
 * deleted entries, filtered query, fetch by id, create, and replace by id. Each appears as a plain
 * call and as a WithHttpInfo call returning an ApiResponse wrapper, and both exist in synchronous
 * form and as Task-returning Async methods. Optional arguments default to null throughout, so a
 * caller supplies only the values it needs.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface ISurveyResponseEducationOrganizationTargetAssociationsApi : IApiAccessor
    {

        /// <summary>
        /// id is required. Leaving ifMatch null passes no value for it. The call returns void.
        /// </summary>
        void DeleteSurveyResponseEducationOrganizationTargetAssociationById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same inputs as the plain delete, but returns ApiResponse&lt;object&gt; so the
        /// caller receives a response object instead of nothing.
        /// </summary>
        ApiResponse<object> DeleteSurveyResponseEducationOrganizationTargetAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Accepts only offset, limit and a change-version range, with no filters by organization
        /// or survey. It returns the association resource type itself, in a list.
        /// </summary>
        List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation> DeletesSurveyResponseEducationOrganizationTargetAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>> DeletesSurveyResponseEducationOrganizationTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// After paging, the change-version range and totalCount come the filters.
        /// educationOrganizationId is a nullable int, whereas the other five filters are strings.
        /// For example, calling this with named arguments limit: 25 and educationOrganizationId:
        /// 255901 sets two values and leaves the other eight parameters null.
        /// </summary>
        List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation> GetSurveyResponseEducationOrganizationTargetAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null);

        ApiResponse<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>> GetSurveyResponseEducationOrganizationTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null);

        /// <summary>
        /// Returns one association for the required id. ifNoneMatch is optional and defaults to
        /// null.
        /// </summary>
        RalvoBexSurveyResponseEducationOrganizationTargetAssociation GetSurveyResponseEducationOrganizationTargetAssociationsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexSurveyResponseEducationOrganizationTargetAssociation> GetSurveyResponseEducationOrganizationTargetAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Post takes only the association body and no id or ifMatch, unlike Put below.
        /// </summary>
        void PostSurveyResponseEducationOrganizationTargetAssociation(RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);

        ApiResponse<object> PostSurveyResponseEducationOrganizationTargetAssociationWithHttpInfo(RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);

        /// <summary>
        /// The id names the record being replaced and is passed separately from the body. ifMatch
        /// is optional.
        /// </summary>
        void PutSurveyResponseEducationOrganizationTargetAssociation(string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);

        ApiResponse<object> PutSurveyResponseEducationOrganizationTargetAssociationWithHttpInfo(string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);

        /// <summary>
        /// The Async members repeat each synchronous signature above with the same parameters and
        /// null defaults, wrapping the result in Task or Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyResponseEducationOrganizationTargetAssociationByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSurveyResponseEducationOrganizationTargetAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>> DeletesSurveyResponseEducationOrganizationTargetAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>>> DeletesSurveyResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Async counterpart of the filtered query, with all ten parameters in the same order, so
        /// named-argument calls carry over unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>> GetSurveyResponseEducationOrganizationTargetAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>>> GetSurveyResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null);

        System.Threading.Tasks.Task<RalvoBexSurveyResponseEducationOrganizationTargetAssociation> GetSurveyResponseEducationOrganizationTargetAssociationsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>> GetSurveyResponseEducationOrganizationTargetAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostSurveyResponseEducationOrganizationTargetAssociationAsync(RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);

        System.Threading.Tasks.Task<ApiResponse<object>> PostSurveyResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo(RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);

        System.Threading.Tasks.Task PutSurveyResponseEducationOrganizationTargetAssociationAsync(string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);

        /// <summary>
        /// The async Put with info returns Task&lt;ApiResponse&lt;object&gt;&gt;, matching the
        /// wrapper its synchronous counterpart returns.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutSurveyResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo(string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);
    }
}
