/*
 * Declares the client contract for calendar dates, typed on RalvoBexCalendarDate. It offers the
 * same six operations, each as a blocking call, a blocking call wrapped in ApiResponse, and Task
 * versions of both. The list query filters by date, calendar code, school, school year and id, on
 * top of paging and change-version parameters, and uses DateTime for the date filter.
 */
using System;

using System.Collections.Generic;

using System.Threading.Tasks;

using MelbeLix.Sdk.v3.Models.Resources;

using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor, so implementers must provide those members in addition to the 24
    /// here.
    /// </summary>
    public interface ICalendarDatesApi : IApiAccessor
    {
        void DeleteCalendarDateById (string id, string ifMatch = null);
        ApiResponse<object> DeleteCalendarDateByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of RalvoBexCalendarDate; its only inputs are four nullable int bounds.
        /// </summary>
        List<RalvoBexCalendarDate> DeletesCalendarDates (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexCalendarDate>> DeletesCalendarDatesWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Has ten optional parameters. GetCalendarDates(schoolId: 255901, calendarCode: "A1") sets
        /// two filters and leaves eight null.
        /// </summary>
        List<RalvoBexCalendarDate> GetCalendarDates (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? date = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string id = null);
        ApiResponse<List<RalvoBexCalendarDate>> GetCalendarDatesWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? date = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string id = null);
        /// <summary>
        /// Only id is required, and ifNoneMatch defaults to null.
        /// </summary>
        RalvoBexCalendarDate GetCalendarDatesById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexCalendarDate> GetCalendarDatesByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostCalendarDate (RalvoBexCalendarDate calendarDate);
        ApiResponse<object> PostCalendarDateWithHttpInfo (RalvoBexCalendarDate calendarDate);
        /// <summary>
        /// The id and calendarDate body are both required; ifMatch alone is optional.
        /// </summary>
        void PutCalendarDate (string id, RalvoBexCalendarDate calendarDate, string ifMatch = null);
        ApiResponse<object> PutCalendarDateWithHttpInfo (string id, RalvoBexCalendarDate calendarDate, string ifMatch = null);
        Task DeleteCalendarDateByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteCalendarDateByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<RalvoBexCalendarDate>> DeletesCalendarDatesAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexCalendarDate>>> DeletesCalendarDatesAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes the same ten optional parameters in the same order as the blocking list query.
        /// </summary>
        Task<List<RalvoBexCalendarDate>> GetCalendarDatesAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? date = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string id = null);
        Task<ApiResponse<List<RalvoBexCalendarDate>>> GetCalendarDatesAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? date = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string id = null);
        Task<RalvoBexCalendarDate> GetCalendarDatesByIdAsync (string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexCalendarDate>> GetCalendarDatesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        Task PostCalendarDateAsync (RalvoBexCalendarDate calendarDate);
        Task<ApiResponse<object>> PostCalendarDateAsyncWithHttpInfo (RalvoBexCalendarDate calendarDate);
        Task PutCalendarDateAsync (string id, RalvoBexCalendarDate calendarDate, string ifMatch = null);
        Task<ApiResponse<object>> PutCalendarDateAsyncWithHttpInfo (string id, RalvoBexCalendarDate calendarDate, string ifMatch = null);
    }
}
