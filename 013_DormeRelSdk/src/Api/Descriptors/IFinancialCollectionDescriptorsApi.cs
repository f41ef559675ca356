/*
 * Gives the same eight-operation shape for the RalvoBexFinancialCollectionDescriptor resource,
 * where every operation comes as a blocking call, a blocking WithHttpInfo call, and async
 * counterparts of both. The inputs fall into four kinds: a string id with an optional concurrency
 * string for single items, a model body for create and put, paging and filter arguments for the
 * list read and partition query, and offset, limit and change-version arguments for the Deletes
 * and KeyChanges feeds. Nothing here holds state or requires calls in a set order.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer must provide that interface's members as well as the
    /// thirty-two declared here.
    /// </summary>
    public interface IFinancialCollectionDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a required id and an optional ifMatch. Omitting ifMatch passes null rather than an
        /// empty string.
        /// </summary>
        void DeleteFinancialCollectionDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the void delete, but returns an ApiResponse&lt;object&gt; so
        /// the caller gets a result back.
        /// </summary>
        ApiResponse<object> DeleteFinancialCollectionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every parameter is nullable with a null default, so a bare
        /// DeletesFinancialCollectionDescriptors() passes null for all six. minChangeVersion and
        /// maxChangeVersion are long? while offset and limit are int?, so change versions wider
        /// than int fit without overflow.
        /// </summary>
        List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete> DeletesFinancialCollectionDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>> DeletesFinancialCollectionDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Carries two sets of paging inputs side by side, int? offset and limit and the string
        /// pageToken with int? pageSize, all null unless set. The seven field filters follow the
        /// paging and change-version arguments and precede useSnapshot. For example,
        /// GetFinancialCollectionDescriptors(codeValue: "x", useSnapshot: true) sets two of the
        /// fifteen arguments and leaves thirteen null.
        /// </summary>
        List<RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptors(int? offset = default(int?), int? limit = default(int?), string pageToken = default(string), int? pageSize = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Wraps the same List&lt;RalvoBexFinancialCollectionDescriptor&gt; in an ApiResponse. The
        /// parameter list matches the plain form exactly, so a change to one must be made to both,
        /// and to the two async forms.
        /// </summary>
        ApiResponse<List<RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string pageToken = default(string), int? pageSize = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// The single-item read returns the model itself, not a list. It takes ifNoneMatch and
        /// useSnapshot, both null by default.
        /// </summary>
        RalvoBexFinancialCollectionDescriptor GetFinancialCollectionDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = default(bool?));
        ApiResponse<RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = default(bool?));
        /// <summary>
        /// Takes eleven parameters: int? number, the two change versions, the seven field filters
        /// shared with the list read, and useSnapshot. It has no offset, limit, pageToken, pageSize
        /// or totalCount. The return type is InlineResponse200, the same one the other descriptor
        /// interface uses for its partition call.
        /// </summary>
        InlineResponse200 GetFinancialCollectionDescriptorsPartitions(int? number = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        ApiResponse<InlineResponse200> GetFinancialCollectionDescriptorsPartitionsWithHttpInfo(int? number = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Takes the same six parameters as DeletesFinancialCollectionDescriptors. It returns
        /// TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange items instead of the Delete
        /// items.
        /// </summary>
        List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange> KeyChangesFinancialCollectionDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>> KeyChangesFinancialCollectionDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Takes only the model and returns nothing. Use
        /// PostFinancialCollectionDescriptorWithHttpInfo when the response wrapper is needed.
        /// </summary>
        void PostFinancialCollectionDescriptor(RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        ApiResponse<object> PostFinancialCollectionDescriptorWithHttpInfo(RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        /// <summary>
        /// Argument order is id, then model, then optional ifMatch. Swapping id and model will not
        /// compile, since one is a string and the other a model type.
        /// </summary>
        void PutFinancialCollectionDescriptor(string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        ApiResponse<object> PutFinancialCollectionDescriptorWithHttpInfo(string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        /// <summary>
        /// The async forms use the fully qualified System.Threading.Tasks.Task, as no using for
        /// that namespace appears here. Each mirrors the blocking parameter list of the same name
        /// without Async.
        /// </summary>
        System.Threading.Tasks.Task DeleteFinancialCollectionDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteFinancialCollectionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>> DeletesFinancialCollectionDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>>> DeletesFinancialCollectionDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Takes the same fifteen optional parameters as the blocking list read. For example, await
        /// GetFinancialCollectionDescriptorsAsync(pageToken: token, pageSize: 50) sets two and
        /// leaves the other thirteen null.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), string pageToken = default(string), int? pageSize = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexFinancialCollectionDescriptor>>> GetFinancialCollectionDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string pageToken = default(string), int? pageSize = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<ApiResponse<RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = default(bool?));
        /// <summary>
        /// The async partition query returns Task&lt;InlineResponse200&gt;, and its parameter list
        /// matches the blocking form one for one.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetFinancialCollectionDescriptorsPartitionsAsync(int? number = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetFinancialCollectionDescriptorsPartitionsAsyncWithHttpInfo(int? number = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>> KeyChangesFinancialCollectionDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>>> KeyChangesFinancialCollectionDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task PostFinancialCollectionDescriptorAsync(RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        /// <summary>
        /// Awaiting this yields ApiResponse&lt;object&gt;, while awaiting
        /// PostFinancialCollectionDescriptorAsync yields no value.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostFinancialCollectionDescriptorAsyncWithHttpInfo(RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        System.Threading.Tasks.Task PutFinancialCollectionDescriptorAsync(string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        /// <summary>
        /// This is the last member. Its parameters must stay identical to
        /// PutFinancialCollectionDescriptor and its two other forms.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutFinancialCollectionDescriptorAsyncWithHttpInfo(string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
    }
}
