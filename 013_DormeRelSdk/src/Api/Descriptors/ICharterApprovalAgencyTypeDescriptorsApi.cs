/*
 * Declares the operations a caller uses to read, create, replace and delete
 * RalvoBexCharterApprovalAgencyTypeDescriptor records, and to list their tracked deletes and key
 * changes. Each operation comes in four forms: a synchronous call that returns the payload or
 * nothing, a synchronous WithHttpInfo call that wraps the payload in ApiResponse, and a
 * Task-returning Async version of each. Every optional argument is a nullable type with a null
 * default, so a caller passes only the filters it needs. The interface declares no shared state
 * and no required call order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must provide that interface's members as well as
    /// the sixteen synchronous and sixteen asynchronous methods declared here.
    /// </summary>
    public interface ICharterApprovalAgencyTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the id is required and ifMatch defaults to null. The void return hands nothing
        /// back, so callers who need the ApiResponse wrapper must use the WithHttpInfo form.
        /// </summary>
        void DeleteCharterApprovalAgencyTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because the plain form has no payload, so the type
        /// argument carries no descriptor type.
        /// </summary>
        ApiResponse<Object> DeleteCharterApprovalAgencyTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked Delete entries rather than descriptors. It takes offset and limit plus a
        /// long? minChangeVersion/maxChangeVersion pair, but none of the pageToken, pageSize or
        /// field filters that the list call accepts.
        /// </summary>
        List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete> DeletesCharterApprovalAgencyTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete>> DeletesCharterApprovalAgencyTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// This is the widest signature here, with fifteen optional parameters. Both offset/limit
        /// and pageToken/pageSize appear, and the filters are codeValue, description, the two
        /// effective dates, id, _namespace and shortDescription. _namespace has a leading
        /// underscore because namespace is a C# keyword. Named arguments keep calls correct if this
        /// order changes.
        /// </summary>
        List<RalvoBexCharterApprovalAgencyTypeDescriptor> GetCharterApprovalAgencyTypeDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexCharterApprovalAgencyTypeDescriptor>> GetCharterApprovalAgencyTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes a required id and an ifNoneMatch string, where delete and put take ifMatch, and
        /// returns a single descriptor instead of a list.
        /// </summary>
        RalvoBexCharterApprovalAgencyTypeDescriptor GetCharterApprovalAgencyTypeDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexCharterApprovalAgencyTypeDescriptor> GetCharterApprovalAgencyTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts the same field and change-version filters as the list call, but takes an int?
        /// number in place of any paging arguments. It returns InlineResponse200, a type the
        /// charter status interface also returns from its partition call.
        /// </summary>
        InlineResponse200 GetCharterApprovalAgencyTypeDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetCharterApprovalAgencyTypeDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Has exactly the same parameter list as the deletes listing and differs only in returning
        /// KeyChange entries.
        /// </summary>
        List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange> KeyChangesCharterApprovalAgencyTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange>> KeyChangesCharterApprovalAgencyTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the descriptor body and no id, unlike Put, which needs both.
        /// </summary>
        void PostCharterApprovalAgencyTypeDescriptor(RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);
        ApiResponse<Object> PostCharterApprovalAgencyTypeDescriptorWithHttpInfo(RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);
        /// <summary>
        /// The id and body are required and come first, and ifMatch is last and optional, so a
        /// positional call must supply the body before ifMatch.
        /// </summary>
        void PutCharterApprovalAgencyTypeDescriptor(string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCharterApprovalAgencyTypeDescriptorWithHttpInfo(string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Each synchronous method above has an Async twin with identical parameters and defaults
        /// from here on. Void forms become Task and value-returning forms become Task&lt;T&gt;.
        /// </summary>
        Task DeleteCharterApprovalAgencyTypeDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The name puts Async before WithHttpInfo, so a search for names ending in
        /// WithHttpInfoAsync finds none of these methods.
        /// </summary>
        Task<ApiResponse<Object>> DeleteCharterApprovalAgencyTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete>> DeletesCharterApprovalAgencyTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorDelete>>> DeletesCharterApprovalAgencyTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The result type is Task&lt;List&lt;...&gt;&gt;, so the whole list arrives only when the
        /// task completes, with the same fifteen optional parameters as the synchronous list call.
        /// </summary>
        Task<List<RalvoBexCharterApprovalAgencyTypeDescriptor>> GetCharterApprovalAgencyTypeDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexCharterApprovalAgencyTypeDescriptor>>> GetCharterApprovalAgencyTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexCharterApprovalAgencyTypeDescriptor> GetCharterApprovalAgencyTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexCharterApprovalAgencyTypeDescriptor>> GetCharterApprovalAgencyTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetCharterApprovalAgencyTypeDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetCharterApprovalAgencyTypeDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange>> KeyChangesCharterApprovalAgencyTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCharterApprovalAgencyTypeDescriptorKeyChange>>> KeyChangesCharterApprovalAgencyTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a bare Task, so awaiting it gives completion only. Use the WithHttpInfo twin to
        /// receive an ApiResponse.
        /// </summary>
        Task PostCharterApprovalAgencyTypeDescriptorAsync(RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);
        Task<ApiResponse<Object>> PostCharterApprovalAgencyTypeDescriptorAsyncWithHttpInfo(RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor);
        Task PutCharterApprovalAgencyTypeDescriptorAsync(string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// This closes the async set. Every Async method here keeps the synchronous parameter
        /// order, including ifMatch last after the body.
        /// </summary>
        Task<ApiResponse<Object>> PutCharterApprovalAgencyTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexCharterApprovalAgencyTypeDescriptor charterApprovalAgencyTypeDescriptor, string ifMatch = null);
    }
}
