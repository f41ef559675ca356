/*
 * Declares the contract for RalvoBexSurveyProgramAssociation records in the same shape as the
 * survey-course interface: six operations, each in four forms. Its list query takes eleven
 * optional parameters. The program is narrowed by programName and programTypeDescriptor, and the
 * survey by _namespace and surveyIdentifier. Every parameter except ids and record bodies defaults
 * to null.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Resources;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface ISurveyProgramAssociationsApi : IApiAccessor
    {
        #region Synchronous Methods

        /// <summary>
        /// Nothing is returned here; the WithHttpInfo form below carries the
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteSurveyProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSurveyProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same four bounds as every Deletes member in these interfaces and yields a list
        /// of RalvoBexSurveyProgramAssociation.
        /// </summary>
        List<RalvoBexSurveyProgramAssociation> DeletesSurveyProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexSurveyProgramAssociation>> DeletesSurveyProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// In the positional call (0, 25, null, null, true, 255901, value), 255901 goes to
        /// educationOrganizationId and value to programName. That parameter is an int?, unlike the
        /// string filters around it. _namespace carries an underscore because namespace is a C#
        /// keyword.
        /// </summary>
        List<RalvoBexSurveyProgramAssociation> GetSurveyProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null);
        ApiResponse<List<RalvoBexSurveyProgramAssociation>> GetSurveyProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null);
        /// <summary>
        /// Single-record lookup by a required id; ifNoneMatch is optional.
        /// </summary>
        RalvoBexSurveyProgramAssociation GetSurveyProgramAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexSurveyProgramAssociation> GetSurveyProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create passes only the record; the update form below adds the id and an optional
        /// ifMatch.
        /// </summary>
        void PostSurveyProgramAssociation(RalvoBexSurveyProgramAssociation surveyProgramAssociation);
        ApiResponse<object> PostSurveyProgramAssociationWithHttpInfo(RalvoBexSurveyProgramAssociation surveyProgramAssociation);
        void PutSurveyProgramAssociation(string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null);
        ApiResponse<object> PutSurveyProgramAssociationWithHttpInfo(string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null);
        #endregion Synchronous Methods
        #region Asynchronous Methods

        /// <summary>
        /// The async forms repeat the synchronous parameter lists. The plain ones return Task or
        /// Task&lt;T&gt;, and the WithHttpInfo ones return Task&lt;ApiResponse&lt;...&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSurveyProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexSurveyProgramAssociation>> DeletesSurveyProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyProgramAssociation>>> DeletesSurveyProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Keeps all eleven parameters and their null defaults in the order of the synchronous list
        /// query, so one positional argument list means the same thing in both.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveyProgramAssociation>> GetSurveyProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyProgramAssociation>>> GetSurveyProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string _namespace = null, string surveyIdentifier = null, string id = null);
        System.Threading.Tasks.Task<RalvoBexSurveyProgramAssociation> GetSurveyProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyProgramAssociation>> GetSurveyProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostSurveyProgramAssociationAsync(RalvoBexSurveyProgramAssociation surveyProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostSurveyProgramAssociationAsyncWithHttpInfo(RalvoBexSurveyProgramAssociation surveyProgramAssociation);
        System.Threading.Tasks.Task PutSurveyProgramAssociationAsync(string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutSurveyProgramAssociationAsyncWithHttpInfo(string id, RalvoBexSurveyProgramAssociation surveyProgramAssociation, string ifMatch = null);
        #endregion Asynchronous Methods
       
    }
}
