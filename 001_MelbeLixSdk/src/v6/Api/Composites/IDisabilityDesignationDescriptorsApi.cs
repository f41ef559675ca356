/*
 * Declares a seven-operation client contract typed on the designation descriptor model and its
 * tracked-change delete and key-change records. Each operation has a blocking form and a
 * Task-based form with identical argument lists, and each of those has a WithHttpInfo variant that
 * returns ApiResponse around the plain result, or around Object where the plain result is void.
 * The member list has the same shape as the disability descriptor interface; only the model types
 * and the list filter name differ.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Inherits IApiAccessor, so any class implementing this contract must also meet that base
    /// interface.
    /// </summary>
    public interface IDisabilityDesignationDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Void by design of the signature: no result reaches the caller. The WithHttpInfo form
        /// below returns ApiResponse&lt;Object&gt; with the same id and optional ifMatch.
        /// </summary>
        void DeleteDisabilityDesignationDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisabilityDesignationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete entries.
        /// offset, limit, minChangeVersion, maxChangeVersion, totalCount and snapshotIdentifier are
        /// all optional and nullable, so any subset can be supplied by name.
        /// </summary>
        List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete> DeletesDisabilityDesignationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>> DeletesDisabilityDesignationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The one collection query with an extra filter argument.
        /// disabilityDesignationDescriptorId is int?, unlike the string id used by the single-item,
        /// delete and put methods, so callers holding one kind of identifier cannot reuse it for
        /// the other without converting it.
        /// </summary>
        List<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches a single designation descriptor by string id. ifNoneMatch and snapshotIdentifier
        /// may be omitted.
        /// </summary>
        RalvoBexDisabilityDesignationDescriptor GetDisabilityDesignationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the argument list of the deletes query above, but returns key-change
        /// records rather than delete records.
        /// </summary>
        List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange> KeyChangesDisabilityDesignationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>> KeyChangesDisabilityDesignationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model; no id argument exists, unlike the update method that
        /// follows.
        /// </summary>
        void PostDisabilityDesignationDescriptor(RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);
        ApiResponse<Object> PostDisabilityDesignationDescriptorWithHttpInfo(RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);
        /// <summary>
        /// Update requires both the string id and the full model. ifMatch is the only optional
        /// argument.
        /// </summary>
        void PutDisabilityDesignationDescriptor(string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDisabilityDesignationDescriptorWithHttpInfo(string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);
        /// <summary>
        /// Task-based counterparts begin here and follow the same order as the blocking block
        /// above. Each keeps its twin's arguments and defaults, returning a non-generic Task where
        /// the twin is void.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisabilityDesignationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDesignationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>> DeletesDisabilityDesignationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorDelete>>> DeletesDisabilityDesignationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async list query that also takes the int? disabilityDesignationDescriptorId filter,
        /// matching its blocking twin argument for argument.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDesignationDescriptor>>> GetDisabilityDesignationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDesignationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexDisabilityDesignationDescriptor> GetDisabilityDesignationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisabilityDesignationDescriptor>> GetDisabilityDesignationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>> KeyChangesDisabilityDesignationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDesignationDescriptorKeyChange>>> KeyChangesDisabilityDesignationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostDisabilityDesignationDescriptorAsync(RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDesignationDescriptorAsyncWithHttpInfo(RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor);
        System.Threading.Tasks.Task PutDisabilityDesignationDescriptorAsync(string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDesignationDescriptorAsyncWithHttpInfo(string id, RalvoBexDisabilityDesignationDescriptor disabilityDesignationDescriptor, string ifMatch = null);
    }
}
