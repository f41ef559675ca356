/*
 * Declares the client contract for survey section association records. It supports single-record
 * delete, listing of tracked deletes and key changes, collection and single reads, creation and
 * replacement. Every operation is offered in blocking and Task-based form, each with a plain
 * result and an ApiResponse-wrapped WithHttpInfo result, for 28 members. The four forms of an
 * operation always share one parameter list. The collection read filters by course, school, year,
 * section, session and survey fields.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Implementers must supply all 28 members as well as those of IApiAccessor. Optional-parameter
    /// defaults here take effect only for calls made through this interface type.
    /// </summary>
    public interface ISurveySectionAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Requires the id. ifMatch defaults to null, and the WithHttpInfo variant returns
        /// ApiResponse&lt;Object&gt; where this one returns nothing.
        /// </summary>
        void DeleteSurveySectionAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveySectionAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the six-parameter list shared with KeyChanges. Because offset and limit are int?
        /// and the version bounds are long?, a positional call with the integers out of order still
        /// compiles.
        /// </summary>
        List<TrackedChangesRalvoBexSurveySectionAssociationDelete> DeletesSurveySectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveySectionAssociationDelete>> DeletesSurveySectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filters after the common five are: localCourseCode, schoolId and schoolYear as int?,
        /// sectionIdentifier, sessionName, _namespace, surveyIdentifier, id, and finally
        /// snapshotIdentifier. schoolId and schoolYear are adjacent and share a type, so
        /// GetSurveySectionAssociations(null, null, null, null, null, "c", 2024, 255) silently
        /// makes 2024 the schoolId and 255 the schoolYear. Named arguments prevent this.
        /// </summary>
        List<RalvoBexSurveySectionAssociation> GetSurveySectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveySectionAssociation>> GetSurveySectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads one association by id, with an optional ifNoneMatch and snapshotIdentifier.
        /// </summary>
        RalvoBexSurveySectionAssociation GetSurveySectionAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveySectionAssociation> GetSurveySectionAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the KeyChange element type, and its parameters match the Deletes method above.
        /// </summary>
        List<TrackedChangesRalvoBexSurveySectionAssociationKeyChange> KeyChangesSurveySectionAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveySectionAssociationKeyChange>> KeyChangesSurveySectionAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post needs only the body. Put requires the id before the body and accepts ifMatch after
        /// it.
        /// </summary>
        void PostSurveySectionAssociation(RalvoBexSurveySectionAssociation surveySectionAssociation);
        ApiResponse<Object> PostSurveySectionAssociationWithHttpInfo(RalvoBexSurveySectionAssociation surveySectionAssociation);
        void PutSurveySectionAssociation(string id, RalvoBexSurveySectionAssociation surveySectionAssociation, string ifMatch = null);
        ApiResponse<Object> PutSurveySectionAssociationWithHttpInfo(string id, RalvoBexSurveySectionAssociation surveySectionAssociation, string ifMatch = null);
        /// <summary>
        /// The async members repeat the blocking ones above in order with unchanged parameters.
        /// Names place Async ahead of WithHttpInfo, and the void forms return a plain Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveySectionAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveySectionAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionAssociationDelete>> DeletesSurveySectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionAssociationDelete>>> DeletesSurveySectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSurveySectionAssociation>> GetSurveySectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveySectionAssociation>>> GetSurveySectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sectionIdentifier = null, string sessionName = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveySectionAssociation> GetSurveySectionAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveySectionAssociation>> GetSurveySectionAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveySectionAssociationKeyChange>> KeyChangesSurveySectionAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveySectionAssociationKeyChange>>> KeyChangesSurveySectionAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveySectionAssociationAsync(RalvoBexSurveySectionAssociation surveySectionAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveySectionAssociationAsyncWithHttpInfo(RalvoBexSurveySectionAssociation surveySectionAssociation);
        System.Threading.Tasks.Task PutSurveySectionAssociationAsync(string id, RalvoBexSurveySectionAssociation surveySectionAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveySectionAssociationAsyncWithHttpInfo(string id, RalvoBexSurveySectionAssociation surveySectionAssociation, string ifMatch = null);
    }
}
