using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using Polly;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Contract for the links between a student assessment and an education organization. It has
    /// the same four-form pattern as the academic record contract: blocking or asynchronous, with
    /// plain results or ApiResponse. Any signature change must be copied across all four forms of
    /// that operation.
    /// </summary>
    public interface IStudentAssessmentEducationOrganizationAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes one association by its resource id. ifMatch defaults to null, which sends the
        /// delete without an ETag to compare against. Nothing is returned.
        /// </summary>
        void DeleteStudentAssessmentEducationOrganizationAssociationById (string id, string ifMatch = null);

        /// <summary>
        /// Delete wrapped in ApiResponse of Object, so the status code and headers can be read. No
        /// body content comes back.
        /// </summary>
        ApiResponse<Object> DeleteStudentAssessmentEducationOrganizationAssociationByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Feed of deleted associations for synchronization. It is bounded by the min and max
        /// change versions and paged with offset and limit, and every argument defaults to null.
        /// Carry the highest version processed forward as the next minimum.
        /// </summary>
        List<TrackedChangesRalvoBexStudentAssessmentEducationOrganizationAssociationDelete> DeletesStudentAssessmentEducationOrganizationAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Deletion feed wrapped in ApiResponse. It is needed when totalCount is true, because the
        /// count is only in the Total-Count header.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentEducationOrganizationAssociationDelete>> DeletesStudentAssessmentEducationOrganizationAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Search by example over the association. Null filters are left unset. The key parts are
        /// the type descriptor, the organization, the assessment identifier with its namespace, the
        /// student assessment identifier and the student, plus the school year. _namespace carries
        /// a leading underscore in place of the C# keyword namespace, so named callers must use
        /// _namespace. The assessment identifier and namespace appear as a pair in this list, so
        /// filtering by the identifier alone may match assessments from more than one namespace.
        /// Pass the arguments by name, because inserting a parameter shifts every positional call.
        /// </summary>
        List<RalvoBexStudentAssessmentEducationOrganizationAssociation> GetStudentAssessmentEducationOrganizationAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string educationOrganizationAssociationTypeDescriptor = null, int? educationOrganizationId = null, string assessmentIdentifier = null, string _namespace = null, string studentAssessmentIdentifier = null, string studentUniqueId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same search wrapped in ApiResponse. Keep its parameter list identical to the plain and
        /// asynchronous forms.
        /// </summary>
        ApiResponse<List<RalvoBexStudentAssessmentEducationOrganizationAssociation>> GetStudentAssessmentEducationOrganizationAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string educationOrganizationAssociationTypeDescriptor = null, int? educationOrganizationId = null, string assessmentIdentifier = null, string _namespace = null, string studentAssessmentIdentifier = null, string studentUniqueId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Reads one association by its resource id. With ifNoneMatch set, an unchanged resource
        /// yields no body, so callers must handle an empty result.
        /// </summary>
        RalvoBexStudentAssessmentEducationOrganizationAssociation GetStudentAssessmentEducationOrganizationAssociationsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// By-id read wrapped in ApiResponse. Use this form to tell "not modified" apart from
        /// "found" and to capture the ETag.
        /// </summary>
        ApiResponse<RalvoBexStudentAssessmentEducationOrganizationAssociation> GetStudentAssessmentEducationOrganizationAssociationsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Feed of key changes for associations. Because every key part is a reference to another
        /// resource, a change to any of them shows up here rather than as a plain update.
        /// </summary>
        List<TrackedChangesRalvoBexStudentAssessmentEducationOrganizationAssociationKeyChange> KeyChangesStudentAssessmentEducationOrganizationAssociations (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Key-change feed wrapped in ApiResponse, for the status code and Total-Count.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentEducationOrganizationAssociationKeyChange>> KeyChangesStudentAssessmentEducationOrganizationAssociationsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Upsert keyed on the association's natural key, so every key part on the object must be
        /// set. Null optional properties are sent as absent values.
        /// </summary>
        void PostStudentAssessmentEducationOrganizationAssociation (RalvoBexStudentAssessmentEducationOrganizationAssociation studentAssessmentEducationOrganizationAssociation);

        /// <summary>
        /// Upsert wrapped in ApiResponse. The status code tells whether the call created or updated
        /// the association.
        /// </summary>
        ApiResponse<Object> PostStudentAssessmentEducationOrganizationAssociationWithHttpInfo (RalvoBexStudentAssessmentEducationOrganizationAssociation studentAssessmentEducationOrganizationAssociation);

        /// <summary>
        /// Full replacement addressed by resource id. ifMatch, when given, guards against
        /// overwriting a change made since the last read.
        /// </summary>
        void PutStudentAssessmentEducationOrganizationAssociation (string id, RalvoBexStudentAssessmentEducationOrganizationAssociation studentAssessmentEducationOrganizationAssociation, string ifMatch = null);

        /// <summary>
        /// Replacement wrapped in ApiResponse, for reading a 404 or 412 and the new ETag.
        /// </summary>
        ApiResponse<Object> PutStudentAssessmentEducationOrganizationAssociationWithHttpInfo (string id, RalvoBexStudentAssessmentEducationOrganizationAssociation studentAssessmentEducationOrganizationAssociation, string ifMatch = null);

        /// <summary>
        /// Asynchronous delete by id, with the same arguments as the blocking form.
        /// </summary>
        Task DeleteStudentAssessmentEducationOrganizationAssociationByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Asynchronous delete wrapped in ApiResponse of Object. No body content comes back.
        /// </summary>
        Task<ApiResponse<Object>> DeleteStudentAssessmentEducationOrganizationAssociationByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Asynchronous deletion feed. Keep the version window and snapshot fixed across all pages
        /// of one pass.
        /// </summary>
        Task<List<TrackedChangesRalvoBexStudentAssessmentEducationOrganizationAssociationDelete>> DeletesStudentAssessmentEducationOrganizationAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronous deletion feed wrapped in ApiResponse, where Total-Count can be read.
        /// </summary>
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentEducationOrganizationAssociationDelete>>> DeletesStudentAssessmentEducationOrganizationAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <remarks>
        /// This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </remarks>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="educationOrganizationAssociationTypeDescriptor">The type of association between a student assessment and its associated education organization, such as \&quot;Assigned\&quot; vs. \&quot;Taken\&quot;. (optional)</param>
        /// <param name="educationOrganizationId">An educational entity such as a district, school, music ensemble, etc which the person has any relationship with.  It could be a state employment agency, school, postsecondary institution, an educational service center, etc  id has been provided for ralvobex resources to be able to refer to the real instances of these entities in the real world. Some of these e.g. districts can be established by all state educational agencies. For entities e.g. college which can provide UISs when they are foreign or international (non-US). A pseudo id needs to be made up by the sender. distinguish domestic remote campuses sites from horizontally autonomous institutions with their own UISs which are not genuine remote campuses e.g. community colleges (2-year) having an extensionCampus program agreement with 4-yr colleges/universities, will not have a correspondent organization in EdOrg hierarchy. Individual students who are enrolled in colleges/universities as remote campuses SHOULD be potentially associated with both the remote campus (StudentSchoolData) and the containing college/university (StudentSectionTranscript). (optional)</param>
        /// <param name="assessmentIdentifier">The unique number or alphanumeric code assigned to an assessment by the submitter. (optional)</param>
        /// <param name="_namespace">Namespace for the Assessment. (optional)</param>
        /// <param name="studentAssessmentIdentifier">A unique number or alphanumeric code assigned to a student assessment. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="schoolYear">The full school year. (optional)</param>
        /// <param name="id">The unique identifier for the StudentAssessmentEducationOrganizationAssociation. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot identifier obtained from system version that all resources should match, if available. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentAssessmentEducationOrganizationAssociation&gt;</returns>
        Task<List<RalvoBexStudentAssessmentEducationOrganizationAssociation>> GetStudentAssessmentEducationOrganizationAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string educationOrganizationAssociationTypeDescriptor = null, int? educationOrganizationId = null, string assessmentIdentifier = null, string _namespace = null, string studentAssessmentIdentifier = null, string studentUniqueId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource&#39;s property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <remarks>
        /// This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </remarks>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="educationOrganizationAssociationTypeDescriptor">The type of association between a student assessment and its associated education organization, such as \&quot;Assigned\&quot; vs. \&quot;Taken\&quot;. (optional)</param>
        /// <param name="educationOrganizationId">An educational entity such as a district, school, music ensemble, etc which the person has any relationship with.  It could be a state employment agency, school, postsecondary institution, an educational service center, etc  id has been provided for ralvobex resources to be able to refer to the real instances of these entities in the real world. Some of these e.g. districts can be established by all state educational agencies. For entities e.g. college which can provide UISs when they are foreign or international (non-US). A pseudo id needs to be made up by the sender. distinguish domestic remote campuses sites from horizontally autonomous institutions with their own UISs which are not genuine remote campuses e.g. community colleges (2-year) having an extensionCampus program agreement with 4-yr colleges/universities, will not have a correspondent organization in EdOrg hierarchy. Individual students who are enrolled in colleges/universities as remote campuses SHOULD be potentially associated with both the remote campus (StudentSchoolData) and the containing college/university (StudentSectionTranscript). (optional)</param>
        /// <param name="assessmentIdentifier">The unique number or alphanumeric code assigned to an assessment by the submitter. (optional)</param>
        /// <param name="_namespace">Namespace for the Assessment. (optional)</param>
        /// <param name="studentAssessmentIdentifier">A unique number or alphanumeric code assigned to a student assessment. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="schoolYear">The full school year. (optional)</param>
        /// <param name="id">The unique identifier for the StudentAssessmentEducationOrganizationAssociation. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot identifier obtained from system version that all resources should match, if available. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentAssessmentEducationOrganizationAssociation&gt;</returns>
        Task<ApiResponse<List<RalvoBexStudentAssessmentEducationOrganizationAssociation>>> GetStudentAssessmentEducationOrganizationAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string educationOrganizationAssociationTypeDescriptor = null, int? educationOrganizationId = null, string assessmentIdentifier = null, string _namespace = null, string studentAssessmentIdentifier = null, string studentUniqueId = null, int? schoolYear = null, string id = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). If the resource has been modified since the last request, the resource will be returned. Otherwise, nothing is returned.
        /// </summary>
        /// <remarks>
        /// This GET operation retrieves a resource by the specified resource identifier. The &#x60;id&#x60; path parameter is only for the resource &#39;s &quot;id the  RalvoBex resource document and can be obtained by performing a HTTP GET operation on an RalvoBex collection resource and finding one of the returned JSON objects &#39;s &#x60;id&#x60; property value.
        /// </remarks>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Value Must Be: if-none-match You may provide the eTag value of a previous GET request.  If the resource has not changed, a 304 Not-Modified status code will be returned.  Otherwise, a 200 OK status code will be returned with the requested response. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot identifier obtained from system version that all resources should match, if available. (optional)</param>
        /// <returns>RalvoBexStudentAssessmentEducationOrganizationAssociation</returns>
        Task<RalvoBexStudentAssessmentEducationOrganizationAssociation> GetStudentAssessmentEducationOrganizationAssociationsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). If the resource has been modified since the last request, the resource will be returned. Otherwise, nothing is returned.
        /// </summary>
        /// <remarks>
        /// This GET operation retrieves a resource by the specified resource identifier. The &#x60;id&#x60; path parameter is only for the resource &#39;s &quot;id the  RalvoBex resource document and can be obtained by performing a HTTP GET operation on an RalvoBex collection resource and finding one of the returned JSON objects &#39;s &#x60;id&#x60; property value.
        /// </remarks>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Value Must Be: if-none-match You may provide the eTag value of a previous GET request.  If the resource has not changed, a 304 Not-Modified status code will be returned.  Otherwise, a 200 OK status code will be returned with the requested response. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot identifier obtained from system version that all resources should match, if available. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentAssessmentEducationOrganizationAssociation</returns>
        Task<ApiResponse<RalvoBexStudentAssessmentEducationOrganizationAssociation>> GetStudentAssessmentEducationOrganizationAssociationsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronous key-change feed for associations. It should use the same window as the
        /// deletion feed.
        /// </summary>
        Task<List<TrackedChangesRalvoBexStudentAssessmentEducationOrganizationAssociationKeyChange>> KeyChangesStudentAssessmentEducationOrganizationAssociationsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronous key-change feed wrapped in ApiResponse, for the status code and headers.
        /// </summary>
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentAssessmentEducationOrganizationAssociationKeyChange>>> KeyChangesStudentAssessmentEducationOrganizationAssociationsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. To avoid conflicts, unspecified optional properties should be transmitted as nulls in order to reconstitute absent resources. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error when the resource does not already exist.  To update a resource using POST, the client should follow the same pattern as a PUT request (i.e. include the resource \&quot;id\&quot; in the endpoint URL).
        /// </summary>
        /// <param name="studentAssessmentEducationOrganizationAssociation"></param>
        /// <returns></returns>
        Task PostStudentAssessmentEducationOrganizationAssociationAsync (RalvoBexStudentAssessmentEducationOrganizationAssociation studentAssessmentEducationOrganizationAssociation);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. To avoid conflicts, unspecified optional properties should be transmitted as nulls in order to reconstitute absent resources. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error when the resource does not already exist.  To update a resource using POST, the client should follow the same pattern as a PUT request (i.e. include the resource \&quot;id\&quot; in the endpoint URL).
        /// </summary>
        /// <param name="studentAssessmentEducationOrganizationAssociation"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> PostStudentAssessmentEducationOrganizationAssociationAsyncWithHttpInfo (RalvoBexStudentAssessmentEducationOrganizationAssociation studentAssessmentEducationOrganizationAssociation);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. To avoid conflicts, unspecified optional properties should be transmitted as nulls in order to reconstitute absent resources. PUT is considered an idempotent operation, which means that regardless of how many times the same resource is &quot;put&quot;, the result is the same. The difference between PUT and POST is that it requires the \&quot;id\&quot; in the end point, returns 404 on missing resources, and is idempotent.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="studentAssessmentEducationOrganizationAssociation"></param>
        /// <param name="ifMatch">Value Must Be: if-match You should provide the eTag value returned in the &quot;ETag&quot; header when performing a GET request.  This tells the API that you would like to update the resource only if it matches the specified eTag, which would imply that nothing has changed since the time you last retrieved the resource. If the resource has changed in the meantime server-side, a 412 Precondition-Failed status code will be returned and you will need to perform a GET request in order to obtain the resource ETag value. (optional)</param>
        /// <returns></returns>
        Task PutStudentAssessmentEducationOrganizationAssociationAsync (string id, RalvoBexStudentAssessmentEducationOrganizationAssociation studentAssessmentEducationOrganizationAssociation, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. To avoid conflicts, unspecified optional properties should be transmitted as nulls in order to reconstitute absent resources. PUT is considered an idempotent operation, which means that regardless of how many times the same resource is &quot;put&quot;, the result is the same. The difference between PUT and POST is that it requires the \&quot;id\&quot; in the end point, returns 404 on missing resources, and is idempotent.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="studentAssessmentEducationOrganizationAssociation"></param>
        /// <param name="ifMatch">Value Must Be: if-match You should provide the eTag value returned in the &quot;ETag&quot; header when performing a GET request.  This tells the API that you would like to update the resource only if it matches the specified eTag, which would imply that nothing has changed since the time you last retrieved the resource. If the resource has changed in the meantime server-side, a 412 Precondition-Failed status code will be returned and you will need to perform a GET request in order to obtain the resource ETag value. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> PutStudentAssessmentEducationOrganizationAssociationAsyncWithHttpInfo (string id, RalvoBexStudentAssessmentEducationOrganizationAssociation studentAssessmentEducationOrganizationAssociation, string ifMatch = null);
    }
}
