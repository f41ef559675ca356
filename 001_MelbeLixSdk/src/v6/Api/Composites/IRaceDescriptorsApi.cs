/*
 * Declares the client contract for race descriptors, grouping seven operations: delete by id,
 * deletion feed, list, get by id, key-change feed, create, and replace. Each is exposed
 * synchronously and as a Task, and each of those comes in a plain form and a WithHttpInfo form
 * returning ApiResponse. Within an operation the four forms share one parameter list, so callers
 * choose among them only by return shape and blocking style.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementing types take on IApiAccessor as well as the 28 members below. Any member added
    /// here must be added to every implementer.
    /// </summary>
    public interface IRaceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Nothing is returned here, while the WithHttpInfo twin returns ApiResponse&lt;Object&gt;.
        /// ifMatch defaults to null.
        /// </summary>
        void DeleteRaceDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteRaceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Each argument is optional and null by default. A call such as
        /// DeletesRaceDescriptors(offset: 50, limit: 25) leaves the version bounds, totalCount and
        /// snapshotIdentifier null.
        /// </summary>
        List<TrackedChangesRalvoBexRaceDescriptorDelete> DeletesRaceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorDelete>> DeletesRaceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Adds raceDescriptorId (int?) sixth, so snapshotIdentifier is the seventh argument here
        /// but the sixth in the two feed methods.
        /// </summary>
        List<RalvoBexRaceDescriptor> GetRaceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexRaceDescriptor>> GetRaceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a string id, unlike the int? filter on the list above, so values must be converted
        /// between the two.
        /// </summary>
        RalvoBexRaceDescriptor GetRaceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexRaceDescriptor> GetRaceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Shares its exact parameter list with DeletesRaceDescriptors and differs only in
        /// returning KeyChange entries.
        /// </summary>
        List<TrackedChangesRalvoBexRaceDescriptorKeyChange> KeyChangesRaceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>> KeyChangesRaceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Only the body is passed. Put below additionally needs an id.
        /// </summary>
        void PostRaceDescriptor(RalvoBexRaceDescriptor raceDescriptor);
        ApiResponse<Object> PostRaceDescriptorWithHttpInfo(RalvoBexRaceDescriptor raceDescriptor);

        /// <summary>
        /// id and raceDescriptor are required, and ifMatch is optional and last.
        /// </summary>
        void PutRaceDescriptor(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutRaceDescriptorWithHttpInfo(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);

        /// <summary>
        /// The Async members repeat the synchronous set in the same order, with Task in place of
        /// void and Task&lt;T&gt; in place of T.
        /// </summary>
        Task DeleteRaceDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteRaceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexRaceDescriptorDelete>> DeletesRaceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorDelete>>> DeletesRaceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same argument positions as GetRaceDescriptors, including raceDescriptorId sixth.
        /// </summary>
        Task<List<RalvoBexRaceDescriptor>> GetRaceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexRaceDescriptor>>> GetRaceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? raceDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexRaceDescriptor> GetRaceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexRaceDescriptor>> GetRaceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>> KeyChangesRaceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexRaceDescriptorKeyChange>>> KeyChangesRaceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Awaiting yields no value. Use the WithHttpInfo form below when the response wrapper is
        /// needed.
        /// </summary>
        Task PostRaceDescriptorAsync(RalvoBexRaceDescriptor raceDescriptor);
        Task<ApiResponse<Object>> PostRaceDescriptorAsyncWithHttpInfo(RalvoBexRaceDescriptor raceDescriptor);

        /// <summary>
        /// Mirrors PutRaceDescriptor's arguments exactly.
        /// </summary>
        Task PutRaceDescriptorAsync(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutRaceDescriptorAsyncWithHttpInfo(string id, RalvoBexRaceDescriptor raceDescriptor, string ifMatch = null);

    }
}
