/*
 * Gives the client a typed surface for intervention class descriptor records: create, replace,
 * delete and fetch one by string id, list current ones with paging and change-version filters, and
 * list deleted ones. Each operation appears four times: plain or ApiResponse-returning, each in
 * blocking and Task form. An implementing class must provide all 24 members plus those of
 * IApiAccessor. Every member stands alone, and no call order is required by the interface itself.
 */
using System.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Changing a signature here breaks every implementing class and every caller that uses the
    /// changed member.
    /// </summary>
    public interface IInterventionClassDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required; ifMatch defaults to null and may be left out.
        /// </summary>
        void DeleteInterventionClassDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteInterventionClassDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Unlike GetInterventionClassDescriptors, this takes no totalCount flag and no integer id
        /// filter. Its result is a list of DeletedResource rather than of the descriptor type.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesInterventionClassDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesInterventionClassDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// offset and limit are int? while the change-version bounds are long?.
        /// interventionClassDescriptorId is an int?, unlike the string id used by the single-record
        /// methods.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInterventionClassDescriptor> GetInterventionClassDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionClassDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexInterventionClassDescriptor>> GetInterventionClassDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionClassDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one record rather than a list; ifNoneMatch and snapshotIdentifier are both
        /// optional and default to null.
        /// </summary>
        RalvoBexInterventionClassDescriptor GetInterventionClassDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexInterventionClassDescriptor> GetInterventionClassDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The descriptor is the whole input; there is no id parameter, unlike
        /// PutInterventionClassDescriptor.
        /// </summary>
        void PostInterventionClassDescriptor (RalvoBexInterventionClassDescriptor interventionClassDescriptor);
        ApiResponse<Object> PostInterventionClassDescriptorWithHttpInfo (RalvoBexInterventionClassDescriptor interventionClassDescriptor);
        /// <summary>
        /// Under C# rules, the ifMatch default used on a call comes from the type the caller holds:
        /// this interface's null when called through it, and the class's own default when called
        /// through the concrete type.
        /// </summary>
        void PutInterventionClassDescriptor (string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null);
        ApiResponse<Object> PutInterventionClassDescriptorWithHttpInfo (string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null);

        /// <summary>
        /// Returns a bare Task, so awaiting it gives no value; the next member returns
        /// Task&lt;ApiResponse&lt;Object&gt;&gt; for callers who need a result object.
        /// </summary>
        System.Threading.Tasks.Task DeleteInterventionClassDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInterventionClassDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesInterventionClassDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesInterventionClassDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same seven optional filters, in the same order, as the blocking
        /// GetInterventionClassDescriptors.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInterventionClassDescriptor>> GetInterventionClassDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionClassDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexInterventionClassDescriptor>>> GetInterventionClassDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionClassDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexInterventionClassDescriptor> GetInterventionClassDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInterventionClassDescriptor>> GetInterventionClassDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Matches the blocking PostInterventionClassDescriptor: one record, no optional arguments.
        /// </summary>
        System.Threading.Tasks.Task PostInterventionClassDescriptorAsync (RalvoBexInterventionClassDescriptor interventionClassDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInterventionClassDescriptorAsyncWithHttpInfo (RalvoBexInterventionClassDescriptor interventionClassDescriptor);
        System.Threading.Tasks.Task PutInterventionClassDescriptorAsync (string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null);
        /// <summary>
        /// As with every async wrapper form in these interfaces, "Async" comes before
        /// "WithHttpInfo" in the name.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInterventionClassDescriptorAsyncWithHttpInfo (string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null);
    }
}
