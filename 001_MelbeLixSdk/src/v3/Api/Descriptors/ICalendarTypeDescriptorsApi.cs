/*
 * Declares the client contract for calendar type descriptors, typed as
 * RalvoBexCalendarTypeDescriptor, and extends IApiAccessor. It covers six operations: delete by
 * id, the Deletes listing, list retrieval, get by id, post and put. Each is offered synchronously
 * and asynchronously, and each of those has a WithHttpInfo variant that returns an ApiResponse
 * wrapper around the result. Every optional parameter defaults to null, so callers pass only what
 * they need.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Since it inherits IApiAccessor, an implementation can be used wherever that shared accessor
    /// contract is expected.
    /// </summary>
    public interface ICalendarTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is required and ifMatch is optional. The return is void;
        /// ApiResponse&lt;Object&gt; from the next member is the way to get the response wrapper.
        /// </summary>
        void DeleteCalendarTypeDescriptorById (string id, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteCalendarTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes no id, only four nullable int filters that all default to null, and returns a List
        /// of RalvoBexCalendarTypeDescriptor rather than void.
        /// </summary>
        List<RalvoBexCalendarTypeDescriptor> DeletesCalendarTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCalendarTypeDescriptor>> DeletesCalendarTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds totalCount and calendarTypeDescriptorId to the four filters shared with
        /// DeletesCalendarTypeDescriptors. With every argument optional, a call such as
        /// GetCalendarTypeDescriptors(offset: 0, limit: 10) leaves the rest null.
        /// </summary>
        List<RalvoBexCalendarTypeDescriptor> GetCalendarTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? calendarTypeDescriptorId = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCalendarTypeDescriptor>> GetCalendarTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? calendarTypeDescriptorId = null);
        /// <summary>
        /// Identifies the record by a string id, unlike the int? calendarTypeDescriptorId filter.
        /// It accepts an optional ifNoneMatch rather than ifMatch.
        /// </summary>
        RalvoBexCalendarTypeDescriptor GetCalendarTypeDescriptorsById (string id, string ifNoneMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<RalvoBexCalendarTypeDescriptor> GetCalendarTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Post needs only the model. Put below adds a required string id and an optional ifMatch.
        /// Neither returns a model, so their WithHttpInfo forms yield ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostCalendarTypeDescriptor (RalvoBexCalendarTypeDescriptor calendarTypeDescriptor);

        MelbeLix.Sdk.Client.ApiResponse<Object> PostCalendarTypeDescriptorWithHttpInfo (RalvoBexCalendarTypeDescriptor calendarTypeDescriptor);
        void PutCalendarTypeDescriptor (string id, RalvoBexCalendarTypeDescriptor calendarTypeDescriptor, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<Object> PutCalendarTypeDescriptorWithHttpInfo (string id, RalvoBexCalendarTypeDescriptor calendarTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async member matches its synchronous counterpart in parameters and defaults. It
        /// returns Task for the void forms and Task&lt;T&gt; where the synchronous form returns T.
        /// </summary>
        System.Threading.Tasks.Task DeleteCalendarTypeDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteCalendarTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexCalendarTypeDescriptor>> DeletesCalendarTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCalendarTypeDescriptor>>> DeletesCalendarTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexCalendarTypeDescriptor>> GetCalendarTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? calendarTypeDescriptorId = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCalendarTypeDescriptor>>> GetCalendarTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? calendarTypeDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexCalendarTypeDescriptor> GetCalendarTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexCalendarTypeDescriptor>> GetCalendarTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostCalendarTypeDescriptorAsync (RalvoBexCalendarTypeDescriptor calendarTypeDescriptor);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostCalendarTypeDescriptorAsyncWithHttpInfo (RalvoBexCalendarTypeDescriptor calendarTypeDescriptor);
        System.Threading.Tasks.Task PutCalendarTypeDescriptorAsync (string id, RalvoBexCalendarTypeDescriptor calendarTypeDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutCalendarTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexCalendarTypeDescriptor calendarTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
