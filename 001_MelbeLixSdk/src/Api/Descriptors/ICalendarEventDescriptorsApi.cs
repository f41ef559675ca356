/*
 * Declares, with no logic of its own, the calls a client makes for calendar event descriptors:
 * deleting by id, listing deletions and key changes, querying with filters, fetching by id,
 * requesting partitions, creating and replacing. Eight operations appear in four forms each. There
 * is a synchronous call returning the body, a synchronous WithHttpInfo call returning that body
 * inside ApiResponse, and Task-based Async versions of both. The four forms of one operation share
 * an identical parameter list, so a change to one signature has to be repeated in the other three.
 * All optional arguments are nullable and default to null, letting callers pass only the filters
 * they use.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;
using System.Collections.Generic;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so any implementation must satisfy that interface's members as well
    /// as the operations declared here.
    /// </summary>
    public interface ICalendarEventDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Needs only the id, and ifMatch is optional; the void return means a caller who wants the
        /// response wrapper must use the WithHttpInfo form.
        /// </summary>
        void DeleteCalendarEventDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Typed ApiResponse&lt;object&gt; because the plain delete has no body type to put in the
        /// wrapper; Post and Put follow the same pattern.
        /// </summary>
        ApiResponse<object> DeleteCalendarEventDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages with int? offset and limit, while the change-version bounds are long?, a wider
        /// type than the paging values.
        /// </summary>
        List<TrackedChangesRalvoBexCalendarEventDescriptorDelete> DeletesCalendarEventDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCalendarEventDescriptorDelete>> DeletesCalendarEventDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Offers two paging styles side by side, offset/limit and pageToken/pageSize, plus
        /// change-version bounds, totalCount, useSnapshot and one filter per descriptor field;
        /// _namespace carries its underscore because namespace is a reserved C# keyword.
        /// </summary>
        List<RalvoBexCalendarEventDescriptor> GetCalendarEventDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexCalendarEventDescriptor>> GetCalendarEventDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetches a single descriptor; besides the required id it takes an optional ifNoneMatch
        /// string and the useSnapshot flag shared with the other read calls.
        /// </summary>
        RalvoBexCalendarEventDescriptor GetCalendarEventDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexCalendarEventDescriptor> GetCalendarEventDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts the field filters and change-version bounds of GetCalendarEventDescriptors but
        /// none of offset, limit, pageToken, pageSize or totalCount, and adds an int? number; its
        /// result is InlineResponse200, a type not named for this descriptor.
        /// </summary>
        InlineResponse200 GetCalendarEventDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetCalendarEventDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Same parameter list as DeletesCalendarEventDescriptors; only the element type of the
        /// returned list, TrackedChangesRalvoBexCalendarEventDescriptorKeyChange, differs.
        /// </summary>
        List<TrackedChangesRalvoBexCalendarEventDescriptorKeyChange> KeyChangesCalendarEventDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCalendarEventDescriptorKeyChange>> KeyChangesCalendarEventDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes just the body, with no id and no ifMatch, unlike Put below.
        /// </summary>
        void PostCalendarEventDescriptor(RalvoBexCalendarEventDescriptor calendarEventDescriptor);
        ApiResponse<object> PostCalendarEventDescriptorWithHttpInfo(RalvoBexCalendarEventDescriptor calendarEventDescriptor);
        /// <summary>
        /// Receives the id separately from the descriptor body, with ifMatch optional as on delete.
        /// </summary>
        void PutCalendarEventDescriptor(string id, RalvoBexCalendarEventDescriptor calendarEventDescriptor, string ifMatch = null);
        ApiResponse<object> PutCalendarEventDescriptorWithHttpInfo(string id, RalvoBexCalendarEventDescriptor calendarEventDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async members repeat the synchronous ones above in the same order; a void return
        /// becomes Task and a value of type T becomes Task&lt;T&gt;.
        /// </summary>
        Task DeleteCalendarEventDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteCalendarEventDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexCalendarEventDescriptorDelete>> DeletesCalendarEventDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCalendarEventDescriptorDelete>>> DeletesCalendarEventDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes exactly the fifteen parameters of the synchronous query, in the same order, and no
        /// further argument.
        /// </summary>
        Task<List<RalvoBexCalendarEventDescriptor>> GetCalendarEventDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexCalendarEventDescriptor>>> GetCalendarEventDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexCalendarEventDescriptor> GetCalendarEventDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexCalendarEventDescriptor>> GetCalendarEventDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting this yields the same InlineResponse200 type that the synchronous partitions
        /// call returns.
        /// </summary>
        Task<InlineResponse200> GetCalendarEventDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetCalendarEventDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexCalendarEventDescriptorKeyChange>> KeyChangesCalendarEventDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCalendarEventDescriptorKeyChange>>> KeyChangesCalendarEventDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting this yields no value; the response wrapper comes only from the WithHttpInfo
        /// variant next to it.
        /// </summary>
        Task PostCalendarEventDescriptorAsync(RalvoBexCalendarEventDescriptor calendarEventDescriptor);
        Task<ApiResponse<object>> PostCalendarEventDescriptorAsyncWithHttpInfo(RalvoBexCalendarEventDescriptor calendarEventDescriptor);
        Task PutCalendarEventDescriptorAsync(string id, RalvoBexCalendarEventDescriptor calendarEventDescriptor, string ifMatch = null);
        /// <summary>
        /// Last of the 32 members: Put in its Async WithHttpInfo form, whose awaited value is
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        Task<ApiResponse<object>> PutCalendarEventDescriptorAsyncWithHttpInfo(string id, RalvoBexCalendarEventDescriptor calendarEventDescriptor, string ifMatch = null);
    }
}
