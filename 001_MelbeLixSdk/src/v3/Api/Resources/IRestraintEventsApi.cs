/*
 * Declares the contract for restraint event operations: delete by id, a Deletes listing, a
 * filtered list query, fetch by id, post and put. Each operation comes as a synchronous method, a
 * synchronous WithHttpInfo method returning ApiResponse<T>, an Async method, and an
 * AsyncWithHttpInfo method returning Task<ApiResponse<T>>. All four share one parameter list and
 * null defaults, so they must change together.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementation provides those members as well as the 24
    /// restraint event methods.
    /// </summary>
    public interface IRestraintEventsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null. The void result exposes no response details; the WithHttpInfo
        /// twin does.
        /// </summary>
        void DeleteRestraintEventById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteRestraintEventByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging takes offset and limit, and the change-version range takes minChangeVersion and
        /// maxChangeVersion. All four are nullable, so any subset can be given.
        /// </summary>
        List<RalvoBexRestraintEvent> DeletesRestraintEvents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexRestraintEvent>> DeletesRestraintEventsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The 11 filters default to null. eventDate is the only DateTime? among them, and schoolId
        /// is an int? placed between two strings. Named arguments avoid passing a value to the
        /// wrong slot: GetRestraintEvents(schoolId: 10, limit: 5) sets two filters and leaves nine
        /// null.
        /// </summary>
        List<RalvoBexRestraintEvent> GetRestraintEvents(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, int? schoolId = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null);

        ApiResponse<List<RalvoBexRestraintEvent>> GetRestraintEventsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, int? schoolId = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null);
        /// <summary>
        /// Returns a single RalvoBexRestraintEvent. ifNoneMatch is optional.
        /// </summary>
        RalvoBexRestraintEvent GetRestraintEventsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexRestraintEvent> GetRestraintEventsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post sends the model alone, with no id argument.
        /// </summary>
        void PostRestraintEvent(RalvoBexRestraintEvent restraintEvent);

        ApiResponse<Object> PostRestraintEventWithHttpInfo(RalvoBexRestraintEvent restraintEvent);
        /// <summary>
        /// Put needs the id and the model, plus an optional ifMatch value.
        /// </summary>
        void PutRestraintEvent(string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);

        ApiResponse<Object> PutRestraintEventWithHttpInfo(string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);
        /// <summary>
        /// The Async members below mirror the synchronous ones in name, parameters and defaults.
        /// The WithHttpInfo variants wrap the result in ApiResponse inside the Task.
        /// </summary>
        Task DeleteRestraintEventByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteRestraintEventByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexRestraintEvent>> DeletesRestraintEventsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexRestraintEvent>>> DeletesRestraintEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Same 11 parameters in the same order as GetRestraintEvents.
        /// </summary>
        Task<List<RalvoBexRestraintEvent>> GetRestraintEventsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, int? schoolId = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null);

        Task<ApiResponse<List<RalvoBexRestraintEvent>>> GetRestraintEventsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string restraintEventIdentifier = null, int? schoolId = null, string studentUniqueId = null, string educationalEnvironmentDescriptor = null, DateTime? eventDate = null, string id = null);
        Task<RalvoBexRestraintEvent> GetRestraintEventsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexRestraintEvent>> GetRestraintEventsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostRestraintEventAsync(RalvoBexRestraintEvent restraintEvent);

        Task<ApiResponse<Object>> PostRestraintEventAsyncWithHttpInfo(RalvoBexRestraintEvent restraintEvent);
        Task PutRestraintEventAsync(string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);

        Task<ApiResponse<Object>> PutRestraintEventAsyncWithHttpInfo(string id, RalvoBexRestraintEvent restraintEvent, string ifMatch = null);
    }
}
