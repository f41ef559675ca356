/*
 * Declares the client contract for weapon descriptor records and holds no logic of its own. The
 * seven operations (post, put by id, delete by id, list, get by id, deletions feed, key-changes
 * feed) each come in four shapes: a plain synchronous call, a WithHttpInfo call returning
 * ApiResponse around that result, and an async Task form of each. List and feed calls share
 * offset, limit, minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier, all
 * nullable and defaulted to null. Single-record calls address a record by string id, while the
 * list filter uses an int? weaponDescriptorId.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors {
        /// <summary>
        /// Represents a collection of functions to interact with the weapon descriptor endpoints
        /// </summary>
        public interface IWeaponDescriptorsApi : IApiAccessor {
            /// <summary>
            /// Requires only the string id; ifMatch defaults to null, and the void return gives the
            /// caller no result to inspect.
            /// </summary>
            void DeleteWeaponDescriptorById(string id, string ifMatch = null);

            /// <summary>
            /// Returns ApiResponse&lt;object&gt; in place of void, which is the only synchronous
            /// way to get a response back from this delete.
            /// </summary>
            ApiResponse<object> DeleteWeaponDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

            /// <summary>
            /// DeletesWeaponDescriptors reads the feed of tracked deletions and returns
            /// TrackedChangesRalvoBexWeaponDescriptorDelete items. DeleteWeaponDescriptorById is the
            /// call that removes a record.
            /// </summary>
            List<TrackedChangesRalvoBexWeaponDescriptorDelete> DeletesWeaponDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            /// <summary>
            /// Takes the same six nullable arguments as the plain deletes feed and wraps the
            /// resulting list in ApiResponse.
            /// </summary>
            ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorDelete>> DeletesWeaponDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            /// <summary>
            /// All seven arguments are optional, so GetWeaponDescriptors(limit: 50) leaves the
            /// other six null; the change-version bounds take long values, while offset and limit
            /// take int.
            /// </summary>
            List<RalvoBexWeaponDescriptor> GetWeaponDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? weaponDescriptorId = null, string snapshotIdentifier = null);

            ApiResponse<List<RalvoBexWeaponDescriptor>> GetWeaponDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? weaponDescriptorId = null, string snapshotIdentifier = null);

            /// <summary>
            /// Only id is required; ifNoneMatch and snapshotIdentifier default to null.
            /// </summary>
            RalvoBexWeaponDescriptor GetWeaponDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

            /// <summary>
            /// Wraps a single RalvoBexWeaponDescriptor, not a list, in ApiResponse.
            /// </summary>
            ApiResponse<RalvoBexWeaponDescriptor> GetWeaponDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

            /// <summary>
            /// Shares the paging and change-version parameters of the deletes feed and returns
            /// TrackedChangesRalvoBexWeaponDescriptorKeyChange items.
            /// </summary>
            List<TrackedChangesRalvoBexWeaponDescriptorKeyChange> KeyChangesWeaponDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            /// <summary>
            /// The WithHttpInfo form of the key-changes feed, with its arguments unchanged.
            /// </summary>
            ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>> KeyChangesWeaponDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            /// <summary>
            /// Posting takes the model alone, with no id or ifMatch; compare PutWeaponDescriptor,
            /// which takes both.
            /// </summary>
            void PostWeaponDescriptor(RalvoBexWeaponDescriptor weaponDescriptor);

            ApiResponse<object> PostWeaponDescriptorWithHttpInfo(RalvoBexWeaponDescriptor weaponDescriptor);

            /// <summary>
            /// The target id is passed separately from the weaponDescriptor body, with ifMatch last
            /// and optional.
            /// </summary>
            void PutWeaponDescriptor(string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null);

            ApiResponse<object> PutWeaponDescriptorWithHttpInfo(string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null);

            /// <summary>
            /// From here the async members mirror the synchronous block one for one, keeping each
            /// parameter list and default; void becomes Task and T becomes Task&lt;T&gt;.
            /// </summary>
            Task DeleteWeaponDescriptorByIdAsync(string id, string ifMatch = null);

            Task<ApiResponse<object>> DeleteWeaponDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

            Task<List<TrackedChangesRalvoBexWeaponDescriptorDelete>> DeletesWeaponDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            Task<ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorDelete>>> DeletesWeaponDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            Task<List<RalvoBexWeaponDescriptor>> GetWeaponDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? weaponDescriptorId = null, string snapshotIdentifier = null);

            /// <summary>
            /// Same seven optional filters as GetWeaponDescriptors, with the list nested inside
            /// both Task and ApiResponse.
            /// </summary>
            Task<ApiResponse<List<RalvoBexWeaponDescriptor>>> GetWeaponDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? weaponDescriptorId = null, string snapshotIdentifier = null);

            Task<RalvoBexWeaponDescriptor> GetWeaponDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

            Task<ApiResponse<RalvoBexWeaponDescriptor>> GetWeaponDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

            Task<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>> KeyChangesWeaponDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            /// <summary>
            /// Async key-changes call with its HTTP details; the six arguments match
            /// KeyChangesWeaponDescriptors.
            /// </summary>
            Task<ApiResponse<List<TrackedChangesRalvoBexWeaponDescriptorKeyChange>>> KeyChangesWeaponDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

            Task PostWeaponDescriptorAsync(RalvoBexWeaponDescriptor weaponDescriptor);

            Task<ApiResponse<object>> PostWeaponDescriptorAsyncWithHttpInfo(RalvoBexWeaponDescriptor weaponDescriptor);

            Task PutWeaponDescriptorAsync(string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null);

            /// <summary>
            /// Async put returning the response wrapper; as in the synchronous form, id and the
            /// model are required and ifMatch is optional.
            /// </summary>
            Task<ApiResponse<object>> PutWeaponDescriptorAsyncWithHttpInfo(string id, RalvoBexWeaponDescriptor weaponDescriptor, string ifMatch = null);
        }
    }
