/*
 * Defines the client contract for survey course association records: a filtered list, a single
 * read by id, create, replace, delete, and a list of deleted records. Every operation is declared
 * four times with matching parameters, synchronous and asynchronous, each with a payload-only form
 * and a WithHttpInfo form returning ApiResponse. Because the list query's filters are mostly
 * strings, callers rely on parameter order and names staying fixed.
 */
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using System;
using System.Collections.Generic;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Any implementation must also meet the IApiAccessor members it inherits.
    /// </summary>
    public interface ISurveyCourseAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Void result; DeleteSurveyCourseAssociationByIdWithHttpInfo returns the
        /// ApiResponse&lt;Object&gt; a caller can inspect.
        /// </summary>
        void DeleteSurveyCourseAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyCourseAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts paging, change-version bounds and a snapshot identifier only, and returns
        /// DeletedResource entries.
        /// </summary>
        List<DeletedResource> DeletesSurveyCourseAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesSurveyCourseAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filter named _namespace carries a leading underscore because namespace is a reserved
        /// C# keyword and cannot be a bare parameter name. Eleven parameters default to null, and
        /// _namespace, surveyIdentifier, id and snapshotIdentifier are four adjacent strings, so a
        /// call such as GetSurveyCourseAssociations(limit: 10, educationOrganizationId: 5) with
        /// named arguments is clearer than a positional call, which would compile with those four
        /// in any order. The id filter is distinct from GetSurveyCourseAssociationsById.
        /// </summary>
        List<RalvoBexSurveyCourseAssociation> GetSurveyCourseAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSurveyCourseAssociation>> GetSurveyCourseAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch before snapshotIdentifier, unlike the ifMatch accepted by delete and
        /// put.
        /// </summary>
        RalvoBexSurveyCourseAssociation GetSurveyCourseAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSurveyCourseAssociation> GetSurveyCourseAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post carries no id argument; Put below takes the id and the body separately, and nothing
        /// here checks that they agree.
        /// </summary>
        void PostSurveyCourseAssociation(RalvoBexSurveyCourseAssociation surveyCourseAssociation);
        ApiResponse<Object> PostSurveyCourseAssociationWithHttpInfo(RalvoBexSurveyCourseAssociation surveyCourseAssociation);
        void PutSurveyCourseAssociation(string id, RalvoBexSurveyCourseAssociation surveyCourseAssociation, string ifMatch = null);
        ApiResponse<Object> PutSurveyCourseAssociationWithHttpInfo(string id, RalvoBexSurveyCourseAssociation surveyCourseAssociation, string ifMatch = null);
        /// <summary>
        /// Asynchronous counterparts start here, keeping each synchronous parameter list and
        /// default unchanged.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyCourseAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyCourseAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveyCourseAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveyCourseAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Must stay in step with the synchronous GetSurveyCourseAssociations list; a parameter
        /// added or moved in one place but not here leaves the two forms taking different arguments
        /// by position.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSurveyCourseAssociation>> GetSurveyCourseAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyCourseAssociation>>> GetSurveyCourseAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string courseCode = null, int? educationOrganizationId = null, string _namespace = null, string surveyIdentifier = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSurveyCourseAssociation> GetSurveyCourseAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyCourseAssociation>> GetSurveyCourseAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSurveyCourseAssociationAsync(RalvoBexSurveyCourseAssociation surveyCourseAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyCourseAssociationAsyncWithHttpInfo(RalvoBexSurveyCourseAssociation surveyCourseAssociation);
        System.Threading.Tasks.Task PutSurveyCourseAssociationAsync(string id, RalvoBexSurveyCourseAssociation surveyCourseAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyCourseAssociationAsyncWithHttpInfo(string id, RalvoBexSurveyCourseAssociation surveyCourseAssociation, string ifMatch = null);
    }
}
