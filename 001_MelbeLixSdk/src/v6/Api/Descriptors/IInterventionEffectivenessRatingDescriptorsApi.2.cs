/*
 * Declares a client contract for intervention effectiveness rating descriptors with seven
 * operations: delete by id, list deletions, list records, get by id, list key changes, create and
 * replace. Each operation comes in four shapes, giving 28 members: a plain synchronous call, a
 * synchronous WithHttpInfo call whose ApiResponse wraps the same payload, and Task-returning async
 * twins of both. Operations with no payload return void or Task in the plain shape and
 * ApiResponse<Object> in the WithHttpInfo shape. The interface holds no state and fixes no call
 * order, and it also carries the members it inherits from IApiAccessor.
 */
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// An implementing class must supply all 28 members, so adding an operation here means adding
    /// all four of its shapes. Default parameter values written here apply only to calls made
    /// through a variable of this interface type. A call on a variable of the implementing class
    /// uses that class's own defaults, so a changed default must be copied there for both kinds of
    /// call to behave alike.
    /// </summary>
    public interface IInterventionEffectivenessRatingDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// id is a string with no default and must always be passed, while ifMatch may be left out
        /// and then arrives as null. The plain form returns nothing, so a caller that needs the
        /// response wrapper uses the WithHttpInfo form below.
        /// </summary>
        void DeleteInterventionEffectivenessRatingDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteInterventionEffectivenessRatingDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// offset and limit are int?, while minChangeVersion and maxChangeVersion are long?, so a
        /// change-version window can go past the int range; for example,
        /// DeletesInterventionEffectivenessRatingDescriptors(limit: 100) passes null for offset,
        /// both versions, totalCount and snapshotIdentifier.
        /// </summary>
        List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorDelete> DeletesInterventionEffectivenessRatingDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorDelete>> DeletesInterventionEffectivenessRatingDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Only the record list adds interventionEffectivenessRatingDescriptorId, an int? filter
        /// placed before snapshotIdentifier. Its type differs from the string id taken by the ById,
        /// Put and Delete members, so one cannot be passed for the other without conversion.
        /// </summary>
        List<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns one descriptor rather than a list; because ifNoneMatch comes before
        /// snapshotIdentifier, asking for a snapshot without a condition needs a named argument, as
        /// in GetInterventionEffectivenessRatingDescriptorsById(id, snapshotIdentifier: snap).
        /// </summary>
        RalvoBexInterventionEffectivenessRatingDescriptor GetInterventionEffectivenessRatingDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same six parameters in the same order as the deletions list, so both change
        /// feeds can be paged with one set of values.
        /// </summary>
        List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange> KeyChangesInterventionEffectivenessRatingDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange>> KeyChangesInterventionEffectivenessRatingDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        void PostInterventionEffectivenessRatingDescriptor (RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);

        ApiResponse<Object> PostInterventionEffectivenessRatingDescriptorWithHttpInfo (RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);

        /// <summary>
        /// The model sits between id and ifMatch, and both of those are strings, so a positional
        /// call that swaps them still compiles; named arguments guard against that mix-up.
        /// </summary>
        void PutInterventionEffectivenessRatingDescriptor (string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);

        ApiResponse<Object> PutInterventionEffectivenessRatingDescriptorWithHttpInfo (string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);

        /// <summary>
        /// Every async member below keeps the parameters and defaults of its synchronous
        /// counterpart and wraps the same result in Task or Task&lt;T&gt;; in the WithHttpInfo
        /// twins, Async comes before WithHttpInfo in the name.
        /// </summary>
        Task DeleteInterventionEffectivenessRatingDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteInterventionEffectivenessRatingDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorDelete>> DeletesInterventionEffectivenessRatingDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorDelete>>> DeletesInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<List<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>>> GetInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange>> KeyChangesInterventionEffectivenessRatingDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexInterventionEffectivenessRatingDescriptorKeyChange>>> KeyChangesInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostInterventionEffectivenessRatingDescriptorAsync (RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        Task<ApiResponse<Object>> PostInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo (RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);

        Task PutInterventionEffectivenessRatingDescriptorAsync (string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo (string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);
    }
}
