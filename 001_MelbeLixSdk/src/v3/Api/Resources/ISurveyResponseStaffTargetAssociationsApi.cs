/*
 * Declares the operations an accessor for RalvoBexSurveyResponseStaffTargetAssociation records
 * must provide, extending IApiAccessor. It follows the same pattern as the education-organization
 * target association interface: delete by id, list deleted entries, filtered query, fetch by id,
 * create and replace. Each comes in plain and WithHttpInfo forms, synchronously and as
 * Task-returning Async methods. Parameters that have defaults take null, so omitted arguments are
 * passed as null rather than as zero, false or empty strings.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface ISurveyResponseStaffTargetAssociationsApi : IApiAccessor
    {

        /// <summary>
        /// id is required and ifMatch is optional. The void result gives no response detail; the
        /// WithHttpInfo variant returns ApiResponse&lt;object&gt; instead.
        /// </summary>
        void DeleteSurveyResponseStaffTargetAssociationById(string id, string ifMatch = null);

        ApiResponse<object> DeleteSurveyResponseStaffTargetAssociationByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Accepts only paging and a change-version window, with no staff or survey filters, and
        /// returns a list of the association type.
        /// </summary>
        List<RalvoBexSurveyResponseStaffTargetAssociation> DeletesSurveyResponseStaffTargetAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexSurveyResponseStaffTargetAssociation>> DeletesSurveyResponseStaffTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The sixth parameter, staffUniqueId, is a string, whereas the education-organization
        /// interface has an int educationOrganizationId in that position. The remaining filters
        /// (_namespace, surveyIdentifier, surveyResponseIdentifier, id) match that interface in
        /// name and order.
        /// </summary>
        List<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null);

        ApiResponse<List<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null);

        /// <summary>
        /// Returns a single association for the required id. ifNoneMatch may be left null.
        /// </summary>
        RalvoBexSurveyResponseStaffTargetAssociation GetSurveyResponseStaffTargetAssociationsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Creation takes only the body, so the request carries no separate id or ifMatch argument.
        /// </summary>
        void PostSurveyResponseStaffTargetAssociation(RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);

        ApiResponse<object> PostSurveyResponseStaffTargetAssociationWithHttpInfo(RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);

        /// <summary>
        /// The replace needs both the target id and the body, and ifMatch is optional. This is the
        /// same shape as the other Put members.
        /// </summary>
        void PutSurveyResponseStaffTargetAssociation(string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);

        ApiResponse<object> PutSurveyResponseStaffTargetAssociationWithHttpInfo(string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);

        System.Threading.Tasks.Task DeleteSurveyResponseStaffTargetAssociationByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSurveyResponseStaffTargetAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexSurveyResponseStaffTargetAssociation>> DeletesSurveyResponseStaffTargetAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyResponseStaffTargetAssociation>>> DeletesSurveyResponseStaffTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Async form of the filtered query, with the same ten parameters in the same order and the
        /// same null defaults.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyResponseStaffTargetAssociation>>> GetSurveyResponseStaffTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null);

        System.Threading.Tasks.Task<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociationsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostSurveyResponseStaffTargetAssociationAsync(RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);

        System.Threading.Tasks.Task<ApiResponse<object>> PostSurveyResponseStaffTargetAssociationAsyncWithHttpInfo(RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);

        System.Threading.Tasks.Task PutSurveyResponseStaffTargetAssociationAsync(string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);

        /// <summary>
        /// The async Put with info returns Task&lt;ApiResponse&lt;object&gt;&gt;, the awaited
        /// counterpart of PutSurveyResponseStaffTargetAssociationWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutSurveyResponseStaffTargetAssociationAsyncWithHttpInfo(string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
    }
}
