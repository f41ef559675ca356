/*
 * Declares, without any implementation, the client calls for calendar type descriptors: removal by
 * id, listings of deletions and key changes, a filtered query, a lookup by id, a partitions
 * request, and create and replace. Each of the eight operations comes in four shapes. There is a
 * synchronous call giving the body, a synchronous WithHttpInfo call giving ApiResponse around the
 * body, and an Async Task version of each. Within one operation the four shapes take the same
 * parameters in the same order, so editing one signature means editing all four. Optional
 * arguments are nullable and default to null, so a caller supplies only what it needs.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;
using System.Collections.Generic;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class has to provide that interface's members in
    /// addition to the ones listed here.
    /// </summary>
    public interface ICalendarTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch may be left null; the plain form returns nothing, so the
        /// WithHttpInfo form is the way to obtain a response wrapper.
        /// </summary>
        void DeleteCalendarTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Wraps object rather than a model type because a delete has no body to return, matching
        /// the Post and Put wrappers.
        /// </summary>
        ApiResponse<object> DeleteCalendarTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexCalendarTypeDescriptorDelete entries; paging values are
        /// int?, while minChangeVersion and maxChangeVersion are long?.
        /// </summary>
        List<TrackedChangesRalvoBexCalendarTypeDescriptorDelete> DeletesCalendarTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCalendarTypeDescriptorDelete>> DeletesCalendarTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts offset/limit and pageToken/pageSize together, along with change-version bounds,
        /// totalCount, useSnapshot and a filter for each descriptor field; the underscore in
        /// _namespace is there because namespace is a C# keyword and cannot be a plain identifier.
        /// </summary>
        List<RalvoBexCalendarTypeDescriptor> GetCalendarTypeDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexCalendarTypeDescriptor>> GetCalendarTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Looks up one descriptor by its required id, with ifNoneMatch and useSnapshot both
        /// optional.
        /// </summary>
        RalvoBexCalendarTypeDescriptor GetCalendarTypeDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexCalendarTypeDescriptor> GetCalendarTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Drops offset, limit, pageToken, pageSize and totalCount from the query's parameters and
        /// adds int? number, keeping the other filters; the return type is InlineResponse200, whose
        /// name is not tied to calendar type descriptors.
        /// </summary>
        InlineResponse200 GetCalendarTypeDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetCalendarTypeDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same parameters as DeletesCalendarTypeDescriptors; the listed element type,
        /// TrackedChangesRalvoBexCalendarTypeDescriptorKeyChange, is the only difference.
        /// </summary>
        List<TrackedChangesRalvoBexCalendarTypeDescriptorKeyChange> KeyChangesCalendarTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCalendarTypeDescriptorKeyChange>> KeyChangesCalendarTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create needs nothing but the descriptor body; it has no id argument and no ifMatch.
        /// </summary>
        void PostCalendarTypeDescriptor(RalvoBexCalendarTypeDescriptor calendarTypeDescriptor);
        ApiResponse<object> PostCalendarTypeDescriptorWithHttpInfo(RalvoBexCalendarTypeDescriptor calendarTypeDescriptor);
        /// <summary>
        /// Takes the target id apart from the body, plus an optional ifMatch like the delete call.
        /// </summary>
        void PutCalendarTypeDescriptor(string id, RalvoBexCalendarTypeDescriptor calendarTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutCalendarTypeDescriptorWithHttpInfo(string id, RalvoBexCalendarTypeDescriptor calendarTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here every synchronous member reappears in the same order as an Async member, with
        /// void turned into Task and a result type T turned into Task&lt;T&gt;.
        /// </summary>
        Task DeleteCalendarTypeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteCalendarTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexCalendarTypeDescriptorDelete>> DeletesCalendarTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCalendarTypeDescriptorDelete>>> DeletesCalendarTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Same fifteen parameters as GetCalendarTypeDescriptors, with no argument added for the
        /// asynchronous form.
        /// </summary>
        Task<List<RalvoBexCalendarTypeDescriptor>> GetCalendarTypeDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexCalendarTypeDescriptor>>> GetCalendarTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexCalendarTypeDescriptor> GetCalendarTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexCalendarTypeDescriptor>> GetCalendarTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Await to get the InlineResponse200 that the synchronous partitions call returns
        /// directly.
        /// </summary>
        Task<InlineResponse200> GetCalendarTypeDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetCalendarTypeDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexCalendarTypeDescriptorKeyChange>> KeyChangesCalendarTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCalendarTypeDescriptorKeyChange>>> KeyChangesCalendarTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Completes with no value; a caller wanting the response wrapper should await the
        /// WithHttpInfo variant instead.
        /// </summary>
        Task PostCalendarTypeDescriptorAsync(RalvoBexCalendarTypeDescriptor calendarTypeDescriptor);
        Task<ApiResponse<object>> PostCalendarTypeDescriptorAsyncWithHttpInfo(RalvoBexCalendarTypeDescriptor calendarTypeDescriptor);
        Task PutCalendarTypeDescriptorAsync(string id, RalvoBexCalendarTypeDescriptor calendarTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Closes the interface with Put in Async WithHttpInfo form, whose awaited result is
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        Task<ApiResponse<object>> PutCalendarTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexCalendarTypeDescriptor calendarTypeDescriptor, string ifMatch = null);
    }
}
