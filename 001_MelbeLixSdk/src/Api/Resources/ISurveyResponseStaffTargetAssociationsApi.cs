/*
 * Declares the client contract for survey-response staff-target-association resources through
 * eight operations: delete by id, list deletions, list, get by id, partitions, list key changes,
 * create and update. Each operation comes in four forms: a synchronous call that returns only the
 * payload, a synchronous WithHttpInfo call that wraps it in ApiResponse, and matching
 * Task-returning Async and AsyncWithHttpInfo forms. All four forms of one operation share a single
 * parameter list, so changing one signature means changing the other three and every implementing
 * class.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using System.Collections.Generic;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Extending IApiAccessor means an implementation must meet both contracts. Code typed against
    /// this interface can be given any implementation, including a test double.
    /// </summary>
    public interface ISurveyResponseStaffTargetAssociationsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only id is required; ifMatch defaults to null and can be left out. The void return gives
        /// the caller nothing back, so use the WithHttpInfo form when the response itself is
        /// needed.
        /// </summary>
        void DeleteSurveyResponseStaffTargetAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because no model type is declared for this result.
        /// </summary>
        ApiResponse<Object> DeleteSurveyResponseStaffTargetAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages by offset and limit and can be bounded by a change-version range. Every argument
        /// is nullable with a null default, so "not given" stays distinct from 0 or false. Offset
        /// and limit are both int?, and the two versions are both long?, so swapped positional
        /// arguments still compile; named arguments guard against this.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationDelete> DeletesSurveyResponseStaffTargetAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationDelete>> DeletesSurveyResponseStaffTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Offers two paging styles, offset/limit and pageToken/pageSize, and nothing in the
        /// signature stops a caller from setting both. Here id is an optional filter, unlike in the
        /// by-id methods. The parameter is spelled _namespace because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociations (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Requires id; ifNoneMatch and useSnapshot are optional and default to null.
        /// </summary>
        RalvoBexSurveyResponseStaffTargetAssociation GetSurveyResponseStaffTargetAssociationsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes number, the change-version range and the same five string filters as the list
        /// method, but no paging or totalCount arguments. It returns InlineResponse200 instead of a
        /// list of resources.
        /// </summary>
        InlineResponse200 GetSurveyResponseStaffTargetAssociationsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetSurveyResponseStaffTargetAssociationsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same parameter list as the deletion listing, so both can be driven by the same
        /// offset, limit and version values.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationKeyChange> KeyChangesSurveyResponseStaffTargetAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationKeyChange>> KeyChangesSurveyResponseStaffTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creation takes only the resource body and no separate id.
        /// </summary>
        void PostSurveyResponseStaffTargetAssociation (RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        ApiResponse<Object> PostSurveyResponseStaffTargetAssociationWithHttpInfo(RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        /// <summary>
        /// The id travels separately from the body, and nothing in the signature ties the two
        /// together. ifMatch is optional, as it is on delete.
        /// </summary>
        void PutSurveyResponseStaffTargetAssociation (string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
        ApiResponse<Object> PutSurveyResponseStaffTargetAssociationWithHttpInfo(string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The non-generic Task returned by delete, create and update completes with no value,
        /// matching the void synchronous forms.
        /// </summary>
        Task DeleteSurveyResponseStaffTargetAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteSurveyResponseStaffTargetAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationDelete>> DeletesSurveyResponseStaffTargetAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationDelete>>> DeletesSurveyResponseStaffTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Defaults declared on an interface member apply only to calls made through the interface
        /// type. A call through the implementing class uses that class's own defaults, so the two
        /// sets should be kept equal.
        /// </summary>
        Task<List<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexSurveyResponseStaffTargetAssociation>>> GetSurveyResponseStaffTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, bool? useSnapshot = null);
        Task<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociationsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetSurveyResponseStaffTargetAssociationsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetSurveyResponseStaffTargetAssociationsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationKeyChange>> KeyChangesSurveyResponseStaffTargetAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationKeyChange>>> KeyChangesSurveyResponseStaffTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostSurveyResponseStaffTargetAssociationAsync (RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        Task<ApiResponse<Object>> PostSurveyResponseStaffTargetAssociationAsyncWithHttpInfo(RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        Task PutSurveyResponseStaffTargetAssociationAsync (string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
        Task<ApiResponse<Object>> PutSurveyResponseStaffTargetAssociationAsyncWithHttpInfo(string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
