/*
 * Declares the client contract for the locale descriptor endpoints, with the same operation set
 * and parameter lists as the other descriptor interfaces in this namespace, but typed with the
 * RalvoBexLocaleDescriptor models. Each operation appears as a plain call, a WithHttpInfo call
 * that returns ApiResponse, and Task-based versions of both with identical parameters. The
 * interface extends IApiAccessor, so any implementation must provide its members too.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILocaleDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Requires id; ifMatch defaults to null. The void return means the plain form exposes no
        /// response data.
        /// </summary>
        void DeleteLocaleDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same inputs as the plain delete, with the result typed
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        ApiResponse<object> DeleteLocaleDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns TrackedChangesRalvoBexLocaleDescriptorDelete records. The version bounds are
        /// long?, while offset and limit are int?, so an offset above 2,147,483,647 cannot be
        /// passed.
        /// </summary>
        List<TrackedChangesRalvoBexLocaleDescriptorDelete> DeletesLocaleDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexLocaleDescriptorDelete>> DeletesLocaleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes both offset/limit and pageToken/pageSize paging pairs plus change-version bounds
        /// and field filters, 15 optional parameters in total. The field filters include
        /// _namespace, spelled that way because namespace is reserved in C#.
        /// </summary>
        List<RalvoBexLocaleDescriptor> GetLocaleDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the same 15 parameters as the plain read. Several adjacent parameters share a
        /// type, so named arguments guard against swapped values that would still compile.
        /// </summary>
        ApiResponse<List<RalvoBexLocaleDescriptor>> GetLocaleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Only id is required. ifNoneMatch and useSnapshot are optional, and the result is a
        /// single RalvoBexLocaleDescriptor.
        /// </summary>
        RalvoBexLocaleDescriptor GetLocaleDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexLocaleDescriptor> GetLocaleDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns InlineResponse200. The optional int number replaces all paging arguments and
        /// totalCount; the remaining filters match the collection read.
        /// </summary>
        InlineResponse200 GetLocaleDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetLocaleDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Uses the six-parameter shape of the deletes listing but yields
        /// TrackedChangesRalvoBexLocaleDescriptorKeyChange records.
        /// </summary>
        List<TrackedChangesRalvoBexLocaleDescriptorKeyChange> KeyChangesLocaleDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexLocaleDescriptorKeyChange>> KeyChangesLocaleDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the model alone; unlike put, it has no id or ifMatch parameter.
        /// </summary>
        void PostLocaleDescriptor(RalvoBexLocaleDescriptor localeDescriptor);

        ApiResponse<object> PostLocaleDescriptorWithHttpInfo(RalvoBexLocaleDescriptor localeDescriptor);

        /// <summary>
        /// id and the model are required positional arguments; ifMatch is an optional third
        /// argument.
        /// </summary>
        void PutLocaleDescriptor(string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);

        /// <summary>
        /// Takes the same three parameters as the plain put, with the result typed
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        ApiResponse<object> PutLocaleDescriptorWithHttpInfo(string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous forms repeat each synchronous signature exactly and add no
        /// CancellationToken parameter.
        /// </summary>
        Task DeleteLocaleDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Async comes before WithHttpInfo in the name.
        /// </summary>
        Task<ApiResponse<object>> DeleteLocaleDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexLocaleDescriptorDelete>> DeletesLocaleDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexLocaleDescriptorDelete>>> DeletesLocaleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Accepts the same 15 optional parameters as the synchronous collection read.
        /// </summary>
        Task<List<RalvoBexLocaleDescriptor>> GetLocaleDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<List<RalvoBexLocaleDescriptor>>> GetLocaleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<RalvoBexLocaleDescriptor> GetLocaleDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        Task<ApiResponse<RalvoBexLocaleDescriptor>> GetLocaleDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Accepts the same partition parameters as the synchronous form, again with no paging
        /// arguments.
        /// </summary>
        Task<InlineResponse200> GetLocaleDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<InlineResponse200>> GetLocaleDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<List<TrackedChangesRalvoBexLocaleDescriptorKeyChange>> KeyChangesLocaleDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexLocaleDescriptorKeyChange>>> KeyChangesLocaleDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// The returned Task carries no value; the WithHttpInfo variant supplies an ApiResponse
        /// once awaited.
        /// </summary>
        Task PostLocaleDescriptorAsync(RalvoBexLocaleDescriptor localeDescriptor);

        Task<ApiResponse<object>> PostLocaleDescriptorAsyncWithHttpInfo(RalvoBexLocaleDescriptor localeDescriptor);

        Task PutLocaleDescriptorAsync(string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);

        /// <summary>
        /// This is the last member; each of the eight operations has exactly four methods across
        /// the two regions.
        /// </summary>
        Task<ApiResponse<object>> PutLocaleDescriptorAsyncWithHttpInfo(string id, RalvoBexLocaleDescriptor localeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
