/*
 * Declares the contract for the progress level descriptor resource, using
 * RalvoBexProgressLevelDescriptor and its TrackedChanges delete and key-change types. It has the
 * same shape as the progress descriptor interface: every operation has a body-only call, a
 * WithHttpInfo call returning ApiResponse, and async forms of both. The async forms return Task or
 * Task<T> and keep the same parameters and null defaults. Only the model types and member names
 * change, so a change to one operation's parameters has to be made in all four of its members to
 * keep them aligned.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class owes that contract as well as the members
    /// listed below.
    /// </summary>
    public interface IProgressLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Requires the id; the optional ifMatch string defaults to null. Nothing is returned, so
        /// any failure can only show up as an exception or in the WithHttpInfo variant.
        /// </summary>
        void DeleteProgressLevelDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt; because the operation has no typed body; the post and
        /// put WithHttpInfo members use the same wrapper.
        /// </summary>
        ApiResponse<object> DeleteProgressLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of delete entries bounded by nullable offset/limit and long?
        /// change-version bounds. The nullable types let null mean "not supplied", separate from 0
        /// or false.
        /// </summary>
        List<TrackedChangesRalvoBexProgressLevelDescriptorDelete> DeletesProgressLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexProgressLevelDescriptorDelete>> DeletesProgressLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes both offset/limit and pageToken/pageSize as optional paging inputs, alongside
        /// code, description, date, id, namespace and short-description filters. The signature does
        /// not say which paging set wins if both are given. _namespace carries a leading underscore
        /// because namespace is a reserved C# keyword.
        /// </summary>
        List<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetches a single record by id; ifNoneMatch and useSnapshot are optional and null unless
        /// passed.
        /// </summary>
        RalvoBexProgressLevelDescriptor GetProgressLevelDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Drops the paging inputs of GetProgressLevelDescriptors but keeps its filters and
        /// change-version bounds, and adds a nullable int number. The result type is
        /// InlineResponse200.
        /// </summary>
        InlineResponse200 GetProgressLevelDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetProgressLevelDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Its parameters match DeletesProgressLevelDescriptors exactly; it differs only in the
        /// element type of the list it returns.
        /// </summary>
        List<TrackedChangesRalvoBexProgressLevelDescriptorKeyChange> KeyChangesProgressLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexProgressLevelDescriptorKeyChange>> KeyChangesProgressLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the body, with no id or ifMatch parameter.
        /// </summary>
        void PostProgressLevelDescriptor(RalvoBexProgressLevelDescriptor progressLevelDescriptor);
        ApiResponse<object> PostProgressLevelDescriptorWithHttpInfo(RalvoBexProgressLevelDescriptor progressLevelDescriptor);
        /// <summary>
        /// The id travels apart from the body, and the signature does not tie the id to any field
        /// inside the body.
        /// </summary>
        void PutProgressLevelDescriptor(string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);
        ApiResponse<object> PutProgressLevelDescriptorWithHttpInfo(string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members mirror the synchronous ones parameter for parameter; void results
        /// become Task.
        /// </summary>
        Task DeleteProgressLevelDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteProgressLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexProgressLevelDescriptorDelete>> DeletesProgressLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProgressLevelDescriptorDelete>>> DeletesProgressLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting this yields the same list type that GetProgressLevelDescriptors returns
        /// directly.
        /// </summary>
        Task<List<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexProgressLevelDescriptor>>> GetProgressLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting this yields a single record, as GetProgressLevelDescriptorsById does.
        /// </summary>
        Task<RalvoBexProgressLevelDescriptor> GetProgressLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexProgressLevelDescriptor>> GetProgressLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetProgressLevelDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetProgressLevelDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexProgressLevelDescriptorKeyChange>> KeyChangesProgressLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProgressLevelDescriptorKeyChange>>> KeyChangesProgressLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The Task carries no value, so a caller wanting the response details awaits the
        /// WithHttpInfo form instead.
        /// </summary>
        Task PostProgressLevelDescriptorAsync(RalvoBexProgressLevelDescriptor progressLevelDescriptor);
        Task<ApiResponse<object>> PostProgressLevelDescriptorAsyncWithHttpInfo(RalvoBexProgressLevelDescriptor progressLevelDescriptor);
        Task PutProgressLevelDescriptorAsync(string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// Calls made through this interface pick up the null defaults declared here, whatever
        /// defaults an implementing method declares, because C# binds optional arguments from the
        /// type the call is made through.
        /// </summary>
        Task<ApiResponse<object>> PutProgressLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexProgressLevelDescriptor progressLevelDescriptor, string ifMatch = null);
    }
}
