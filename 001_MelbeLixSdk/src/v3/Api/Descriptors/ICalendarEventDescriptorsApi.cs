/*
 * Declares the client contract for calendar event descriptor records of type
 * RalvoBexCalendarEventDescriptor, and extends IApiAccessor. Six operations are declared: delete
 * by id, the Deletes listing, list retrieval, get by id, post and put. Each comes in four forms.
 * The plain synchronous form returns the model, a list or nothing. The WithHttpInfo form returns
 * an ApiResponse wrapper instead. The Async and AsyncWithHttpInfo forms return Tasks of the same
 * results. Every optional argument defaults to null.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Because the interface inherits IApiAccessor, any implementation also meets that shared
    /// client contract.
    /// </summary>
    public interface ICalendarEventDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns nothing. A caller who needs the response wrapper uses the WithHttpInfo form
        /// below, which takes the same id and optional ifMatch.
        /// </summary>
        void DeleteCalendarEventDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Takes the same arguments as the void form. The payload type is Object because no model
        /// type is declared for this operation.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteCalendarEventDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Unlike the by-id delete, this takes no id and returns a List of descriptors. All four
        /// filters are nullable with null defaults, so a caller can name only the ones needed, for
        /// example limit: 25.
        /// </summary>
        List<RalvoBexCalendarEventDescriptor> DeletesCalendarEventDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCalendarEventDescriptor>> DeletesCalendarEventDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes the four filters of the Deletes method plus totalCount (bool?) and
        /// calendarEventDescriptorId (int?). Since every argument is optional, a call with no
        /// arguments compiles.
        /// </summary>
        List<RalvoBexCalendarEventDescriptor> GetCalendarEventDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? calendarEventDescriptorId = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCalendarEventDescriptor>> GetCalendarEventDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? calendarEventDescriptorId = null);
        /// <summary>
        /// The id here is a string, while the calendarEventDescriptorId filter above is an int?.
        /// The optional value is named ifNoneMatch, not the ifMatch used by delete and put.
        /// </summary>
        RalvoBexCalendarEventDescriptor GetCalendarEventDescriptorsById (string id, string ifNoneMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<RalvoBexCalendarEventDescriptor> GetCalendarEventDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the model, while Put below also requires the id and accepts an optional
        /// ifMatch. Both are void, and their WithHttpInfo forms return ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostCalendarEventDescriptor (RalvoBexCalendarEventDescriptor calendarEventDescriptor);

        MelbeLix.Sdk.Client.ApiResponse<Object> PostCalendarEventDescriptorWithHttpInfo (RalvoBexCalendarEventDescriptor calendarEventDescriptor);
        void PutCalendarEventDescriptor (string id, RalvoBexCalendarEventDescriptor calendarEventDescriptor, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<Object> PutCalendarEventDescriptorWithHttpInfo (string id, RalvoBexCalendarEventDescriptor calendarEventDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async member has the same parameters and defaults as the synchronous member whose
        /// name lacks Async. Its result is wrapped in a Task, or is a bare Task for the void forms.
        /// </summary>
        System.Threading.Tasks.Task DeleteCalendarEventDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteCalendarEventDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexCalendarEventDescriptor>> DeletesCalendarEventDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCalendarEventDescriptor>>> DeletesCalendarEventDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexCalendarEventDescriptor>> GetCalendarEventDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? calendarEventDescriptorId = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCalendarEventDescriptor>>> GetCalendarEventDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? calendarEventDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexCalendarEventDescriptor> GetCalendarEventDescriptorsByIdAsync (string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexCalendarEventDescriptor>> GetCalendarEventDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostCalendarEventDescriptorAsync (RalvoBexCalendarEventDescriptor calendarEventDescriptor);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostCalendarEventDescriptorAsyncWithHttpInfo (RalvoBexCalendarEventDescriptor calendarEventDescriptor);
        System.Threading.Tasks.Task PutCalendarEventDescriptorAsync (string id, RalvoBexCalendarEventDescriptor calendarEventDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutCalendarEventDescriptorAsyncWithHttpInfo (string id, RalvoBexCalendarEventDescriptor calendarEventDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
