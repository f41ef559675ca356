/*
 * Declares the client contract for modified term descriptor resources, in the same shape as the
 * model entity descriptor contract but over the Wi model types. It offers delete by id,
 * change-window listings of deletes and key changes, filtered listing and fetch by id, partitions,
 * create and replace. Each operation is offered as a plain synchronous member, a WithHttpInfo
 * member wrapping the result in ApiResponse<T>, and async versions of both. Optional arguments are
 * nullable with null defaults.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor. The async members are grouped after all the
    /// synchronous ones, and each keeps its synchronous partner's parameter list.
    /// </summary>
    public interface IModifiedTermDescriptorsApi : IApiAccessor
    {
        
        /// <summary>
        /// id is required and ifMatch is optional. No useSnapshot is offered here, nor on create or
        /// replace.
        /// </summary>
        void DeleteModifiedTermDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because no typed body is declared.
        /// </summary>
        ApiResponse<Object> DeleteModifiedTermDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// Lists TrackedChangesWiModifiedTermDescriptorDelete records using offset/limit paging
        /// only. minChangeVersion and maxChangeVersion are long?, and totalCount is a nullable
        /// flag.
        /// </summary>
        List<TrackedChangesWiModifiedTermDescriptorDelete> DeletesModifiedTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesWiModifiedTermDescriptorDelete>> DeletesModifiedTermDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Accepts offset/limit and pageToken/pageSize together, then the change-version window and
        /// the filters codeValue, description, effectiveBeginDate, effectiveEndDate, id, _namespace
        /// and shortDescription. Named arguments are safest: in GetModifiedTermDescriptors(0, 25,
        /// "x"), the "x" binds to pageToken, not to any filter. _namespace carries an underscore
        /// because namespace is a C# keyword.
        /// </summary>
        List<WiModifiedTermDescriptor> GetModifiedTermDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<List<WiModifiedTermDescriptor>> GetModifiedTermDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Fetches one WiModifiedTermDescriptor by id, with ifNoneMatch and useSnapshot optional.
        /// </summary>
        WiModifiedTermDescriptor GetModifiedTermDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<WiModifiedTermDescriptor> GetModifiedTermDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Replaces the paging arguments with number and omits totalCount, but keeps every filter
        /// of the list call. It returns the same InlineResponse200 type as the model entity
        /// descriptor partitions member.
        /// </summary>
        InlineResponse200 GetModifiedTermDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetModifiedTermDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Shares its parameter list with DeletesModifiedTermDescriptors and differs only in
        /// element type, TrackedChangesWiModifiedTermDescriptorKeyChange.
        /// </summary>
        List<TrackedChangesWiModifiedTermDescriptorKeyChange> KeyChangesModifiedTermDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesWiModifiedTermDescriptorKeyChange>> KeyChangesModifiedTermDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Create takes only the body. There is no id and no ifMatch argument, in contrast to
        /// PutModifiedTermDescriptor.
        /// </summary>
        void PostModifiedTermDescriptor(WiModifiedTermDescriptor modifiedTermDescriptor);

        ApiResponse<Object> PostModifiedTermDescriptorWithHttpInfo(WiModifiedTermDescriptor modifiedTermDescriptor);
        
        /// <summary>
        /// Replace needs both the id and a full WiModifiedTermDescriptor body, and ifMatch may be
        /// omitted.
        /// </summary>
        void PutModifiedTermDescriptor(string id, WiModifiedTermDescriptor modifiedTermDescriptor, string ifMatch = null);

        ApiResponse<Object> PutModifiedTermDescriptorWithHttpInfo(string id, WiModifiedTermDescriptor modifiedTermDescriptor, string ifMatch = null);
        
        /// <summary>
        /// Async counterparts follow. Void members become a plain Task, and typed members become
        /// Task&lt;T&gt; of the same T.
        /// </summary>
        System.Threading.Tasks.Task DeleteModifiedTermDescriptorByIdAsync(string id, string ifMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteModifiedTermDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        System.Threading.Tasks.Task<List<TrackedChangesWiModifiedTermDescriptorDelete>> DeletesModifiedTermDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesWiModifiedTermDescriptorDelete>>> DeletesModifiedTermDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Same fifteen nullable parameters in the same order as the synchronous list call, so the
        /// same by-name advice holds.
        /// </summary>
        System.Threading.Tasks.Task<List<WiModifiedTermDescriptor>> GetModifiedTermDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<WiModifiedTermDescriptor>>> GetModifiedTermDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        System.Threading.Tasks.Task<WiModifiedTermDescriptor> GetModifiedTermDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        System.Threading.Tasks.Task<ApiResponse<WiModifiedTermDescriptor>> GetModifiedTermDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        /// <summary>
        /// As in the synchronous form, number stands in for paging.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetModifiedTermDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetModifiedTermDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        
        System.Threading.Tasks.Task<List<TrackedChangesWiModifiedTermDescriptorKeyChange>> KeyChangesModifiedTermDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesWiModifiedTermDescriptorKeyChange>>> KeyChangesModifiedTermDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Awaiting yields no value, matching the synchronous create.
        /// </summary>
        System.Threading.Tasks.Task PostModifiedTermDescriptorAsync(WiModifiedTermDescriptor modifiedTermDescriptor);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostModifiedTermDescriptorAsyncWithHttpInfo(WiModifiedTermDescriptor modifiedTermDescriptor);
        
        /// <summary>
        /// id and body are required and ifMatch is optional, exactly as in
        /// PutModifiedTermDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PutModifiedTermDescriptorAsync(string id, WiModifiedTermDescriptor modifiedTermDescriptor, string ifMatch = null);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PutModifiedTermDescriptorAsyncWithHttpInfo(string id, WiModifiedTermDescriptor modifiedTermDescriptor, string ifMatch = null);
    }
}
