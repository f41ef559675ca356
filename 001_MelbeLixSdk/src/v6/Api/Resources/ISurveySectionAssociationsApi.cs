/*
 * Declares the contract for RalvoBexSurveySectionAssociation records: fourteen synchronous methods
 * matched one for one by fourteen asynchronous methods. Each operation exists as plain,
 * WithHttpInfo, Async and AsyncWithHttpInfo. The WithHttpInfo forms return ApiResponse<T> around
 * the plain form's payload type, or ApiResponse<Object> where the plain form is void. All three
 * list operations start with offset, limit, minChangeVersion, maxChangeVersion and totalCount and
 * end with snapshotIdentifier, so paging code can drive them with one set of values.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Resources;
using RestSharp;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor, so implementers carry that contract too. Reordering or inserting
    /// parameters breaks positional callers and every implementation.
    /// </summary>
    public interface ISurveySectionAssociationsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Requires only id. The default for ifMatch comes from this declaration at compile time
        /// whenever the call goes through the interface.
        /// </summary>
        void DeleteSurveySectionAssociationById (string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteSurveySectionAssociationByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every argument defaults to null, and the nullable int?, long? and bool? types keep
        /// "omitted" apart from 0 or false. Nothing here constrains limit or the order of the two
        /// change versions.
        /// </summary>
        List<TrackedChangesRalvoBexSurveySectionAssociationDelete> DeletesSurveySectionAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexSurveySectionAssociationDelete>> DeletesSurveySectionAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes fourteen parameters. schoolId and schoolYear are int? and sit among string
        /// filters, followed by sectionIdentifier, sessionName, _namespace, surveyIdentifier, id
        /// and snapshotIdentifier. A positional call that swaps two of the strings still compiles,
        /// so named arguments are the way to keep filters in place.
        /// </summary>
        List<RalvoBexSurveySectionAssociation> GetSurveySectionAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexSurveySectionAssociation>> GetSurveySectionAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Yields one record. id is required; ifNoneMatch and snapshotIdentifier default to null.
        /// </summary>
        RalvoBexSurveySectionAssociation GetSurveySectionAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexSurveySectionAssociation> GetSurveySectionAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Parameters match DeletesSurveySectionAssociations exactly; only the returned element
        /// type, KeyChange rather than Delete, differs.
        /// </summary>
        List<TrackedChangesRalvoBexSurveySectionAssociationKeyChange> KeyChangesSurveySectionAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexSurveySectionAssociationKeyChange>> KeyChangesSurveySectionAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes just the body, with no id or ifMatch, in contrast to the Put pair.
        /// </summary>
        void PostSurveySectionAssociation (RalvoBexSurveySectionAssociation surveySectionAssociation);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostSurveySectionAssociationWithHttpInfo (RalvoBexSurveySectionAssociation surveySectionAssociation);
        /// <summary>
        /// id and body are both required; the optional ifMatch must remain last under C#'s rule
        /// that optional parameters follow required ones.
        /// </summary>
        void PutSurveySectionAssociation (string id, RalvoBexSurveySectionAssociation surveySectionAssociation, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutSurveySectionAssociationWithHttpInfo (string id, RalvoBexSurveySectionAssociation surveySectionAssociation, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each asynchronous method repeats the synchronous parameter list and defaults, returning
        /// Task or Task&lt;T&gt;. None accepts a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveySectionAssociationByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteSurveySectionAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionAssociationDelete>> DeletesSurveySectionAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexSurveySectionAssociationDelete>>> DeletesSurveySectionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the fourteen-parameter order of GetSurveySectionAssociations, so switching a call
        /// between sync and async changes nothing but the awaited result.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveySectionAssociation>> GetSurveySectionAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexSurveySectionAssociation>>> GetSurveySectionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveySectionAssociation> GetSurveySectionAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexSurveySectionAssociation>> GetSurveySectionAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionAssociationKeyChange>> KeyChangesSurveySectionAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexSurveySectionAssociationKeyChange>>> KeyChangesSurveySectionAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveySectionAssociationAsync (RalvoBexSurveySectionAssociation surveySectionAssociation);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostSurveySectionAssociationAsyncWithHttpInfo (RalvoBexSurveySectionAssociation surveySectionAssociation);
        /// <summary>
        /// The plain async form completes without a value, while the AsyncWithHttpInfo form on the
        /// next line yields ApiResponse&lt;Object&gt; for callers that need the wrapped response.
        /// </summary>
        System.Threading.Tasks.Task PutSurveySectionAssociationAsync (string id, RalvoBexSurveySectionAssociation surveySectionAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutSurveySectionAssociationAsyncWithHttpInfo (string id, RalvoBexSurveySectionAssociation surveySectionAssociation, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
