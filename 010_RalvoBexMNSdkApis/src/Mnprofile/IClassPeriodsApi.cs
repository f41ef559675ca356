/*
 * Declares the operations an implementing class must supply for RalvoBexClassPeriod resources:
 * list and single reads, post, put, delete by id, and two TrackedChanges listings, one for deletes
 * and one for key changes. Each operation is declared four times: a plain and a WithHttpInfo form,
 * each in a synchronous and a Task-returning async flavour, with matching parameter lists. Apart
 * from the IApiAccessor members it inherits, the interface holds no state and fixes no order of
 * calls.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Mnprofile
{
    /// <summary>
    /// The operations on classPeriods, each plain and WithHttpInfo, sync and async.
    /// </summary>
    public interface IClassPeriodsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The plain delete is void, while its WithHttpInfo twin returns ApiResponse&lt;Object&gt;.
        /// Both take the required id first and an optional ifMatch that stays null when omitted.
        /// </summary>
        void DeleteclassPeriodById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteclassPeriodByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Has the same six-parameter shape as KeyChangesClassPeriods; only the element type of the
        /// returned list differs, here TrackedChangesRalvoBexClassPeriodDelete.
        /// </summary>
        List<TrackedChangesRalvoBexClassPeriodDelete> DeletesClassPeriods (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>> DeletesClassPeriodsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes nine optional parameters, two fewer than the calendar list: classPeriodName and
        /// schoolId sit between the shared paging and change-version parameters and id. A
        /// positional call must follow this order exactly, while named arguments such as schoolId:
        /// 7 avoid that dependence.
        /// </summary>
        List<RalvoBexClassPeriod> GetClassPeriods (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexClassPeriod>> GetClassPeriodsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Besides the required id, takes an optional ifNoneMatch and snapshotIdentifier, each null
        /// when left out. It returns a single RalvoBexClassPeriod rather than a list.
        /// </summary>
        RalvoBexClassPeriod GetClassPeriodsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexClassPeriod> GetClassPeriodsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexClassPeriodKeyChange entries. The long? bounds accept
        /// change versions above 2147483647, which offset and limit, being int?, cannot hold.
        /// </summary>
        List<TrackedChangesRalvoBexClassPeriodKeyChange> KeyChangesClassPeriods (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>> KeyChangesClassPeriodsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the resource alone. Unlike PutclassPeriod, there is no separate id argument to
        /// keep consistent with it.
        /// </summary>
        void PostclassPeriod (RalvoBexClassPeriod classPeriod);
        ApiResponse<Object> PostclassPeriodWithHttpInfo (RalvoBexClassPeriod classPeriod);
        /// <summary>
        /// Interface defaults bind at the call site, so changing ifMatch's default here alters
        /// every call made through IClassPeriodsApi, whatever default the implementing class
        /// declares.
        /// </summary>
        void PutclassPeriod (string id, RalvoBexClassPeriod classPeriod, string ifMatch = null);
        ApiResponse<Object> PutclassPeriodWithHttpInfo (string id, RalvoBexClassPeriod classPeriod, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Every async member returns Task or Task&lt;T&gt; to match its synchronous partner. A new
        /// operation needs all four forms declared to keep the pattern the rest of the interface
        /// follows.
        /// </summary>
        System.Threading.Tasks.Task DeleteclassPeriodByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteclassPeriodByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexClassPeriodDelete>> DeletesClassPeriodsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexClassPeriodDelete>>> DeletesClassPeriodsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexClassPeriod>> GetClassPeriodsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexClassPeriod>>> GetClassPeriodsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexClassPeriod> GetClassPeriodsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexClassPeriod>> GetClassPeriodsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexClassPeriodKeyChange>> KeyChangesClassPeriodsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexClassPeriodKeyChange>>> KeyChangesClassPeriodsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostclassPeriodAsync (RalvoBexClassPeriod classPeriod);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostclassPeriodAsyncWithHttpInfo (RalvoBexClassPeriod classPeriod);
        System.Threading.Tasks.Task PutclassPeriodAsync (string id, RalvoBexClassPeriod classPeriod, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutclassPeriodAsyncWithHttpInfo (string id, RalvoBexClassPeriod classPeriod, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
