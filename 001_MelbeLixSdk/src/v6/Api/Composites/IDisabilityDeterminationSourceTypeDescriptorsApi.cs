/*
 * Declares the client contract for the determination source type descriptor resource: delete by
 * id, list deletes, list items, get by id, list key changes, post and put. Each comes in blocking
 * and Task-based forms, and each of those has a WithHttpInfo variant that wraps the result in
 * ApiResponse. The shape matches the two disability descriptor interfaces member for member. Only
 * the model type, the two tracked-change record types and the name of the list query's int? filter
 * change.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Derives from IApiAccessor; implementers must satisfy its members along with the 28 declared
    /// in this body.
    /// </summary>
    public interface IDisabilityDeterminationSourceTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Removes by string id and returns nothing. The optional ifMatch defaults to null, so a
        /// one-argument call compiles.
        /// </summary>
        void DeleteDisabilityDeterminationSourceTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same arguments as the line above, but the result comes back as
        /// ApiResponse&lt;Object&gt;, since there is no model to return.
        /// </summary>
        ApiResponse<Object> DeleteDisabilityDeterminationSourceTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete records.
        /// All six arguments are nullable with null defaults, so the list can be requested with no
        /// arguments at all.
        /// </summary>
        List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete> DeletesDisabilityDeterminationSourceTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>> DeletesDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds the int? disabilityDeterminationSourceTypeDescriptorId filter to the six shared
        /// query arguments. It is a nullable int, whereas the get-by-id, delete and put methods
        /// identify a record by string, so the two identifiers are typed differently throughout
        /// this interface.
        /// </summary>
        List<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single-item lookup by string id; ifNoneMatch and snapshotIdentifier are optional.
        /// </summary>
        RalvoBexDisabilityDeterminationSourceTypeDescriptor GetDisabilityDeterminationSourceTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange> KeyChangesDisabilityDeterminationSourceTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>> KeyChangesDisabilityDeterminationSourceTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model, with no id and no optional arguments.
        /// </summary>
        void PostDisabilityDeterminationSourceTypeDescriptor(RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);
        ApiResponse<Object> PostDisabilityDeterminationSourceTypeDescriptorWithHttpInfo(RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);
        /// <summary>
        /// Put needs the string id first, then the model; ifMatch is optional and defaults to null.
        /// </summary>
        void PutDisabilityDeterminationSourceTypeDescriptor(string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDisabilityDeterminationSourceTypeDescriptorWithHttpInfo(string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning block starts here and mirrors the methods above, in the same order
        /// and with the same argument lists and defaults. A plain Task replaces void.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisabilityDeterminationSourceTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisabilityDeterminationSourceTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>> DeletesDisabilityDeterminationSourceTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorDelete>>> DeletesDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async list query carrying the same int? filter as its blocking twin, wrapped in
        /// Task&lt;List&lt;...&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisabilityDeterminationSourceTypeDescriptor>>> GetDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disabilityDeterminationSourceTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexDisabilityDeterminationSourceTypeDescriptor> GetDisabilityDeterminationSourceTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisabilityDeterminationSourceTypeDescriptor>> GetDisabilityDeterminationSourceTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>> KeyChangesDisabilityDeterminationSourceTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The nesting reads outward from the record type: the list of key-change records, then the
        /// ApiResponse wrapper, then the Task.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisabilityDeterminationSourceTypeDescriptorKeyChange>>> KeyChangesDisabilityDeterminationSourceTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostDisabilityDeterminationSourceTypeDescriptorAsync(RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisabilityDeterminationSourceTypeDescriptorAsyncWithHttpInfo(RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor);
        /// <summary>
        /// Async update keeps the blocking form's argument order (id, model, then optional
        /// ifMatch), so a switch between the two forms needs no reordering.
        /// </summary>
        System.Threading.Tasks.Task PutDisabilityDeterminationSourceTypeDescriptorAsync(string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisabilityDeterminationSourceTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexDisabilityDeterminationSourceTypeDescriptor disabilityDeterminationSourceTypeDescriptor, string ifMatch = null);
    }
}
