/*
 * Declares the client contract for one descriptor resource: seven operations, each in four forms
 * (blocking, blocking with an ApiResponse wrapper, Task-based, and Task-based with the wrapper).
 * The plain forms return only the model or list, or nothing for delete, post and put. The
 * WithHttpInfo forms wrap that same type in ApiResponse, and use Object where the plain form is
 * void. Every argument after the id or body defaults to null, so callers pass only what they need.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation has to provide that interface's members as well
    /// as the 28 methods declared here.
    /// </summary>
    public interface IDisabilityDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the response itself must call the WithHttpInfo
        /// form on the next line, which takes the same two arguments.
        /// </summary>
        void DeleteDisabilityDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisabilityDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields tracked-change delete records, not descriptor models. All six arguments are
        /// nullable and default to null, so a call with no arguments is valid.
        /// </summary>
        List<TrackedChangesRalvoBexDisabilityDescriptorDelete> DeletesDisabilityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorDelete>> DeletesDisabilityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six arguments as the deletes query plus an int? disabilityDescriptorId
        /// filter. This identifier is an int, while the single-item lookup below takes a string id,
        /// so the two cannot be passed to each other unchanged.
        /// </summary>
        List<RalvoBexDisabilityDescriptor> GetDisabilityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexDisabilityDescriptor>> GetDisabilityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one descriptor for a string id. ifNoneMatch and snapshotIdentifier are optional.
        /// </summary>
        RalvoBexDisabilityDescriptor GetDisabilityDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisabilityDescriptor> GetDisabilityDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same argument list as the deletes query; only the element type of the returned list
        /// differs.
        /// </summary>
        List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange> KeyChangesDisabilityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>> KeyChangesDisabilityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes the model as its only input, while Put below also needs the string id of the
        /// record it targets.
        /// </summary>
        void PostDisabilityDescriptor(RalvoBexDisabilityDescriptor disabilityDescriptor);
        ApiResponse<Object> PostDisabilityDescriptorWithHttpInfo(RalvoBexDisabilityDescriptor disabilityDescriptor);
        void PutDisabilityDescriptor(string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDisabilityDescriptorWithHttpInfo(string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on are the Task-returning twins of the methods above, with the same arguments
        /// in the same order. A non-generic Task takes the place of void, and
        /// Task&lt;ApiResponse&lt;Object&gt;&gt; matches the void forms' WithHttpInfo result.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisabilityDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDescriptorDelete>> DeletesDisabilityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorDelete>>> DeletesDisabilityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexDisabilityDescriptor>> GetDisabilityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDescriptor>>> GetDisabilityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexDisabilityDescriptor> GetDisabilityDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisabilityDescriptor>> GetDisabilityDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>> KeyChangesDisabilityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDescriptorKeyChange>>> KeyChangesDisabilityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostDisabilityDescriptorAsync(RalvoBexDisabilityDescriptor disabilityDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDescriptorAsyncWithHttpInfo(RalvoBexDisabilityDescriptor disabilityDescriptor);
        System.Threading.Tasks.Task PutDisabilityDescriptorAsync(string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDescriptorAsyncWithHttpInfo(string id, RalvoBexDisabilityDescriptor disabilityDescriptor, string ifMatch = null);
    }
}
