/*
 * Declares the client contract for model entity descriptor resources. The operations are: delete
 * by id, list deleted and key-changed records within a change-version window, list or fetch by id,
 * request partitions, create, and replace. Each operation appears four times: a plain synchronous
 * member, a synchronous WithHttpInfo member that returns its result wrapped in ApiResponse<T>, and
 * async versions of both that return Task or Task<T>. Every optional argument is nullable and
 * defaults to null, so callers name only the ones they need.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor. All synchronous members come before their async
    /// counterparts, and the parameter lists within each group of four match exactly.
    /// </summary>
    public interface IModelEntityDescriptorsApi : IApiAccessor
    {
        
        /// <summary>
        /// Only id is required, and ifMatch may be left out. The method returns nothing, so a
        /// caller that needs the response wrapper must use the WithHttpInfo form. Like create and
        /// replace, delete takes no useSnapshot argument, which every read member has.
        /// </summary>
        void DeleteModelEntityDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// The payload type is Object because no typed body is declared, so what a caller keeps
        /// here is the ApiResponse wrapper itself.
        /// </summary>
        ApiResponse<Object> DeleteModelEntityDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// Paging here is offset and limit only, with no pageToken or pageSize. minChangeVersion
        /// and maxChangeVersion are long? and bound the change window, and totalCount is a nullable
        /// flag.
        /// </summary>
        List<TrackedChangesRalvoBexModelEntityDescriptorDelete> DeletesModelEntityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexModelEntityDescriptorDelete>> DeletesModelEntityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// One signature carries two paging styles, offset/limit and pageToken/pageSize, followed
        /// by the change-version window and the field filters. The fifteen parameters all default
        /// to null and several share a type, so pass them by name: GetModelEntityDescriptors(0, 25)
        /// sets offset and limit, but a third positional string lands in pageToken, not in
        /// codeValue. The underscore in _namespace is there because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexModelEntityDescriptor> GetModelEntityDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<List<RalvoBexModelEntityDescriptor>> GetModelEntityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Fetches a single descriptor by id, with ifNoneMatch and useSnapshot both optional.
        /// </summary>
        RalvoBexModelEntityDescriptor GetModelEntityDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexModelEntityDescriptor> GetModelEntityDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Takes number instead of any paging argument. It keeps the same change-version window and
        /// field filters as the list call but drops totalCount. InlineResponse200 is also the
        /// result type of the partitions member in IModifiedTermDescriptorsApi.
        /// </summary>
        InlineResponse200 GetModelEntityDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetModelEntityDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Same parameter list as DeletesModelEntityDescriptors; only the element type differs.
        /// This lets both calls be driven with the same offset, limit and change-version values.
        /// </summary>
        List<TrackedChangesRalvoBexModelEntityDescriptorKeyChange> KeyChangesModelEntityDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexModelEntityDescriptorKeyChange>> KeyChangesModelEntityDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Create takes only the body, with no id and no ifMatch, unlike PutModelEntityDescriptor.
        /// </summary>
        void PostModelEntityDescriptor(RalvoBexModelEntityDescriptor modelEntityDescriptor);

        ApiResponse<Object> PostModelEntityDescriptorWithHttpInfo(RalvoBexModelEntityDescriptor modelEntityDescriptor);
        
        /// <summary>
        /// Replace takes the id and a whole RalvoBexModelEntityDescriptor body, with ifMatch
        /// optional as in the delete by id.
        /// </summary>
        void PutModelEntityDescriptor(string id, RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);

        ApiResponse<Object> PutModelEntityDescriptorWithHttpInfo(string id, RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);
        
        /// <summary>
        /// From here each member mirrors a synchronous one above, argument for argument. Members
        /// that return void synchronously return a plain Task, and the rest return Task&lt;T&gt; of
        /// the same T, so awaiting yields the same value type.
        /// </summary>
        System.Threading.Tasks.Task DeleteModelEntityDescriptorByIdAsync(string id, string ifMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteModelEntityDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexModelEntityDescriptorDelete>> DeletesModelEntityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexModelEntityDescriptorDelete>>> DeletesModelEntityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// The by-name advice for the synchronous list call applies here as well, since the fifteen
        /// nullable parameters appear in the same order.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexModelEntityDescriptor>> GetModelEntityDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexModelEntityDescriptor>>> GetModelEntityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        System.Threading.Tasks.Task<RalvoBexModelEntityDescriptor> GetModelEntityDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexModelEntityDescriptor>> GetModelEntityDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        /// <summary>
        /// The async partitions call also takes number rather than offset/limit or
        /// pageToken/pageSize.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetModelEntityDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetModelEntityDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexModelEntityDescriptorKeyChange>> KeyChangesModelEntityDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexModelEntityDescriptorKeyChange>>> KeyChangesModelEntityDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Awaiting gives no value, as with the synchronous create.
        /// </summary>
        System.Threading.Tasks.Task PostModelEntityDescriptorAsync(RalvoBexModelEntityDescriptor modelEntityDescriptor);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostModelEntityDescriptorAsyncWithHttpInfo(RalvoBexModelEntityDescriptor modelEntityDescriptor);
        
        /// <summary>
        /// As in the synchronous form, id and body are required and ifMatch is optional.
        /// </summary>
        System.Threading.Tasks.Task PutModelEntityDescriptorAsync(string id, RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PutModelEntityDescriptorAsyncWithHttpInfo(string id, RalvoBexModelEntityDescriptor modelEntityDescriptor, string ifMatch = null);
    }
}
