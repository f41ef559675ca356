/*
 * Defines the class period contract with the same operation set as the other resource interfaces.
 * Each operation has a plain and a WithHttpInfo form, offered both synchronously and as a Task.
 * Results are RalvoBexClassPeriod, a list of them, or nothing. Optional arguments are nullable and
 * default to null. One detail sets this contract apart: in the query, id is not the last
 * parameter, so positional calls must follow this interface's own order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementations supply 24 members here along with IApiAccessor's; the synchronous and
    /// asynchronous halves each hold 12.
    /// </summary>
    public interface IClassPeriodsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// id is required and ifMatch is optional, defaulting to null.
        /// </summary>
        void DeleteClassPeriodById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteClassPeriodByIdWithHttpInfo (string id, string ifMatch = null);


        /// <summary>
        /// Returns the same model type as the query, taking offset, limit, minChangeVersion and
        /// maxChangeVersion, all optional.
        /// </summary>
        List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod> DeletesClassPeriods (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod>> DeletesClassPeriodsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);


        /// <summary>
        /// Here id comes before officialAttendancePeriod, whereas in the other query methods id is
        /// last. A call such as GetClassPeriods(null, null, null, null, true, "P1", 5, "x", true)
        /// puts "x" in id and true in officialAttendancePeriod. Reusing an argument order from
        /// another interface would therefore misplace values, and a boolean in the id slot does not
        /// compile.
        /// </summary>
        List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod> GetClassPeriods (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, bool? officialAttendancePeriod = null);

        ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod>> GetClassPeriodsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, bool? officialAttendancePeriod = null);


        /// <summary>
        /// Takes the id plus an optional ifNoneMatch string, and returns a single
        /// RalvoBexClassPeriod.
        /// </summary>
        MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod GetClassPeriodsById (string id, string ifNoneMatch = null);

        ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod> GetClassPeriodsByIdWithHttpInfo (string id, string ifNoneMatch = null);


        /// <summary>
        /// Create takes only the classPeriod model; no id argument exists, unlike the replace
        /// method below.
        /// </summary>
        void PostClassPeriod (MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod classPeriod);

        ApiResponse<Object> PostClassPeriodWithHttpInfo (MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod classPeriod);


        /// <summary>
        /// Parameter order is id, then the body, then the optional ifMatch.
        /// </summary>
        void PutClassPeriod (string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod classPeriod, string ifMatch = null);

        ApiResponse<Object> PutClassPeriodWithHttpInfo (string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod classPeriod, string ifMatch = null);


        #endregion Synchronous Operations

        #region Asynchronous Operations

        System.Threading.Tasks.Task DeleteClassPeriodByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteClassPeriodByIdAsyncWithHttpInfo (string id, string ifMatch = null);


        System.Threading.Tasks.Task<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod>> DeletesClassPeriodsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod>>> DeletesClassPeriodsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);


        /// <summary>
        /// Keeps the same order as the synchronous query, including id before
        /// officialAttendancePeriod.
        /// </summary>
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod>> GetClassPeriodsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, bool? officialAttendancePeriod = null);

        System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod>>> GetClassPeriodsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string classPeriodName = null, int? schoolId = null, string id = null, bool? officialAttendancePeriod = null);


        /// <summary>
        /// Returns Task&lt;RalvoBexClassPeriod&gt;, while its WithHttpInfo twin wraps the same
        /// model in ApiResponse inside the Task.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod> GetClassPeriodsByIdAsync (string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod>> GetClassPeriodsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);


        System.Threading.Tasks.Task PostClassPeriodAsync (MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod classPeriod);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostClassPeriodAsyncWithHttpInfo (MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod classPeriod);


        System.Threading.Tasks.Task PutClassPeriodAsync (string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod classPeriod, string ifMatch = null);

        /// <summary>
        /// Void operations map to Task&lt;ApiResponse&lt;Object&gt;&gt; in their asynchronous
        /// wrapper form.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutClassPeriodAsyncWithHttpInfo (string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexClassPeriod classPeriod, string ifMatch = null);


        #endregion Asynchronous Operations
    }
}
