/* 
 * Interface for RalvoBex Descriptors 
 */

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICreditCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Declares eight operations on one descriptor resource, each offered four ways. Each
        /// operation has a plain form that returns only the payload (or nothing), a WithHttpInfo
        /// form that wraps the same payload in ApiResponse, and Task-based Async versions of both.
        /// A caller chooses between blocking and awaited use, and between the bare result and the
        /// wrapper. Apart from the id and the descriptor body, every parameter is nullable and
        /// defaults to null, so callers pass only what they need, by name. Implementers must also
        /// satisfy IApiAccessor.
        /// </summary>
        void DeleteCreditCategoryDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Where the plain form returns void, the WithHttpInfo form returns
        /// ApiResponse&lt;Object&gt;, so the caller still gets a wrapper even though no typed
        /// payload is declared.
        /// </summary>
        ApiResponse<Object> DeleteCreditCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes only offset and limit, a change-version range given as long values, and two flags.
        /// Unlike the list query it has no field filters. Each element is a TrackedChanges delete
        /// record, not the descriptor itself.
        /// </summary>
        List<TrackedChangesRalvoBexCreditCategoryDescriptorDelete> DeletesCreditCategoryDescriptors    (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCreditCategoryDescriptorDelete>> DeletesCreditCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Carries two paging styles side by side: offset/limit and pageToken/pageSize. It also
        /// takes a filter for each descriptor field. The signature sets no rule about combining
        /// them. _namespace has a leading underscore because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexCreditCategoryDescriptor> GetCreditCategoryDescriptors   (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexCreditCategoryDescriptor>> GetCreditCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Reads take ifNoneMatch, while the delete and replace calls take ifMatch. Both are
        /// optional strings that default to null.
        /// </summary>
        RalvoBexCreditCategoryDescriptor GetCreditCategoryDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexCreditCategoryDescriptor> GetCreditCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes no offset, limit or page arguments, only number, the change-version range and the
        /// list query's field filters. It returns InlineResponse200 rather than a list.
        /// </summary>
        InlineResponse200 GetCreditCategoryDescriptorsPartitions  (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetCreditCategoryDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Same parameters in the same order as the deletes query, so switching between the two
        /// means changing only the method name. The elements are key-change records.
        /// </summary>
        List<TrackedChangesRalvoBexCreditCategoryDescriptorKeyChange> KeyChangesCreditCategoryDescriptors    (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCreditCategoryDescriptorKeyChange>> KeyChangesCreditCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The only operation with neither an id nor an optional argument: the descriptor body is
        /// the whole input.
        /// </summary>
        void PostCreditCategoryDescriptor (RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        ApiResponse<Object> PostCreditCategoryDescriptorWithHttpInfo (RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        /// <summary>
        /// The id is its own argument, ahead of the body. ifMatch comes last and is optional, so a
        /// two-argument call is enough.
        /// </summary>
        void PutCreditCategoryDescriptor (string id, RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCreditCategoryDescriptorWithHttpInfo (string id, RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the members repeat the sync ones in the same order with identical parameter
        /// lists, each returning Task or Task&lt;T&gt; around the sync return type. In the names,
        /// WithHttpInfo follows Async.
        /// </summary>
        Task DeleteCreditCategoryDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteCreditCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexCreditCategoryDescriptorDelete>> DeletesCreditCategoryDescriptorsAsync    (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCreditCategoryDescriptorDelete>>> DeletesCreditCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Every argument is optional and several share a type, so positional calls are easy to
        /// misalign. For example, a string meant for codeValue can end up in pageToken; named
        /// arguments avoid that.
        /// </summary>
        Task<List<RalvoBexCreditCategoryDescriptor>> GetCreditCategoryDescriptorsAsync   (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexCreditCategoryDescriptor>>> GetCreditCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexCreditCategoryDescriptor> GetCreditCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexCreditCategoryDescriptor>> GetCreditCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetCreditCategoryDescriptorsPartitionsAsync  (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetCreditCategoryDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexCreditCategoryDescriptorKeyChange>> KeyChangesCreditCategoryDescriptorsAsync    (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCreditCategoryDescriptorKeyChange>>> KeyChangesCreditCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostCreditCategoryDescriptorAsync (RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        Task<ApiResponse<Object>> PostCreditCategoryDescriptorAsyncWithHttpInfo (RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        Task PutCreditCategoryDescriptorAsync (string id, RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// The awaited replace with the ApiResponse&lt;Object&gt; wrapper, matching
        /// PutCreditCategoryDescriptorWithHttpInfo argument for argument.
        /// </summary>
        Task<ApiResponse<Object>> PutCreditCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = null);
    }
}
