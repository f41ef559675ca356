/*
 * Declares the contract for RalvoBexSurveyCourseAssociation records: the same six operations as
 * the neighbouring resource interfaces, each synchronous and asynchronous, plain or wrapped in
 * ApiResponse. Its list query takes ten optional parameters. The five shared paging and count
 * arguments come first, then courseCode, educationOrganizationId, _namespace, surveyIdentifier and
 * id.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Resources;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface ISurveyCourseAssociationsApi : IApiAccessor
    {
        #region Synchronous Methods

        /// <summary>
        /// The plain form returns nothing; DeleteSurveyCourseAssociationByIdWithHttpInfo gives the
        /// ApiResponse&lt;object&gt; result for the same arguments.
        /// </summary>
        void DeleteSurveyCourseAssociationById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSurveyCourseAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Bounded only by offset, limit and the change versions; no course or survey filter
        /// applies.
        /// </summary>
        List<RalvoBexSurveyCourseAssociation> DeletesSurveyCourseAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexSurveyCourseAssociation>> DeletesSurveyCourseAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        List<RalvoBexSurveyCourseAssociation> GetSurveyCourseAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string id = null);
        ApiResponse<List<RalvoBexSurveyCourseAssociation>> GetSurveyCourseAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string id = null);
        /// <summary>
        /// The list query's id filter is optional and yields a list. This member requires the id,
        /// yields one record, and takes an optional ifNoneMatch.
        /// </summary>
        RalvoBexSurveyCourseAssociation GetSurveyCourseAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexSurveyCourseAssociation> GetSurveyCourseAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create passes only the record; the update below adds a required id and an optional
        /// ifMatch.
        /// </summary>
        void PostSurveyCourseAssociation(RalvoBexSurveyCourseAssociation surveyCourseAssociation);
        ApiResponse<object> PostSurveyCourseAssociationWithHttpInfo(RalvoBexSurveyCourseAssociation surveyCourseAssociation);
        void PutSurveyCourseAssociation(string id, RalvoBexSurveyCourseAssociation surveyCourseAssociation, string ifMatch = null);
        ApiResponse<object> PutSurveyCourseAssociationWithHttpInfo(string id, RalvoBexSurveyCourseAssociation surveyCourseAssociation, string ifMatch = null);
        #endregion Synchronous Methods
        #region Asynchronous Methods

        /// <summary>
        /// The async twins return Task or Task&lt;T&gt; and keep the same parameter lists as the
        /// synchronous members above.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyCourseAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSurveyCourseAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexSurveyCourseAssociation>> DeletesSurveyCourseAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyCourseAssociation>>> DeletesSurveyCourseAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Keeps the ten-parameter order of the synchronous list query, so _namespace stays in slot
        /// eight for positional callers.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveyCourseAssociation>> GetSurveyCourseAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string id = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyCourseAssociation>>> GetSurveyCourseAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string id = null);
        System.Threading.Tasks.Task<RalvoBexSurveyCourseAssociation> GetSurveyCourseAssociationsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyCourseAssociation>> GetSurveyCourseAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostSurveyCourseAssociationAsync(RalvoBexSurveyCourseAssociation surveyCourseAssociation);
        System.Threading.Tasks.Task<ApiResponse<object>> PostSurveyCourseAssociationAsyncWithHttpInfo(RalvoBexSurveyCourseAssociation surveyCourseAssociation);
        System.Threading.Tasks.Task PutSurveyCourseAssociationAsync(string id, RalvoBexSurveyCourseAssociation surveyCourseAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutSurveyCourseAssociationAsyncWithHttpInfo(string id, RalvoBexSurveyCourseAssociation surveyCourseAssociation, string ifMatch = null);
        #endregion Asynchronous Methods
       
    }
}
