/*
 * Declares the calls a client can make on one descriptor resource: delete by id, list deletions,
 * list or fetch records, request partitions, list key changes, create and replace. Each call comes
 * as a pair. One form returns only the payload, or nothing, and a WithHttpInfo twin returns it
 * wrapped in ApiResponse. Every pair is declared again further down as Task-returning Async
 * methods with the same parameters. Optional inputs are nullable and default to null, so what an
 * omitted argument means is left to the implementing class.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Extending IApiAccessor means any implementation must also satisfy that base contract. The
    /// sync and Async halves have matching parameter lists, so a caller can switch forms without
    /// changing arguments.
    /// </summary>
    public interface INeglectedOrDelinquentProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so a caller who needs the response status or headers for this delete must
        /// use the WithHttpInfo form. The id has no default and must always be given, while ifMatch
        /// may be left null.
        /// </summary>
        void DeleteNeglectedOrDelinquentProgramServiceDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// The payload is typed Object because no body model is declared for a delete. The useful
        /// content is the ApiResponse wrapper itself.
        /// </summary>
        ApiResponse<Object> DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Paging here uses only offset and limit. The change-version bounds are long rather than
        /// int, so values beyond the int range can be passed. The key-change call takes this same
        /// parameter list.
        /// </summary>
        List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorDelete> DeletesNeglectedOrDelinquentProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorDelete>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Offers two paging styles side by side, offset/limit and pageToken/pageSize. Nothing in
        /// the signature stops both from being sent together. The parameter _namespace carries an
        /// underscore because namespace is a reserved C# keyword.
        /// </summary>
        List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Unlike the delete and put calls, this one takes ifNoneMatch rather than ifMatch. It also
        /// takes useSnapshot, which is the only filter besides id.
        /// </summary>
        RalvoBexNeglectedOrDelinquentProgramServiceDescriptor GetNeglectedOrDelinquentProgramServiceDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the list call's filters but replaces the paging arguments with a single number. It
        /// returns InlineResponse200, the same model type the network purpose interface uses for
        /// its partitions call, so that type is not specific to this resource.
        /// </summary>
        InlineResponse200 GetNeglectedOrDelinquentProgramServiceDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetNeglectedOrDelinquentProgramServiceDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorKeyChange> KeyChangesNeglectedOrDelinquentProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorKeyChange>> KeyChangesNeglectedOrDelinquentProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes only the body and no separate id. In its void form, nothing comes back to the
        /// caller, including any identifier assigned to the new record.
        /// </summary>
        void PostNeglectedOrDelinquentProgramServiceDescriptor(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);

        ApiResponse<Object> PostNeglectedOrDelinquentProgramServiceDescriptorWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);

        /// <summary>
        /// The id is passed apart from the body, so the two can be supplied independently. Adding
        /// ifMatch is optional.
        /// </summary>
        void PutNeglectedOrDelinquentProgramServiceDescriptor(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);

        ApiResponse<Object> PutNeglectedOrDelinquentProgramServiceDescriptorWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// Start of the Task-returning half. A plain Task stands in for each void method, and
        /// Task&lt;T&gt; stands in for each value-returning one.
        /// </summary>
        System.Threading.Tasks.Task DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The suffix order is Async followed by WithHttpInfo. Implementations and callers must use
        /// that exact spelling.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorDelete>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorDelete>>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same fifteen optional parameters in the same order as the sync list call. This
        /// matters because callers may pass them positionally.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>>> GetNeglectedOrDelinquentProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<InlineResponse200> GetNeglectedOrDelinquentProgramServiceDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetNeglectedOrDelinquentProgramServiceDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorKeyChange>> KeyChangesNeglectedOrDelinquentProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorKeyChange>>> KeyChangesNeglectedOrDelinquentProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Mirrors the sync create, and the awaited Task carries no result.
        /// </summary>
        System.Threading.Tasks.Task PostNeglectedOrDelinquentProgramServiceDescriptorAsync(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostNeglectedOrDelinquentProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);
        System.Threading.Tasks.Task PutNeglectedOrDelinquentProgramServiceDescriptorAsync(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// Last of the async pairs. It mirrors the replace call and its ApiResponse&lt;Object&gt;
        /// wrapper.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutNeglectedOrDelinquentProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
        
    }
}
