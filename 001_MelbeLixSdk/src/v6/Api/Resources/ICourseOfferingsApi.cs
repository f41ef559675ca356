/*
 * Declares the client contract for course offering resources. It mirrors the competency objective
 * contract: a filtered list read, a read by id, create, replace, delete by id, and listings of
 * tracked deletions and key changes. Each operation comes as a plain synchronous call, a
 * synchronous WithHttpInfo call that returns an ApiResponse wrapper, and Task-based asynchronous
 * versions of both. Optional parameters default to null, so only what the caller supplies is set.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Resources;
using MelbeLix.Sdk.v6.Models.Resources;
using System;
using System.Collections.Generic;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor, so implementations satisfy that contract as well as the course
    /// offering operations.
    /// </summary>
    public interface ICourseOfferingsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The void form gives no result on success. The WithHttpInfo form on the next line returns
        /// ApiResponse&lt;Object&gt; for callers that need the wrapper. ifMatch defaults to null.
        /// </summary>
        void DeleteCourseOfferingById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteCourseOfferingByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deletion records typed TrackedChangesRalvoBexCourseOfferingDelete. Paging uses
        /// int? offset and limit, while the change-version window uses long? bounds, and each of
        /// these is optional.
        /// </summary>
        List<TrackedChangesRalvoBexCourseOfferingDelete> DeletesCourseOfferings(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>> DeletesCourseOfferingsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Nine optional filters follow totalCount. Four of them (schoolId, schoolYear,
        /// educationOrganizationId, instructionalTimePlanned) are int? and the rest are strings. A
        /// caller filtering by one school passes it by name, for example GetCourseOfferings(offset:
        /// 0, limit: 100, schoolId: 17), and leaves the others null.
        /// </summary>
        List<RalvoBexCourseOffering> GetCourseOfferings(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCourseOffering>> GetCourseOfferingsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexCourseOffering. Only id is required; ifNoneMatch and
        /// snapshotIdentifier default to null.
        /// </summary>
        RalvoBexCourseOffering GetCourseOfferingsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCourseOffering> GetCourseOfferingsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns key-change records typed TrackedChangesRalvoBexCourseOfferingKeyChange. It takes
        /// the same six paging and version parameters as DeletesCourseOfferings.
        /// </summary>
        List<TrackedChangesRalvoBexCourseOfferingKeyChange> KeyChangesCourseOfferings(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>> KeyChangesCourseOfferingsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the body. Put, two lines below, takes the id apart from the body and an
        /// optional ifMatch.
        /// </summary>
        void PostCourseOffering(RalvoBexCourseOffering courseOffering);
        ApiResponse<Object> PostCourseOfferingWithHttpInfo(RalvoBexCourseOffering courseOffering);
        void PutCourseOffering(string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);
        ApiResponse<Object> PutCourseOfferingWithHttpInfo(string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each asynchronous member copies its synchronous signature. It returns Task where the
        /// synchronous form is void and Task&lt;T&gt; where it returns T.
        /// </summary>
        System.Threading.Tasks.Task DeleteCourseOfferingByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCourseOfferingByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseOfferingDelete>> DeletesCourseOfferingsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>>> DeletesCourseOfferingsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCourseOffering>> GetCourseOfferingsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseOffering>>> GetCourseOfferingsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCourseOffering> GetCourseOfferingsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseOffering>> GetCourseOfferingsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseOfferingKeyChange>> KeyChangesCourseOfferingsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>>> KeyChangesCourseOfferingsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCourseOfferingAsync(RalvoBexCourseOffering courseOffering);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCourseOfferingAsyncWithHttpInfo(RalvoBexCourseOffering courseOffering);
        System.Threading.Tasks.Task PutCourseOfferingAsync(string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCourseOfferingAsyncWithHttpInfo(string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);
        #endregion Asynchronous Operations
    }

}
