/*
 * Declares the operations an implementing class must supply for RalvoBexCourseOffering resources:
 * filtered list reads, reads by id, post, put, delete by id, and TrackedChanges listings for
 * deletes and key changes. As in the other interfaces in this namespace, each operation has a
 * plain form, a WithHttpInfo form returning ApiResponse, and async versions of both returning
 * Task. It extends IApiAccessor and holds no state, so no call order is required among its
 * members.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on courseOfferings, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface ICourseOfferingsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// id is required and ifMatch is optional, defaulting to null. The plain form returns
        /// nothing; DeletecourseOfferingByIdWithHttpInfo returns ApiResponse&lt;Object&gt; for the
        /// same arguments.
        /// </summary>
        void DeletecourseOfferingById (string id, string ifMatch = null);
        ApiResponse<Object> DeletecourseOfferingByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, while minChangeVersion and maxChangeVersion are long?, so the
        /// two kinds of bound do not share a range. totalCount is a bool? and can be true, false or
        /// left null.
        /// </summary>
        List<TrackedChangesRalvoBexCourseOfferingDelete> DeletesCourseOfferings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>> DeletesCourseOfferingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// With thirteen optional parameters, this is the longest list in these interfaces. It
        /// accepts both schoolId and educationOrganizationId, and three adjacent strings:
        /// sessionName, courseCode and then id. A positional call like GetCourseOfferings(null, 50)
        /// sets only limit to 50, but swapping two adjacent strings still compiles, so named
        /// arguments are the safer form here.
        /// </summary>
        List<RalvoBexCourseOffering> GetCourseOfferings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCourseOffering>> GetCourseOfferingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexCourseOffering. Besides the required id, it takes ifNoneMatch
        /// and snapshotIdentifier, both defaulting to null.
        /// </summary>
        RalvoBexCourseOffering GetCourseOfferingsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCourseOffering> GetCourseOfferingsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its parameter list with DeletesCourseOfferings and returns
        /// TrackedChangesRalvoBexCourseOfferingKeyChange entries instead of delete entries.
        /// </summary>
        List<TrackedChangesRalvoBexCourseOfferingKeyChange> KeyChangesCourseOfferings (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>> KeyChangesCourseOfferingsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the offering as its sole argument; no id or ifMatch is passed, unlike
        /// PutcourseOffering.
        /// </summary>
        void PostcourseOffering (RalvoBexCourseOffering courseOffering);
        ApiResponse<Object> PostcourseOfferingWithHttpInfo (RalvoBexCourseOffering courseOffering);
        /// <summary>
        /// id, body and optional ifMatch, in that order. The interface's null default for ifMatch
        /// governs calls made through ICourseOfferingsApi, whatever the implementing class
        /// declares.
        /// </summary>
        void PutcourseOffering (string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);
        ApiResponse<Object> PutcourseOfferingWithHttpInfo (string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// The non-generic Task carries no result, only completion. The WithHttpInfo variant wraps
        /// ApiResponse&lt;Object&gt; in Task&lt;T&gt; for callers that need it.
        /// </summary>
        System.Threading.Tasks.Task DeletecourseOfferingByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletecourseOfferingByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseOfferingDelete>> DeletesCourseOfferingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseOfferingDelete>>> DeletesCourseOfferingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same thirteen parameters in the same order as GetCourseOfferings and wraps its
        /// List&lt;RalvoBexCourseOffering&gt; result in Task&lt;T&gt;. Any change to the filter
        /// list needs repeating across all four list forms.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexCourseOffering>> GetCourseOfferingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCourseOffering>>> GetCourseOfferingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCourseOffering> GetCourseOfferingsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseOffering>> GetCourseOfferingsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCourseOfferingKeyChange>> KeyChangesCourseOfferingsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCourseOfferingKeyChange>>> KeyChangesCourseOfferingsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostcourseOfferingAsync (RalvoBexCourseOffering courseOffering);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostcourseOfferingAsyncWithHttpInfo (RalvoBexCourseOffering courseOffering);
        System.Threading.Tasks.Task PutcourseOfferingAsync (string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutcourseOfferingAsyncWithHttpInfo (string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
