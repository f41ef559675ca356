/*
 * Declares the client contract for RalvoBexTransportationTypeDescriptor records: listing them with
 * paging and field filters, fetching one by id, partition queries, creating, replacing and
 * deleting one, and reading tracked delete and key-change lists. Its 32 methods form eight
 * operations, and each operation appears four times. Those four forms are a plain synchronous
 * method, a synchronous WithHttpInfo method whose ApiResponse<T> wraps the plain method's result
 * type (Object where the plain one is void), and Task-returning Async versions of both. The
 * signatures impose no call order. Every parameter except id and the descriptor body defaults to
 * null.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// The interface inherits IApiAccessor. The sixteen synchronous members come first and their
    /// async counterparts follow in the same order, so changing one operation's parameters means
    /// editing four matching signatures.
    /// </summary>
    public interface ITransportationTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes one descriptor by id, with ifMatch optional and null by default. The void return
        /// yields nothing, so call the WithHttpInfo variant below when the response object is
        /// needed.
        /// </summary>
        void DeleteTransportationTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteTransportationTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked delete entries rather than descriptors. Paging uses offset and limit
        /// only, and there are no code, description or date filters. minChangeVersion and
        /// maxChangeVersion are long?, so either bound can be omitted by leaving it null.
        /// </summary>
        List<TrackedChangesRalvoBexTransportationTypeDescriptorDelete> DeletesTransportationTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexTransportationTypeDescriptorDelete>> DeletesTransportationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// This is the widest query: it accepts both offset/limit and pageToken/pageSize paging
        /// pairs, plus one nullable filter per descriptor field. _namespace carries a leading
        /// underscore because namespace is a reserved C# keyword.
        /// </summary>
        List<RalvoBexTransportationTypeDescriptor> GetTransportationTypeDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexTransportationTypeDescriptor>> GetTransportationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetches a single descriptor. Besides id it takes only the optional ifNoneMatch string
        /// and useSnapshot flag, with no paging or field filters.
        /// </summary>
        RalvoBexTransportationTypeDescriptor GetTransportationTypeDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexTransportationTypeDescriptor> GetTransportationTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same field filters and change-version bounds as the list query, but replaces
        /// all paging parameters with one optional number. It returns InlineResponse200 instead of
        /// descriptor objects.
        /// </summary>
        InlineResponse200 GetTransportationTypeDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetTransportationTypeDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Its parameter list matches DeletesTransportationTypeDescriptors exactly, but its
        /// elements are key-change entries.
        /// </summary>
        List<TrackedChangesRalvoBexTransportationTypeDescriptorKeyChange> KeyChangesTransportationTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexTransportationTypeDescriptorKeyChange>> KeyChangesTransportationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creation takes only the descriptor body, with no id and no ifMatch argument, unlike Put.
        /// </summary>
        void PostTransportationTypeDescriptor (RalvoBexTransportationTypeDescriptor transportationTypeDescriptor);
        ApiResponse<Object> PostTransportationTypeDescriptorWithHttpInfo (RalvoBexTransportationTypeDescriptor transportationTypeDescriptor);
        /// <summary>
        /// Replacement needs both the id and the full descriptor; ifMatch is its only optional
        /// argument.
        /// </summary>
        void PutTransportationTypeDescriptor (string id, RalvoBexTransportationTypeDescriptor transportationTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTransportationTypeDescriptorWithHttpInfo (string id, RalvoBexTransportationTypeDescriptor transportationTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Each async member from here on repeats the parameters and defaults of the synchronous
        /// member with the same base name. Void operations become a non-generic Task and the rest
        /// become Task&lt;T&gt; of the synchronous return type.
        /// </summary>
        System.Threading.Tasks.Task DeleteTransportationTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTransportationTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTransportationTypeDescriptorDelete>> DeletesTransportationTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTransportationTypeDescriptorDelete>>> DeletesTransportationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same fifteen optional arguments as GetTransportationTypeDescriptors and
        /// completes with the same list type.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexTransportationTypeDescriptor>> GetTransportationTypeDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTransportationTypeDescriptor>>> GetTransportationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexTransportationTypeDescriptor> GetTransportationTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTransportationTypeDescriptor>> GetTransportationTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Resolves to InlineResponse200 like its synchronous twin, so partition results never
        /// arrive as descriptor objects.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetTransportationTypeDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetTransportationTypeDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTransportationTypeDescriptorKeyChange>> KeyChangesTransportationTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTransportationTypeDescriptorKeyChange>>> KeyChangesTransportationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostTransportationTypeDescriptorAsync (RalvoBexTransportationTypeDescriptor transportationTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTransportationTypeDescriptorAsyncWithHttpInfo (RalvoBexTransportationTypeDescriptor transportationTypeDescriptor);
        /// <summary>
        /// Completes without a value. Await PutTransportationTypeDescriptorAsyncWithHttpInfo
        /// instead to get the ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutTransportationTypeDescriptorAsync (string id, RalvoBexTransportationTypeDescriptor transportationTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTransportationTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexTransportationTypeDescriptor transportationTypeDescriptor, string ifMatch = null);
    }
}
