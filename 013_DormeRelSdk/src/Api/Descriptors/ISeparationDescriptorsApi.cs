/*
 * Declares the contract for working with separation descriptor records: deleting one by id,
 * listing deletions and key changes, reading a filtered list, a single record or a partition
 * result, and creating or replacing a record. Each operation appears as a plain method plus a
 * WithHttpInfo twin whose return type wraps the same result in Client.ApiResponse. Each of those
 * has an Async form returning a Task of that type. Apart from id and the descriptor body, every
 * parameter is nullable and defaults to null, so callers pass only the arguments they need.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// A class implementing this must supply every synchronous and asynchronous member below, as
    /// well as the members of Client.IApiAccessor. Adding a member here breaks each existing
    /// implementation until it adds the matching member.
    /// </summary>
    public interface ISeparationDescriptorsApi : Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns nothing, so a caller that needs the wrapped response must use the WithHttpInfo
        /// twin below. ifMatch is optional and is null when omitted.
        /// </summary>
        void DeleteSeparationDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The result is ApiResponse&lt;Object&gt; because this operation has no typed result. Its
        /// parameters match DeleteSeparationDescriptorById one for one.
        /// </summary>
        Client.ApiResponse<Object> DeleteSeparationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset with limit and minChangeVersion with maxChangeVersion form two independent
        /// nullable pairs, and all six arguments may be left null. The elements are TrackedChanges
        /// delete entries, not the descriptors themselves.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexSeparationDescriptorDelete> DeletesSeparationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Client.ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSeparationDescriptorDelete>> DeletesSeparationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes fifteen optional arguments, including two paging pairs: offset/limit and
        /// pageToken/pageSize. The leading underscore in _namespace is needed because namespace is
        /// a C# keyword and cannot be a bare parameter name.
        /// </summary>
        List<Models.Descriptors.RalvoBexSeparationDescriptor> GetSeparationDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Client.ApiResponse<List<Models.Descriptors.RalvoBexSeparationDescriptor>> GetSeparationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a single RalvoBexSeparationDescriptor rather than a list. id is required, while
        /// ifNoneMatch and useSnapshot may be omitted.
        /// </summary>
        Models.Descriptors.RalvoBexSeparationDescriptor GetSeparationDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Client.ApiResponse<Models.Descriptors.RalvoBexSeparationDescriptor> GetSeparationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts the same filters as GetSeparationDescriptors except offset, limit, pageToken,
        /// pageSize and totalCount, and adds number in front. It returns one InlineResponse200
        /// instead of a list.
        /// </summary>
        Models.Descriptors.InlineResponse200 GetSeparationDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Client.ApiResponse<Models.Descriptors.InlineResponse200> GetSeparationDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the same six optional parameters as DeletesSeparationDescriptors, in the same order,
        /// but its elements are KeyChange entries.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexSeparationDescriptorKeyChange> KeyChangesSeparationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Client.ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSeparationDescriptorKeyChange>> KeyChangesSeparationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The descriptor argument has no default, so it must always be passed, and the call
        /// returns nothing.
        /// </summary>
        void PostSeparationDescriptor(Models.Descriptors.RalvoBexSeparationDescriptor separationDescriptor);
        Client.ApiResponse<Object> PostSeparationDescriptorWithHttpInfo(Models.Descriptors.RalvoBexSeparationDescriptor separationDescriptor);
        /// <summary>
        /// Requires both the id and a full descriptor body, and takes the same optional ifMatch as
        /// the delete call.
        /// </summary>
        void PutSeparationDescriptor(string id, Models.Descriptors.RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
        Client.ApiResponse<Object> PutSeparationDescriptorWithHttpInfo(string id, Models.Descriptors.RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// This section mirrors the synchronous one member for member. Names insert Async before
        /// WithHttpInfo, parameters and defaults are unchanged, and each return type becomes a Task
        /// or Task&lt;T&gt; of the synchronous result.
        /// </summary>
        System.Threading.Tasks.Task DeleteSeparationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> DeleteSeparationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesRalvoBexSeparationDescriptorDelete>> DeletesSeparationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<Client.ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSeparationDescriptorDelete>>> DeletesSeparationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The parameter order must stay identical to GetSeparationDescriptors. Many of the fifteen
        /// arguments share types such as int?, long? and string, so a reorder would still compile
        /// for positional callers while binding their values to the wrong slots.
        /// </summary>
        System.Threading.Tasks.Task<List<Models.Descriptors.RalvoBexSeparationDescriptor>> GetSeparationDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<Client.ApiResponse<List<Models.Descriptors.RalvoBexSeparationDescriptor>>> GetSeparationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<Models.Descriptors.RalvoBexSeparationDescriptor> GetSeparationDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Models.Descriptors.RalvoBexSeparationDescriptor>> GetSeparationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<Models.Descriptors.InlineResponse200> GetSeparationDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Models.Descriptors.InlineResponse200>> GetSeparationDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesRalvoBexSeparationDescriptorKeyChange>> KeyChangesSeparationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<Client.ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSeparationDescriptorKeyChange>>> KeyChangesSeparationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// A plain Task with no result, matching the void return of PostSeparationDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PostSeparationDescriptorAsync(Models.Descriptors.RalvoBexSeparationDescriptor separationDescriptor);
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostSeparationDescriptorAsyncWithHttpInfo(Models.Descriptors.RalvoBexSeparationDescriptor separationDescriptor);
        /// <summary>
        /// Same required id and body and optional ifMatch as PutSeparationDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PutSeparationDescriptorAsync(string id, Models.Descriptors.RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutSeparationDescriptorAsyncWithHttpInfo(string id, Models.Descriptors.RalvoBexSeparationDescriptor separationDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
