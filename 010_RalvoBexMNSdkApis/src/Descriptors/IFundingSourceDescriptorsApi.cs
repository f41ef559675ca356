/*
 * Declares the client-side contract for the funding source descriptor resource, with 28 methods of
 * its own across seven operations. Each operation is offered synchronously and as a Task, and
 * either bare or wrapped in Client.ApiResponse. No shared state or call order appears in the
 * contract, and every optional argument defaults to null. The list query's extra filter,
 * fundingSourceDescriptorId, sits sixth, before snapshotIdentifier.
 */
namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Contract for the funding source descriptor resource. Its model and change types carry the Mn
    /// prefix rather than the RalvoBex prefix used for financial collections, so the two families
    /// are not interchangeable even though their method sets line up.
    /// </summary>
    public interface IFundingSourceDescriptorsApi : RalvoBex.MN.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The id here is a string, while the filter on GetFundingSourceDescriptors is int?, so a
        /// value taken from one needs conversion before use in the other. Both parameters are
        /// strings, so a positional swap with ifMatch still compiles.
        /// </summary>
        void DeleteFundingSourceDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Wraps no payload, so the type argument is object. The Post and Put counterparts use the
        /// same shape.
        /// </summary>
        Client.ApiResponse<object> DeleteFundingSourceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// totalCount is bool?, so omitting it sends null rather than false; all three values are
        /// distinct to the callee. Every other parameter also defaults to null.
        /// </summary>
        System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnFundingSourceDescriptorDelete> DeletesFundingSourceDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnFundingSourceDescriptorDelete>> DeletesFundingSourceDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Because fundingSourceDescriptorId occupies the sixth slot, a positional
        /// snapshotIdentifier must move to seventh place compared with the Deletes and KeyChanges
        /// calls.
        /// </summary>
        System.Collections.Generic.List<Models.Descriptors.MnFundingSourceDescriptor> GetFundingSourceDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? fundingSourceDescriptorId = default, string snapshotIdentifier = null);
        Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.MnFundingSourceDescriptor>> GetFundingSourceDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? fundingSourceDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the same MnFundingSourceDescriptor type that Post and Put take as their body.
        /// ifNoneMatch and snapshotIdentifier are both optional strings, so named arguments keep
        /// them apart.
        /// </summary>
        Models.Descriptors.MnFundingSourceDescriptor GetFundingSourceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Client.ApiResponse<Models.Descriptors.MnFundingSourceDescriptor> GetFundingSourceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same six-parameter list as DeletesFundingSourceDescriptors and differs only in
        /// the KeyChange element type of the returned list.
        /// </summary>
        System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnFundingSourceDescriptorKeyChange> KeyChangesFundingSourceDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnFundingSourceDescriptorKeyChange>> KeyChangesFundingSourceDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Needs the model alone; no id or ifMatch parameter exists on the create path.
        /// </summary>
        void PostFundingSourceDescriptor(Models.Descriptors.MnFundingSourceDescriptor fundingSourceDescriptor);
        Client.ApiResponse<object> PostFundingSourceDescriptorWithHttpInfo(Models.Descriptors.MnFundingSourceDescriptor fundingSourceDescriptor);
        /// <summary>
        /// The id is given separately from the body. ifMatch, the last parameter, is optional and
        /// null when left out.
        /// </summary>
        void PutFundingSourceDescriptor(string id, Models.Descriptors.MnFundingSourceDescriptor fundingSourceDescriptor, string ifMatch = null);
        Client.ApiResponse<object> PutFundingSourceDescriptorWithHttpInfo(string id, Models.Descriptors.MnFundingSourceDescriptor fundingSourceDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on each synchronous member reappears with an Async name, the same parameters
        /// and defaults, and a Task or Task&lt;T&gt; result.
        /// </summary>
        System.Threading.Tasks.Task DeleteFundingSourceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<Client.ApiResponse<object>> DeleteFundingSourceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Same arguments as the synchronous Deletes call. Awaiting it yields the same list type.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnFundingSourceDescriptorDelete>> DeletesFundingSourceDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnFundingSourceDescriptorDelete>>> DeletesFundingSourceDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<Models.Descriptors.MnFundingSourceDescriptor>> GetFundingSourceDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? fundingSourceDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.MnFundingSourceDescriptor>>> GetFundingSourceDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? fundingSourceDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting it yields MnFundingSourceDescriptor, matching the synchronous get by id.
        /// </summary>
        System.Threading.Tasks.Task<Models.Descriptors.MnFundingSourceDescriptor> GetFundingSourceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Models.Descriptors.MnFundingSourceDescriptor>> GetFundingSourceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnFundingSourceDescriptorKeyChange>> KeyChangesFundingSourceDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.TrackedChangesMnFundingSourceDescriptorKeyChange>>> KeyChangesFundingSourceDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostFundingSourceDescriptorAsync(Models.Descriptors.MnFundingSourceDescriptor fundingSourceDescriptor);
        System.Threading.Tasks.Task<Client.ApiResponse<object>> PostFundingSourceDescriptorAsyncWithHttpInfo(Models.Descriptors.MnFundingSourceDescriptor fundingSourceDescriptor);
        /// <summary>
        /// The plain Task carries no result, so the caller must use the AsyncWithHttpInfo form that
        /// follows to read the ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PutFundingSourceDescriptorAsync(string id, Models.Descriptors.MnFundingSourceDescriptor fundingSourceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<Client.ApiResponse<object>> PutFundingSourceDescriptorAsyncWithHttpInfo(string id, Models.Descriptors.MnFundingSourceDescriptor fundingSourceDescriptor, string ifMatch = null);
    }
}
