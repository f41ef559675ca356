/*
 * Declares the client-side calls for survey section response staff target association records:
 * delete by id, list DeletedResource entries, list or fetch
 * RalvoBexSurveySectionResponseStaffTargetAssociation models, create, and replace. Each of the six
 * operations appears four times, with identical parameter lists in identical order: a blocking
 * call, a blocking WithHttpInfo call that returns ApiResponse, and the matching Async and
 * AsyncWithHttpInfo forms that return a Task. Nothing here holds state. The delete, post and put
 * forms without WithHttpInfo return nothing, so a caller who needs the response wrapper has to use
 * a WithHttpInfo form.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// An implementation must supply all 24 members. A parameter added or moved in one form has to
    /// be repeated in its three sibling forms, or callers switching between blocking and Async
    /// calls would bind their arguments differently.
    /// </summary>
    public interface ISurveySectionResponseStaffTargetAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the record id and an optional ifMatch string that defaults to null. The void
        /// return gives the caller no value, while the next member returns
        /// ApiResponse&lt;Object&gt; for the same arguments.
        /// </summary>
        void DeleteSurveySectionResponseStaffTargetAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveySectionResponseStaffTargetAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries rather than association models. offset and limit are
        /// int?, while minChangeVersion and maxChangeVersion are long?, so a change-version value
        /// above int.MaxValue, such as 3000000000, still fits.
        /// </summary>
        List<DeletedResource> DeletesSurveySectionResponseStaffTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesSurveySectionResponseStaffTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Every filter is nullable and null by default, so callers can name only the filters they
        /// need. Six adjacent string filters share one type, which means a positional call with a
        /// value in the wrong slot still compiles. _namespace has a leading underscore because
        /// namespace is a C# keyword. totalCount is a bool?, kept apart from the returned list.
        /// </summary>
        List<RalvoBexSurveySectionResponseStaffTargetAssociation> GetSurveySectionResponseStaffTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveySectionResponseStaffTargetAssociation>> GetSurveySectionResponseStaffTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where the delete and put members take ifMatch. It also accepts the
        /// optional snapshotIdentifier that the list calls take.
        /// </summary>
        RalvoBexSurveySectionResponseStaffTargetAssociation GetSurveySectionResponseStaffTargetAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveySectionResponseStaffTargetAssociation> GetSurveySectionResponseStaffTargetAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostSurveySectionResponseStaffTargetAssociation(RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation);
        ApiResponse<Object> PostSurveySectionResponseStaffTargetAssociationWithHttpInfo(RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation);
        /// <summary>
        /// Receives the id separately from the body, and the body is the same model type Post
        /// takes. ifMatch is optional here as well.
        /// </summary>
        void PutSurveySectionResponseStaffTargetAssociation(string id, RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation, string ifMatch = null);
        ApiResponse<Object> PutSurveySectionResponseStaffTargetAssociationWithHttpInfo(string id, RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation, string ifMatch = null);
        /// <summary>
        /// The Async members restate the six operations above parameter for parameter: a bare Task
        /// replaces each void return, and Task&lt;T&gt; wraps every other return type.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveySectionResponseStaffTargetAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveySectionResponseStaffTargetAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveySectionResponseStaffTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveySectionResponseStaffTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// This has the same twelve-parameter order as the blocking list call, so named arguments
        /// carry over unchanged when a caller moves to the Async form.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveySectionResponseStaffTargetAssociation>> GetSurveySectionResponseStaffTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveySectionResponseStaffTargetAssociation>>> GetSurveySectionResponseStaffTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string surveySectionTitle = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveySectionResponseStaffTargetAssociation> GetSurveySectionResponseStaffTargetAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveySectionResponseStaffTargetAssociation>> GetSurveySectionResponseStaffTargetAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveySectionResponseStaffTargetAssociationAsync(RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveySectionResponseStaffTargetAssociationAsyncWithHttpInfo(RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation);
        System.Threading.Tasks.Task PutSurveySectionResponseStaffTargetAssociationAsync(string id, RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveySectionResponseStaffTargetAssociationAsyncWithHttpInfo(string id, RalvoBexSurveySectionResponseStaffTargetAssociation surveySectionResponseStaffTargetAssociation, string ifMatch = null);
    }
}
