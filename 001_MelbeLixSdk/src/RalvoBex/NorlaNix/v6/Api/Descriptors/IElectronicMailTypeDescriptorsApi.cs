/*
 * Declares the client contract for one descriptor resource as seven operations: delete by id, list
 * deletions, list records, get by id, list key changes, create and replace. Each operation comes
 * as a plain method that returns only the payload, or nothing, and a WithHttpInfo twin that
 * returns the same payload wrapped in ApiResponse. Every one of those fourteen is repeated as a
 * Task-returning Async version, for 28 methods in all. The list-style reads share the same
 * optional paging, change-version and snapshot arguments, so callers pass the same filter set to
 * all three.
 */
using System.Collections.Generic;
using RalvoBex.NorlaNix.Client;
using RalvoBex.NorlaNix.v6.Models.Descriptors;

namespace RalvoBex.NorlaNix.v6.Api.Descriptors
{
    /// <summary>
    /// Implementers must supply all 28 members below plus whatever IApiAccessor requires, because
    /// this interface inherits it.
    /// </summary>
    public interface IElectronicMailTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so a caller that needs the response details must use the WithHttpInfo twin
        /// on the next line instead. The id is a string, while the list filter on the records query
        /// is an int?, so the two cannot be swapped.
        /// </summary>
        void DeleteElectronicMailTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Carries no typed payload, only ApiResponse&lt;object&gt;, matching the void delete
        /// above.
        /// </summary>
        ApiResponse<object> DeleteElectronicMailTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are nullable and default to null, so a bare call such as
        /// DeletesElectronicMailTypeDescriptors() is legal and leaves every filter unset. The
        /// minChangeVersion and maxChangeVersion bounds are long? rather than int?.
        /// </summary>
        List<TrackedChangesRalvoBexElectronicMailTypeDescriptorDelete> DeletesElectronicMailTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexElectronicMailTypeDescriptorDelete>> DeletesElectronicMailTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same arguments as the deletions list plus electronicMailTypeDescriptorId, placed
        /// before snapshotIdentifier. Callers using positional arguments must account for that
        /// extra slot. For example, the snapshot is the sixth argument in the deletions list but
        /// the seventh here.
        /// </summary>
        List<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, whereas delete and replace take ifMatch. Both are optional strings
        /// defaulting to null.
        /// </summary>
        RalvoBexElectronicMailTypeDescriptor GetElectronicMailTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its argument list is identical to the deletions list, so a filter set built for one can
        /// be reused for the other. Only the element type of the result differs.
        /// </summary>
        List<TrackedChangesRalvoBexElectronicMailTypeDescriptorKeyChange> KeyChangesElectronicMailTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexElectronicMailTypeDescriptorKeyChange>> KeyChangesElectronicMailTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id and no ifMatch, unlike the replace method below. It
        /// returns void.
        /// </summary>
        void PostElectronicMailTypeDescriptor(RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);
        ApiResponse<object> PostElectronicMailTypeDescriptorWithHttpInfo(RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);
        /// <summary>
        /// Needs both the string id and the model. ifMatch stays optional and comes last.
        /// </summary>
        void PutElectronicMailTypeDescriptor(string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutElectronicMailTypeDescriptorWithHttpInfo(string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each Async method mirrors the synchronous method of the same name argument
        /// for argument, including defaults. A void result becomes Task, and T becomes
        /// Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteElectronicMailTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteElectronicMailTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexElectronicMailTypeDescriptorDelete>> DeletesElectronicMailTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexElectronicMailTypeDescriptorDelete>>> DeletesElectronicMailTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its Task wraps the same List type as the synchronous GetElectronicMailTypeDescriptors,
        /// and it keeps the extra id filter in the same position.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexElectronicMailTypeDescriptor>>> GetElectronicMailTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexElectronicMailTypeDescriptorKeyChange>> KeyChangesElectronicMailTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexElectronicMailTypeDescriptorKeyChange>>> KeyChangesElectronicMailTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create and replace return a plain Task, so awaiting them yields no payload. Use the
        /// WithHttpInfo variants to get an ApiResponse&lt;object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostElectronicMailTypeDescriptorAsync(RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostElectronicMailTypeDescriptorAsyncWithHttpInfo(RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);
        System.Threading.Tasks.Task PutElectronicMailTypeDescriptorAsync(string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutElectronicMailTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);
    }
}
