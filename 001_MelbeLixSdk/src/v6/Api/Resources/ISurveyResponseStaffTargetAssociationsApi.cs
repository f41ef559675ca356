/*
 * Declares fourteen synchronous methods for RalvoBexSurveyResponseStaffTargetAssociation records
 * and mirrors them with fourteen asynchronous ones. Each operation comes in four forms: plain,
 * WithHttpInfo, Async and AsyncWithHttpInfo. A plain form yields only the payload, or nothing; its
 * WithHttpInfo twin wraps the same type in MelbeLix.Sdk.Client.ApiResponse<T>, with Object where
 * the plain form is void. The three list operations share a leading block of paging and
 * change-version parameters and end with snapshotIdentifier, so a loop that walks pages can pass
 * the same values to each.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Resources;
using RestSharp;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer must satisfy that contract as well. Adding, removing
    /// or reordering a parameter here breaks every implementing class and every caller that passes
    /// arguments by position.
    /// </summary>
    public interface ISurveyResponseStaffTargetAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is the only required argument here. Because the null default for ifMatch is
        /// declared on the interface, C# applies it at the call site whenever the caller holds this
        /// interface type, whatever default an implementing class declares.
        /// </summary>
        void DeleteSurveyResponseStaffTargetAssociationById (string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteSurveyResponseStaffTargetAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every argument is nullable and defaults to null, so an omitted offset, limit or
        /// totalCount stays distinct from 0 or false. The interface fixes no bound on limit and no
        /// order between minChangeVersion and maxChangeVersion.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationDelete> DeletesSurveyResponseStaffTargetAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationDelete>> DeletesSurveyResponseStaffTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// After the shared five parameters come five string filters, then snapshotIdentifier,
        /// eleven in all. With this many adjacent strings, a positional call can drop a value into
        /// the wrong slot and still compile, so naming arguments such as surveyIdentifier: keeps
        /// each one where it belongs.
        /// </summary>
        List<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one record instead of a list. Besides the required id it takes an optional
        /// ifNoneMatch and the snapshotIdentifier that the list calls also end with.
        /// </summary>
        RalvoBexSurveyResponseStaffTargetAssociation GetSurveyResponseStaffTargetAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the parameters of DeletesSurveyResponseStaffTargetAssociations; only the
        /// element type of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationKeyChange> KeyChangesSurveyResponseStaffTargetAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationKeyChange>> KeyChangesSurveyResponseStaffTargetAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the body: unlike the Put pair it has no id and no ifMatch.
        /// </summary>
        void PostSurveyResponseStaffTargetAssociation (RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostSurveyResponseStaffTargetAssociationWithHttpInfo (RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        /// <summary>
        /// Both id and body are required, and ifMatch must stay last because C# allows optional
        /// parameters only after required ones.
        /// </summary>
        void PutSurveyResponseStaffTargetAssociation (string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutSurveyResponseStaffTargetAssociationWithHttpInfo (string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each asynchronous method repeats its synchronous counterpart's parameters and defaults
        /// and wraps the result in Task or Task&lt;T&gt;. None takes a CancellationToken, so these
        /// signatures give a caller no way to cancel.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyResponseStaffTargetAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteSurveyResponseStaffTargetAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationDelete>> DeletesSurveyResponseStaffTargetAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationDelete>>> DeletesSurveyResponseStaffTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must keep the same eleven-parameter order as its three sibling forms, or callers
        /// switching between sync and async would bind values differently.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexSurveyResponseStaffTargetAssociation>>> GetSurveyResponseStaffTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationKeyChange>> KeyChangesSurveyResponseStaffTargetAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationKeyChange>>> KeyChangesSurveyResponseStaffTargetAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyResponseStaffTargetAssociationAsync (RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostSurveyResponseStaffTargetAssociationAsyncWithHttpInfo (RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        System.Threading.Tasks.Task PutSurveyResponseStaffTargetAssociationAsync (string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutSurveyResponseStaffTargetAssociationAsyncWithHttpInfo (string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
