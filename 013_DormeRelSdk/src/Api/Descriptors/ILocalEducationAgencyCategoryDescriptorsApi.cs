/*
 * Declares the client contract for the local education agency category descriptor endpoints:
 * deleting one item, listing tracked deletes and key changes, reading the filtered collection or
 * one item by id, a partitions call, and creating or replacing an item. Every operation comes in
 * four shapes: a plain call that returns only the payload (or nothing), a WithHttpInfo call that
 * returns that payload inside ApiResponse, and Task-returning asynchronous twins of both with the
 * same parameters. Implementations must also satisfy IApiAccessor. Almost every filter and paging
 * argument is nullable and defaults to null, so a caller can name just the ones it needs.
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
    public interface ILocalEducationAgencyCategoryDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id string is required and ifMatch is optional, defaulting to null. Nothing is
        /// returned, so a caller that needs response details must use the WithHttpInfo form
        /// instead.
        /// </summary>
        void DeleteLocalEducationAgencyCategoryDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same inputs as the plain delete, but the payload type inside ApiResponse is
        /// object rather than a model class.
        /// </summary>
        ApiResponse<object> DeleteLocalEducationAgencyCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete records. The
        /// two change-version bounds are long? rather than int?, so values above int.MaxValue
        /// (2,147,483,647) still fit. The other parameters are int? paging values and bool? flags.
        /// </summary>
        List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete> DeletesLocalEducationAgencyCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the same six optional parameters as the plain deletes listing and wraps that list
        /// in ApiResponse.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>> DeletesLocalEducationAgencyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Accepts two paging pairs side by side, offset/limit and pageToken/pageSize, and the
        /// signature does not rank one over the other. It also takes change-version bounds and
        /// field filters. The filter is spelled _namespace because namespace is a C# keyword. There
        /// are 15 parameters in all, every one optional.
        /// </summary>
        List<RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the same 15 parameters in the same order as the plain listing. Positional callers
        /// must keep that order, because several neighbouring parameters share a type (string, int?
        /// or DateTime?) and a slip would still compile.
        /// </summary>
        ApiResponse<List<RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Only id is required. ifNoneMatch is a separate optional string from the ifMatch used by
        /// delete and put, and the result is a single descriptor model.
        /// </summary>
        RalvoBexLocalEducationAgencyCategoryDescriptor GetLocalEducationAgencyCategoryDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns the single descriptor wrapped in ApiResponse and otherwise matches the plain
        /// by-id read.
        /// </summary>
        ApiResponse<RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// number is an optional int and the result is InlineResponse200. The filters mirror the
        /// collection read, but there are no offset, limit, pageToken, pageSize or totalCount
        /// parameters.
        /// </summary>
        InlineResponse200 GetLocalEducationAgencyCategoryDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Wraps the InlineResponse200 in ApiResponse, with the same 11 parameters as the plain
        /// partitions call.
        /// </summary>
        ApiResponse<InlineResponse200> GetLocalEducationAgencyCategoryDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the same six parameters as the deletes listing but returns KeyChange records
        /// instead of Delete records.
        /// </summary>
        List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange> KeyChangesLocalEducationAgencyCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Wraps the key-change list in ApiResponse.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>> KeyChangesLocalEducationAgencyCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes only the model, with no id or ifMatch, and returns nothing.
        /// </summary>
        void PostLocalEducationAgencyCategoryDescriptor(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);

        ApiResponse<object> PostLocalEducationAgencyCategoryDescriptorWithHttpInfo(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);

        /// <summary>
        /// id and the model are both required and come first; ifMatch is an optional third
        /// argument.
        /// </summary>
        void PutLocalEducationAgencyCategoryDescriptor(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// Takes the same three parameters as the plain put, with an ApiResponse&lt;object&gt;
        /// result.
        /// </summary>
        ApiResponse<object> PutLocalEducationAgencyCategoryDescriptorWithHttpInfo(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Each asynchronous method mirrors the synchronous one with the same base name, parameter
        /// for parameter. None of them accepts a CancellationToken, so a caller cannot cancel a
        /// call through this interface.
        /// </summary>
        Task DeleteLocalEducationAgencyCategoryDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Async comes before WithHttpInfo in these names, as in
        /// DeleteLocalEducationAgencyCategoryDescriptorByIdAsyncWithHttpInfo.
        /// </summary>
        Task<ApiResponse<object>> DeleteLocalEducationAgencyCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>> DeletesLocalEducationAgencyCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete>>> DeletesLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Accepts the same 15 optional parameters as the synchronous collection read.
        /// </summary>
        Task<List<RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<List<RalvoBexLocalEducationAgencyCategoryDescriptor>>> GetLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<RalvoBexLocalEducationAgencyCategoryDescriptor> GetLocalEducationAgencyCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        Task<ApiResponse<RalvoBexLocalEducationAgencyCategoryDescriptor>> GetLocalEducationAgencyCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Accepts the same partition parameters as the synchronous form, again without paging
        /// arguments.
        /// </summary>
        Task<InlineResponse200> GetLocalEducationAgencyCategoryDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<InlineResponse200>> GetLocalEducationAgencyCategoryDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>> KeyChangesLocalEducationAgencyCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorKeyChange>>> KeyChangesLocalEducationAgencyCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// The Task carries no value; use the WithHttpInfo variant to get an ApiResponse after
        /// awaiting.
        /// </summary>
        Task PostLocalEducationAgencyCategoryDescriptorAsync(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);

        Task<ApiResponse<object>> PostLocalEducationAgencyCategoryDescriptorAsyncWithHttpInfo(RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor);

        Task PutLocalEducationAgencyCategoryDescriptorAsync(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// This is the last member; every synchronous operation above has exactly two asynchronous
        /// counterparts here.
        /// </summary>
        Task<ApiResponse<object>> PutLocalEducationAgencyCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexLocalEducationAgencyCategoryDescriptor localEducationAgencyCategoryDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
