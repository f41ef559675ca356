/*
 * Declares the calendar operations a client must offer: delete one record by id, list deleted
 * records, query with filters, fetch one by id, create, and replace by id. Each operation comes as
 * a pair. The plain method returns the model, or nothing. Its WithHttpInfo twin returns
 * ApiResponse wrapping that same type, and void calls map to ApiResponse<Object>. The asynchronous
 * region mirrors the synchronous one member for member, wrapping each result in a Task. The
 * declarations impose no call order and hold no state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementers must supply all 24 members, 12 synchronous and 12 asynchronous, plus whatever
    /// IApiAccessor requires. Adding a member here breaks every existing implementation until it is
    /// added there too.
    /// </summary>
    public interface ICalendarsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// id is the only required argument; ifMatch defaults to null, so callers may leave it out.
        /// </summary>
        void DeleteCalendarById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteCalendarByIdWithHttpInfo (string id, string ifMatch = null);


        /// <summary>
        /// Returns a list of the same calendar model that GetCalendars returns. It takes the same
        /// four leading optional parameters as the query below, in the same order.
        /// </summary>
        List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar> DeletesCalendars (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar>> DeletesCalendarsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);


        /// <summary>
        /// All ten parameters are optional and nullable. schoolId and schoolYear are adjacent int?
        /// values, so a swapped positional call still compiles: GetCalendars(null, null, null,
        /// null, null, "A", 7, 3) sets schoolId to 7 and schoolYear to 3. Named arguments avoid
        /// this.
        /// </summary>
        List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar> GetCalendars (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null);

        ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar>> GetCalendarsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null);


        /// <summary>
        /// Reads take an optional ifNoneMatch string, while the delete and replace members take
        /// ifMatch instead.
        /// </summary>
        MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar GetCalendarsById (string id, string ifNoneMatch = null);

        ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar> GetCalendarsByIdWithHttpInfo (string id, string ifNoneMatch = null);


        /// <summary>
        /// Takes only the model, with no separate id, unlike PutCalendar, which passes the id apart
        /// from the body.
        /// </summary>
        void PostCalendar (MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar calendar);

        ApiResponse<Object> PostCalendarWithHttpInfo (MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar calendar);


        void PutCalendar (string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar calendar, string ifMatch = null);

        ApiResponse<Object> PutCalendarWithHttpInfo (string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar calendar, string ifMatch = null);


        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// Each async member keeps the parameter list and defaults of its synchronous twin, so
        /// changing one signature means changing its partner to keep the two regions in step.
        /// </summary>
        System.Threading.Tasks.Task DeleteCalendarByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// The suffix order here is AsyncWithHttpInfo, while the synchronous twin ends in
        /// WithHttpInfo alone.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCalendarByIdAsyncWithHttpInfo (string id, string ifMatch = null);


        System.Threading.Tasks.Task<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar>> DeletesCalendarsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar>>> DeletesCalendarsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);


        System.Threading.Tasks.Task<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar>> GetCalendarsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null);

        System.Threading.Tasks.Task<ApiResponse<List<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar>>> GetCalendarsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string calendarCode = null, int? schoolId = null, int? schoolYear = null, string calendarTypeDescriptor = null, string id = null);


        System.Threading.Tasks.Task<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar> GetCalendarsByIdAsync (string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar>> GetCalendarsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);


        System.Threading.Tasks.Task PostCalendarAsync (MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar calendar);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostCalendarAsyncWithHttpInfo (MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar calendar);


        /// <summary>
        /// Returns a bare Task because PutCalendar returns void; the WithHttpInfo form below
        /// carries ApiResponse&lt;Object&gt; instead.
        /// </summary>
        System.Threading.Tasks.Task PutCalendarAsync (string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar calendar, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutCalendarAsyncWithHttpInfo (string id, MelbeLix.Sdk.v3.Models.Resources.RalvoBexCalendar calendar, string ifMatch = null);


        #endregion Asynchronous Operations
    }
}
