/*
 * Declares the client contract for survey response staff target association records. It covers
 * deleting one record, listing tracked deletes and key changes, reading all or one, creating, and
 * replacing. Each of the seven operations appears four times: a blocking call and a Task-returning
 * call, each with a plain result and with the result wrapped in ApiResponse. The plain and wrapped
 * forms of an operation take identical parameters, so a caller picks a form only by whether it
 * needs the wrapper. Every read takes snapshotIdentifier; delete-by-id, post and put do not.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// An implementing class must supply all 28 members here, plus whatever IApiAccessor declares.
    /// The default values written in this interface apply only when a call goes through this
    /// interface type. A call made directly on the implementing class uses that class's own
    /// defaults.
    /// </summary>
    public interface ISurveyResponseStaffTargetAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the record id as a required string and ifMatch as an optional string defaulting to
        /// null. It returns nothing; the WithHttpInfo form below takes the same arguments and
        /// returns ApiResponse&lt;Object&gt; instead.
        /// </summary>
        void DeleteSurveyResponseStaffTargetAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyResponseStaffTargetAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletes and KeyChanges share one six-parameter list in the same order: offset and limit
        /// as int?, minChangeVersion and maxChangeVersion as long?, totalCount as bool?, then
        /// snapshotIdentifier. An int converts implicitly to long?, so a positional call that swaps
        /// offset and minChangeVersion still compiles. For example, Deletes(0, 100) sets offset 0
        /// and limit 100 and leaves the other four null.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationDelete> DeletesSurveyResponseStaffTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationDelete>> DeletesSurveyResponseStaffTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// After the five shared paging and version parameters come the filters, then id and
        /// snapshotIdentifier last. _namespace carries a leading underscore because namespace is a
        /// reserved word in C#. The last six parameters are all strings in a row, so inserting or
        /// reordering one compiles cleanly but shifts positional callers' values into the wrong
        /// filter.
        /// </summary>
        List<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads one record by its required id. Unlike delete and put, it takes ifNoneMatch rather
        /// than ifMatch, and it also accepts snapshotIdentifier.
        /// </summary>
        RalvoBexSurveyResponseStaffTargetAssociation GetSurveyResponseStaffTargetAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameters as Deletes. The returned list's element type differs from the
        /// Deletes type only in its KeyChange suffix.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationKeyChange> KeyChangesSurveyResponseStaffTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationKeyChange>> KeyChangesSurveyResponseStaffTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post is the only write that takes no id, just the body object. Put below takes the id
        /// first, then the body, then the optional ifMatch.
        /// </summary>
        void PostSurveyResponseStaffTargetAssociation(RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        ApiResponse<Object> PostSurveyResponseStaffTargetAssociationWithHttpInfo(RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        void PutSurveyResponseStaffTargetAssociation(string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
        ApiResponse<Object> PutSurveyResponseStaffTargetAssociationWithHttpInfo(string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
        /// <summary>
        /// The asynchronous block repeats the blocking members above in the same order, with
        /// identical parameter lists. Its names put Async before WithHttpInfo, and the forms that
        /// return void when blocking return a bare Task here.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyResponseStaffTargetAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyResponseStaffTargetAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationDelete>> DeletesSurveyResponseStaffTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationDelete>>> DeletesSurveyResponseStaffTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyResponseStaffTargetAssociation>>> GetSurveyResponseStaffTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveyResponseStaffTargetAssociation> GetSurveyResponseStaffTargetAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyResponseStaffTargetAssociation>> GetSurveyResponseStaffTargetAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationKeyChange>> KeyChangesSurveyResponseStaffTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyResponseStaffTargetAssociationKeyChange>>> KeyChangesSurveyResponseStaffTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyResponseStaffTargetAssociationAsync(RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyResponseStaffTargetAssociationAsyncWithHttpInfo(RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation);
        System.Threading.Tasks.Task PutSurveyResponseStaffTargetAssociationAsync(string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyResponseStaffTargetAssociationAsyncWithHttpInfo(string id, RalvoBexSurveyResponseStaffTargetAssociation surveyResponseStaffTargetAssociation, string ifMatch = null);
    }
}
