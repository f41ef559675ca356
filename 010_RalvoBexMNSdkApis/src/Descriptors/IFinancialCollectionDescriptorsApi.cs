/*
 * Declares the client-side contract for a descriptor resource whose model and change-record types
 * carry the RalvoBex prefix. It has 28 methods of its own, covering seven operations: delete by
 * id, list deletions, list, get by id, list key changes, create and replace. Each operation comes
 * in four forms, synchronous or Task-based, and returning the payload alone or wrapped in
 * Client.ApiResponse. The contract declares no shared state and no required call order, and every
 * optional parameter defaults to null.
 */
namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Inherits RalvoBex.MN.Sdk.Client.IApiAccessor, so an implementation must satisfy both
    /// contracts. Adding, removing or changing any member here breaks every implementing class at
    /// compile time.
    /// </summary>
    public interface IFinancialCollectionDescriptorsApi : RalvoBex.MN.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The id is a string, unlike the int? filter on GetFinancialCollectionDescriptors. ifMatch
        /// follows it as another string, so a positional call that swaps the two still compiles;
        /// naming the ifMatch argument avoids that.
        /// </summary>
        void DeleteFinancialCollectionDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// A void operation has no payload to wrap, so its WithHttpInfo form returns
        /// ApiResponse&lt;object&gt;. The Post and Put pairs below follow the same pattern.
        /// </summary>
        Client.ApiResponse<object> DeleteFinancialCollectionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are optional and null when omitted. For example,
        /// DeletesFinancialCollectionDescriptors() passes null for offset, limit, both change
        /// versions, totalCount and snapshotIdentifier. Change versions are long? while offset and
        /// limit are int?.
        /// </summary>
        System.Collections.Generic.List<Models.Descriptors.TrackedChangesRalvoBexFinancialCollectionDescriptorDelete> DeletesFinancialCollectionDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>> DeletesFinancialCollectionDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the first five parameters with Deletes and KeyChanges but inserts
        /// financialCollectionDescriptorId before snapshotIdentifier. A positional call copied from
        /// those methods with a string sixth argument therefore fails to compile against this int?
        /// slot.
        /// </summary>
        System.Collections.Generic.List<Models.Descriptors.RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? financialCollectionDescriptorId = default, string snapshotIdentifier = null);
        Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? financialCollectionDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are adjacent strings, so passing them positionally in
        /// the wrong order compiles. The returned model is the same type that Post and Put accept.
        /// </summary>
        Models.Descriptors.RalvoBexFinancialCollectionDescriptor GetFinancialCollectionDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Client.ApiResponse<Models.Descriptors.RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Matches the Deletes signature except for the element type of the returned list, so the
        /// two change lists can be queried with identical arguments.
        /// </summary>
        System.Collections.Generic.List<Models.Descriptors.TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange> KeyChangesFinancialCollectionDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>> KeyChangesFinancialCollectionDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id and no ifMatch. Put, by contrast, needs the id
        /// separately from the body.
        /// </summary>
        void PostFinancialCollectionDescriptor(Models.Descriptors.RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        Client.ApiResponse<object> PostFinancialCollectionDescriptorWithHttpInfo(Models.Descriptors.RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        /// <summary>
        /// The id travels apart from the model, and ifMatch is the only optional parameter here.
        /// </summary>
        void PutFinancialCollectionDescriptor(string id, Models.Descriptors.RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        Client.ApiResponse<object> PutFinancialCollectionDescriptorWithHttpInfo(string id, Models.Descriptors.RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        /// <summary>
        /// The async block mirrors the synchronous signatures one for one: Task where the
        /// synchronous form is void, and Task&lt;T&gt; where it returns T. Parameters and defaults
        /// match exactly, so moving a caller to async changes only the method name and adds an
        /// await.
        /// </summary>
        System.Threading.Tasks.Task DeleteFinancialCollectionDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Every wrapped async member uses the suffix order AsyncWithHttpInfo, not
        /// WithHttpInfoAsync.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<object>> DeleteFinancialCollectionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<Models.Descriptors.TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>> DeletesFinancialCollectionDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>>> DeletesFinancialCollectionDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<Models.Descriptors.RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? financialCollectionDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.RalvoBexFinancialCollectionDescriptor>>> GetFinancialCollectionDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? financialCollectionDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Models.Descriptors.RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Models.Descriptors.RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<Models.Descriptors.TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>> KeyChangesFinancialCollectionDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<System.Collections.Generic.List<Models.Descriptors.TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>>> KeyChangesFinancialCollectionDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostFinancialCollectionDescriptorAsync(Models.Descriptors.RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        System.Threading.Tasks.Task<Client.ApiResponse<object>> PostFinancialCollectionDescriptorAsyncWithHttpInfo(Models.Descriptors.RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        /// <summary>
        /// Returns a plain Task, so the caller sees no response data unless it uses the
        /// WithHttpInfo form on the next line.
        /// </summary>
        System.Threading.Tasks.Task PutFinancialCollectionDescriptorAsync(string id, Models.Descriptors.RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<Client.ApiResponse<object>> PutFinancialCollectionDescriptorAsyncWithHttpInfo(string id, Models.Descriptors.RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
    }
}
