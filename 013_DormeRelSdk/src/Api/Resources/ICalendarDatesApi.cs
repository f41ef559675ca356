/*
 * Declares calendar-date calls returning ApiResponse: a delete by id with an optional ifMatch, a
 * list query whose arguments all default to null, and a create from a RalvoBexCalendarDate.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface ICalendarDatesApi : IApiAccessor
    {
        ApiResponse<Object> DeleteCalendarDateByIdWithHttpInfo (string id, string ifMatch = null);
        ApiResponse<List<RalvoBexCalendarDate>> GetCalendarDatesWithHttpInfo (int? offset = null, int? limit = null, bool? totalCount = null, DateTime? date = null, string calendarCode = null, long? schoolId = null, string id = null);
        ApiResponse<Object> PostCalendarDateWithHttpInfo (RalvoBexCalendarDate calendarDate);
    }
}
