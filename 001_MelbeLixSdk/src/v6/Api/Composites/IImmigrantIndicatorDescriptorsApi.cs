/*
 * Fixes the set of members an accessor needs for NeImmigrantIndicatorDescriptor records: delete
 * and replace by string id, create from a model, single and paged reads, and the two
 * TrackedChanges feeds for deletes and key changes. Nothing here holds state; data moves only
 * through parameters and return values, and the list reads page with int? offset and limit.
 */
using System;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Contract for immigrant indicator code-list entries. Implementations must also satisfy
    /// IApiAccessor. Its model types carry the Ne prefix rather than RalvoBex, and must be used as
    /// declared. Each operation has blocking, HttpInfo, async and async HttpInfo forms that share
    /// one parameter list.
    /// </summary>
    public interface IImmigrantIndicatorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a required id plus an optional ifMatch that stays null unless given.
        /// </summary>
        void DeleteImmigrantIndicatorDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; where the plain delete is void, giving callers the
        /// response wrapper without a typed body.
        /// </summary>
        ApiResponse<Object> DeleteImmigrantIndicatorDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every argument may be skipped. minChangeVersion and maxChangeVersion are long?, so they
        /// accept values beyond the int? range used by offset and limit.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesNeImmigrantIndicatorDescriptorDelete> DeletesImmigrantIndicatorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse< System.Collections.Generic.List<TrackedChangesNeImmigrantIndicatorDescriptorDelete> > DeletesImmigrantIndicatorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The int? immigrantIndicatorDescriptorId filter is sixth, so snapshotIdentifier is
        /// seventh here but sixth in the two feeds; named arguments avoid that mismatch.
        /// </summary>
        System.Collections.Generic.List<NeImmigrantIndicatorDescriptor> GetImmigrantIndicatorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? immigrantIndicatorDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse< System.Collections.Generic.List<NeImmigrantIndicatorDescriptor> > GetImmigrantIndicatorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? immigrantIndicatorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads one record by a required string id; ifNoneMatch and snapshotIdentifier are
        /// optional and null by default.
        /// </summary>
        NeImmigrantIndicatorDescriptor GetImmigrantIndicatorDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<NeImmigrantIndicatorDescriptor> GetImmigrantIndicatorDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameters, in the same order, as the Deletes feed; only the returned
        /// element type changes.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesNeImmigrantIndicatorDescriptorKeyChange> KeyChangesImmigrantIndicatorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse< System.Collections.Generic.List<TrackedChangesNeImmigrantIndicatorDescriptorKeyChange> > KeyChangesImmigrantIndicatorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the model alone, with no id or ifMatch, unlike the replace below.
        /// </summary>
        void PostImmigrantIndicatorDescriptor (NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor);
        ApiResponse<Object> PostImmigrantIndicatorDescriptorWithHttpInfo (NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor);
        /// <summary>
        /// Replace needs both the string id and the model; ifMatch comes last and may be left out.
        /// </summary>
        void PutImmigrantIndicatorDescriptor (string id, NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor, string ifMatch = null);
        ApiResponse<Object> PutImmigrantIndicatorDescriptorWithHttpInfo (string id, NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning forms start here, and each keeps the exact parameters of its blocking
        /// counterpart.
        /// </summary>
        System.Threading.Tasks.Task DeleteImmigrantIndicatorDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteImmigrantIndicatorDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Defaults on these async members are declared separately from the blocking ones, so
        /// changing a default on one form leaves the others unchanged.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesNeImmigrantIndicatorDescriptorDelete>> DeletesImmigrantIndicatorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesNeImmigrantIndicatorDescriptorDelete>>> DeletesImmigrantIndicatorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<NeImmigrantIndicatorDescriptor>> GetImmigrantIndicatorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? immigrantIndicatorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<NeImmigrantIndicatorDescriptor>>> GetImmigrantIndicatorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? immigrantIndicatorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Resolves to a single NeImmigrantIndicatorDescriptor, which the blocking read by id
        /// returns directly.
        /// </summary>
        System.Threading.Tasks.Task<NeImmigrantIndicatorDescriptor> GetImmigrantIndicatorDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<NeImmigrantIndicatorDescriptor>> GetImmigrantIndicatorDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesNeImmigrantIndicatorDescriptorKeyChange>> KeyChangesImmigrantIndicatorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesNeImmigrantIndicatorDescriptorKeyChange>>> KeyChangesImmigrantIndicatorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a plain Task, so the create call yields no value once awaited.
        /// </summary>
        System.Threading.Tasks.Task PostImmigrantIndicatorDescriptorAsync (NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostImmigrantIndicatorDescriptorAsyncWithHttpInfo (NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor);
        System.Threading.Tasks.Task PutImmigrantIndicatorDescriptorAsync (string id, NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// The last member. Its Task resolves to ApiResponse&lt;Object&gt;, matching the blocking
        /// replace with HttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutImmigrantIndicatorDescriptorAsyncWithHttpInfo (string id, NeImmigrantIndicatorDescriptor immigrantIndicatorDescriptor, string ifMatch = null);
    }
}
