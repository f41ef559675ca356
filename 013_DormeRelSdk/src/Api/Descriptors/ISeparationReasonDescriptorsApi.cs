/*
 * Declares the contract for separation reason descriptor records, with the same shape as
 * ISeparationDescriptorsApi: every member name carries SeparationReason, and
 * RalvoBexSeparationReasonDescriptor is the model type. Operations cover deleting by id, listing
 * deletion and key-change entries, reading a filtered list, a single record or a partition result,
 * and creating or replacing a record. Each comes in four forms: plain, WithHttpInfo returning
 * Client.ApiResponse around the same type, and Async counterparts of both. Optional arguments are
 * nullable with null defaults.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Also extends Client.IApiAccessor, so an implementing class must provide those members
    /// alongside every operation listed here.
    /// </summary>
    public interface ISeparationReasonDescriptorsApi : Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Requires id. ifMatch may be left null. Nothing is returned, so status details are only
        /// available through the WithHttpInfo variant.
        /// </summary>
        void DeleteSeparationReasonDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Wraps an untyped Object, since the delete itself has no typed result. The parameter list
        /// is identical to DeleteSeparationReasonDescriptorById.
        /// </summary>
        Client.ApiResponse<Object> DeleteSeparationReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are optional and nullable, so a call with none of them is valid at
        /// compile time. The result lists TrackedChanges delete entries for this descriptor type,
        /// not the descriptors.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexSeparationReasonDescriptorDelete> DeletesSeparationReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Client.ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSeparationReasonDescriptorDelete>> DeletesSeparationReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Fifteen optional arguments, including offset/limit and pageToken/pageSize as two
        /// separate paging pairs and effectiveBeginDate/effectiveEndDate as nullable DateTime
        /// values. _namespace is spelled with an underscore because namespace is a reserved C#
        /// keyword.
        /// </summary>
        List<Models.Descriptors.RalvoBexSeparationReasonDescriptor> GetSeparationReasonDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Client.ApiResponse<List<Models.Descriptors.RalvoBexSeparationReasonDescriptor>> GetSeparationReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns one RalvoBexSeparationReasonDescriptor. Only id is required; ifNoneMatch and
        /// useSnapshot default to null.
        /// </summary>
        Models.Descriptors.RalvoBexSeparationReasonDescriptor GetSeparationReasonDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Client.ApiResponse<Models.Descriptors.RalvoBexSeparationReasonDescriptor> GetSeparationReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns the same InlineResponse200 model type as the partition call in
        /// ISeparationDescriptorsApi, so that type is shared by both interfaces. The filters equal
        /// those of GetSeparationReasonDescriptors without the paging arguments and totalCount,
        /// with number added first.
        /// </summary>
        Models.Descriptors.InlineResponse200 GetSeparationReasonDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Client.ApiResponse<Models.Descriptors.InlineResponse200> GetSeparationReasonDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same optional arguments as DeletesSeparationReasonDescriptors, but its
        /// elements are KeyChange entries rather than delete entries.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexSeparationReasonDescriptorKeyChange> KeyChangesSeparationReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Client.ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSeparationReasonDescriptorKeyChange>> KeyChangesSeparationReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The separationReasonDescriptor argument has no default and must be supplied. The method
        /// returns nothing.
        /// </summary>
        void PostSeparationReasonDescriptor(Models.Descriptors.RalvoBexSeparationReasonDescriptor separationReasonDescriptor);
        Client.ApiResponse<Object> PostSeparationReasonDescriptorWithHttpInfo(Models.Descriptors.RalvoBexSeparationReasonDescriptor separationReasonDescriptor);
        /// <summary>
        /// Needs both id and a full separationReasonDescriptor body. ifMatch is optional, as on the
        /// delete call.
        /// </summary>
        void PutSeparationReasonDescriptor(string id, Models.Descriptors.RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);
        Client.ApiResponse<Object> PutSeparationReasonDescriptorWithHttpInfo(string id, Models.Descriptors.RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async members repeat the synchronous list in the same order: Async is inserted
        /// before WithHttpInfo, and each return type becomes a Task or Task&lt;T&gt; of the
        /// synchronous result.
        /// </summary>
        System.Threading.Tasks.Task DeleteSeparationReasonDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> DeleteSeparationReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesRalvoBexSeparationReasonDescriptorDelete>> DeletesSeparationReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<Client.ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSeparationReasonDescriptorDelete>>> DeletesSeparationReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Keep this parameter order identical to GetSeparationReasonDescriptors. Several of the
        /// fifteen arguments share a type, so a reorder would still compile for positional callers
        /// while silently passing values into the wrong slots.
        /// </summary>
        System.Threading.Tasks.Task<List<Models.Descriptors.RalvoBexSeparationReasonDescriptor>> GetSeparationReasonDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<Client.ApiResponse<List<Models.Descriptors.RalvoBexSeparationReasonDescriptor>>> GetSeparationReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<Models.Descriptors.RalvoBexSeparationReasonDescriptor> GetSeparationReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Models.Descriptors.RalvoBexSeparationReasonDescriptor>> GetSeparationReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Resolves to the same InlineResponse200 type as the synchronous partition call, with
        /// identical filters.
        /// </summary>
        System.Threading.Tasks.Task<Models.Descriptors.InlineResponse200> GetSeparationReasonDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Models.Descriptors.InlineResponse200>> GetSeparationReasonDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesRalvoBexSeparationReasonDescriptorKeyChange>> KeyChangesSeparationReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<Client.ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSeparationReasonDescriptorKeyChange>>> KeyChangesSeparationReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// A Task without a result, matching the void return of PostSeparationReasonDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PostSeparationReasonDescriptorAsync(Models.Descriptors.RalvoBexSeparationReasonDescriptor separationReasonDescriptor);
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostSeparationReasonDescriptorAsyncWithHttpInfo(Models.Descriptors.RalvoBexSeparationReasonDescriptor separationReasonDescriptor);
        /// <summary>
        /// Same required id and body and optional ifMatch as the synchronous
        /// PutSeparationReasonDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PutSeparationReasonDescriptorAsync(string id, Models.Descriptors.RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);
        /// <summary>
        /// The last member of the contract. Its Task&lt;ApiResponse&lt;Object&gt;&gt; matches the
        /// synchronous PutSeparationReasonDescriptorWithHttpInfo result.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutSeparationReasonDescriptorAsyncWithHttpInfo(string id, Models.Descriptors.RalvoBexSeparationReasonDescriptor separationReasonDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
