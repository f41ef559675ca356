/*
 * Declares the calendar-date methods an accessor must offer: delete by id, a filtered list
 * returning RalvoBexCalendarDate items, and a post.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICalendarDatesApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so it may be omitted.
        /// </summary>
        ApiResponse<Object> DeleteCalendarDateByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every filter, including the DateTime? date, is nullable with a null default, so callers
        /// name only the ones they need.
        /// </summary>
        ApiResponse<List<RalvoBexCalendarDate>> GetCalendarDatesWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, DateTime? date = null, long? schoolId = null, string id = null, bool? useSnapshot = null);
        ApiResponse<Object> PostCalendarDateWithHttpInfo(RalvoBexCalendarDate calendarDate);
    }
}
