/*
 * Declares the contract for deleting, listing, fetching, creating and replacing progress
 * descriptor records, using RalvoBexProgressDescriptor and its TrackedChanges delete and
 * key-change types from Models.Descriptors. Each operation comes in four shapes: a synchronous
 * call that returns only the body or nothing, a WithHttpInfo twin that wraps the same result in
 * ApiResponse, and async versions of both that return Task or Task<T>. All four shapes of one
 * operation share a single parameter list. Every parameter after the required ones is nullable
 * with a null default, so callers pass only what they need, by name.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor; an interface holds no instance state, so
    /// anything shared between calls lives in the implementing class.
    /// </summary>
    public interface IProgressDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id string is required; ifMatch is an optional string, null by default. The void
        /// return gives the caller nothing back, so a caller that needs the response details uses
        /// the WithHttpInfo form below.
        /// </summary>
        void DeleteProgressDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void delete; with no typed body to return, the wrapper is
        /// ApiResponse&lt;object&gt;, as it is for every post and put variant in this interface.
        /// </summary>
        ApiResponse<object> DeleteProgressDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of delete records. Offset and limit are nullable ints and the
        /// change-version bounds are nullable longs, so leaving one out (null) is distinct from
        /// passing 0.
        /// </summary>
        List<TrackedChangesRalvoBexProgressDescriptorDelete> DeletesProgressDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexProgressDescriptorDelete>> DeletesProgressDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The widest query here: it accepts two sets of paging inputs, offset/limit and
        /// pageToken/pageSize, plus string and DateTime? filters. Nothing in the signature orders
        /// or excludes the two paging sets. The leading underscore on _namespace keeps the name
        /// clear of the reserved C# keyword namespace.
        /// </summary>
        List<RalvoBexProgressDescriptor> GetProgressDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexProgressDescriptor>> GetProgressDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns one record rather than a list; ifNoneMatch and useSnapshot are both optional and
        /// null by default.
        /// </summary>
        RalvoBexProgressDescriptor GetProgressDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexProgressDescriptor> GetProgressDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares the filter and change-version parameters of GetProgressDescriptors but has none
        /// of its paging inputs, and adds a nullable int named number. The result is typed
        /// InlineResponse200, not a descriptor list.
        /// </summary>
        InlineResponse200 GetProgressDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetProgressDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Has exactly the parameter list of DeletesProgressDescriptors; only the element type of
        /// the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexProgressDescriptorKeyChange> KeyChangesProgressDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexProgressDescriptorKeyChange>> KeyChangesProgressDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the body object, with no id or ifMatch, unlike the put below.
        /// </summary>
        void PostProgressDescriptor(RalvoBexProgressDescriptor progressDescriptor);
        ApiResponse<object> PostProgressDescriptorWithHttpInfo(RalvoBexProgressDescriptor progressDescriptor);
        /// <summary>
        /// The id and the body are passed separately, so nothing in the signature ties the id to
        /// any field of the body.
        /// </summary>
        void PutProgressDescriptor(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);
        ApiResponse<object> PutProgressDescriptorWithHttpInfo(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);
        /// <summary>
        /// Each async member repeats its synchronous parameter list and defaults one for one; a
        /// void operation becomes a plain Task.
        /// </summary>
        Task DeleteProgressDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteProgressDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexProgressDescriptorDelete>> DeletesProgressDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProgressDescriptorDelete>>> DeletesProgressDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<List<RalvoBexProgressDescriptor>> GetProgressDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Here the ApiResponse sits inside the Task, which is why the name puts WithHttpInfo after
        /// Async.
        /// </summary>
        Task<ApiResponse<List<RalvoBexProgressDescriptor>>> GetProgressDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexProgressDescriptor> GetProgressDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexProgressDescriptor>> GetProgressDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetProgressDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetProgressDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexProgressDescriptorKeyChange>> KeyChangesProgressDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProgressDescriptorKeyChange>>> KeyChangesProgressDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostProgressDescriptorAsync(RalvoBexProgressDescriptor progressDescriptor);
        Task<ApiResponse<object>> PostProgressDescriptorAsyncWithHttpInfo(RalvoBexProgressDescriptor progressDescriptor);
        /// <summary>
        /// A call made through this interface uses the null defaults declared here, even if an
        /// implementing method declares different ones. C# binds optional values from the type the
        /// call is made through.
        /// </summary>
        Task PutProgressDescriptorAsync(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutProgressDescriptorAsyncWithHttpInfo(string id, RalvoBexProgressDescriptor progressDescriptor, string ifMatch = null);
    }
}
