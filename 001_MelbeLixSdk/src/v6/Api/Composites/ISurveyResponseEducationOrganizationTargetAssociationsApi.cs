/*
 * Declares the client contract for a third collection, typed over
 * RalvoBexSurveyResponseEducationOrganizationTargetAssociation. It has the same seven operations
 * in four forms each: blocking, blocking WithHttpInfo wrapping the result in ApiResponse<T>,
 * Task-returning, and Task-returning WithHttpInfo. The void operations use ApiResponse<Object> in
 * their WithHttpInfo forms. Its list query differs from the other two collections by taking an
 * int? educationOrganizationId among its filters. No fields, state or required call order are
 * declared. Only id and the request body are mandatory anywhere.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so implementers carry those members too. Because the declaration is
    /// public, any added member without a default body is a breaking change for every implementing
    /// class in and outside this assembly.
    /// </summary>
    public interface ISurveyResponseEducationOrganizationTargetAssociationsApi : global::MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional. DeleteSurveyResponseEducationOrganizationTargetAssociationById(id)
        /// compiles with ifMatch null.
        /// </summary>
        void DeleteSurveyResponseEducationOrganizationTargetAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyResponseEducationOrganizationTargetAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Shares the offset, limit, minChangeVersion, maxChangeVersion, totalCount and
        /// snapshotIdentifier arguments with the key-change member below. Passing minChangeVersion:
        /// 10, maxChangeVersion: 20 gives both members the same long values.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationDelete> DeletesSurveyResponseEducationOrganizationTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationDelete>> DeletesSurveyResponseEducationOrganizationTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// After the five shared paging and version arguments come educationOrganizationId,
        /// _namespace, surveyIdentifier, surveyResponseIdentifier, id and snapshotIdentifier.
        /// educationOrganizationId is int? rather than string, so a caller must pass a number or
        /// null. _namespace keeps its underscore because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation> GetSurveyResponseEducationOrganizationTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>> GetSurveyResponseEducationOrganizationTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is required. The two trailing strings default to null, so passing only id and
        /// snapshotIdentifier needs a named argument to skip ifNoneMatch.
        /// </summary>
        RalvoBexSurveyResponseEducationOrganizationTargetAssociation GetSurveyResponseEducationOrganizationTargetAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveyResponseEducationOrganizationTargetAssociation> GetSurveyResponseEducationOrganizationTargetAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six optional arguments as the Deletes member, and its element type is the
        /// matching TrackedChanges key-change type.
        /// </summary>
        List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationKeyChange> KeyChangesSurveyResponseEducationOrganizationTargetAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationKeyChange>> KeyChangesSurveyResponseEducationOrganizationTargetAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The association body is the sole, mandatory argument.
        /// </summary>
        void PostSurveyResponseEducationOrganizationTargetAssociation(RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);
        ApiResponse<Object> PostSurveyResponseEducationOrganizationTargetAssociationWithHttpInfo(RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);
        /// <summary>
        /// id and the body are both required and come before the optional ifMatch. Reordering id
        /// and ifMatch would still compile because both are strings.
        /// </summary>
        void PutSurveyResponseEducationOrganizationTargetAssociation(string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);
        ApiResponse<Object> PutSurveyResponseEducationOrganizationTargetAssociationWithHttpInfo(string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);
        /// <summary>
        /// From here the members repeat the blocking ones as Task-returning forms with identical
        /// parameter lists. Void operations return plain Task, and the rest return Task&lt;T&gt; of
        /// the same payload or ApiResponse&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyResponseEducationOrganizationTargetAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyResponseEducationOrganizationTargetAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationDelete>> DeletesSurveyResponseEducationOrganizationTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationDelete>>> DeletesSurveyResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same eleven arguments in the same order as the blocking list query, including the int?
        /// educationOrganizationId.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>> GetSurveyResponseEducationOrganizationTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>>> GetSurveyResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string surveyResponseIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveyResponseEducationOrganizationTargetAssociation> GetSurveyResponseEducationOrganizationTargetAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyResponseEducationOrganizationTargetAssociation>> GetSurveyResponseEducationOrganizationTargetAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the blocking key-change query with all six arguments optional.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationKeyChange>> KeyChangesSurveyResponseEducationOrganizationTargetAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSurveyResponseEducationOrganizationTargetAssociationKeyChange>>> KeyChangesSurveyResponseEducationOrganizationTargetAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyResponseEducationOrganizationTargetAssociationAsync(RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo(RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation);
        System.Threading.Tasks.Task PutSurveyResponseEducationOrganizationTargetAssociationAsync(string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);
        /// <summary>
        /// The last member, which returns Task&lt;ApiResponse&lt;Object&gt;&gt;, since Put carries
        /// no payload.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyResponseEducationOrganizationTargetAssociationAsyncWithHttpInfo(string id, RalvoBexSurveyResponseEducationOrganizationTargetAssociation surveyResponseEducationOrganizationTargetAssociation, string ifMatch = null);
    }
}
