/*
 * Declares the client operations for account classification descriptors, extending IApiAccessor.
 * It covers six operations: delete by id, a listing of deleted entries, a paged listing with an
 * optional id filter, a fetch by id, create, and update by id. Each appears as blocking and
 * Task-returning members with identical parameter lists and null defaults. The interface holds no
 * state and fixes no order of calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for the account classification code list, typed to
    /// RalvoBexAccountClassificationDescriptor. Each operation has blocking and Task-based forms. The
    /// WithHttpInfo variants return ApiResponse&lt;T&gt; in place of the bare body.
    /// </summary>
    public interface IAccountClassificationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The plain form returns void, so a caller that needs the response must use the
        /// WithHttpInfo form, typed ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteAccountClassificationDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAccountClassificationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Result entries are DeletedResource rather than RalvoBexAccountClassificationDescriptor,
        /// so they cannot be handed to the Post or Put methods without building a new model.
        /// </summary>
        List<DeletedResource> DeletesAccountClassificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAccountClassificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// accountClassificationDescriptorId is an int? filter, distinct from the string id of the
        /// by-id methods. For example, GetAccountClassificationDescriptors(offset: 50, limit: 25,
        /// totalCount: true) binds three arguments by name and leaves minChangeVersion,
        /// maxChangeVersion, the id filter and snapshotIdentifier null.
        /// </summary>
        List<RalvoBexAccountClassificationDescriptor> GetAccountClassificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountClassificationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAccountClassificationDescriptor>> GetAccountClassificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountClassificationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where the delete and update methods take ifMatch; both default to
        /// null.
        /// </summary>
        RalvoBexAccountClassificationDescriptor GetAccountClassificationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAccountClassificationDescriptor> GetAccountClassificationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create carries the model alone and has no id parameter.
        /// </summary>
        void PostAccountClassificationDescriptor(RalvoBexAccountClassificationDescriptor accountClassificationDescriptor);
        ApiResponse<Object> PostAccountClassificationDescriptorWithHttpInfo(RalvoBexAccountClassificationDescriptor accountClassificationDescriptor);
        /// <summary>
        /// Both id and the model are required here, while the by-id fetch requires only id.
        /// </summary>
        void PutAccountClassificationDescriptor(string id, RalvoBexAccountClassificationDescriptor accountClassificationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAccountClassificationDescriptorWithHttpInfo(string id, RalvoBexAccountClassificationDescriptor accountClassificationDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members mirror the blocking ones one to one, with the same name plus Async and
        /// the same defaults. Changing a parameter on one form without its twin would leave the two
        /// out of step for callers.
        /// </summary>
        Task DeleteAccountClassificationDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAccountClassificationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a Task of DeletedResource entries with the same five optional arguments as the
        /// blocking query.
        /// </summary>
        Task<List<DeletedResource>> DeletesAccountClassificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesAccountClassificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexAccountClassificationDescriptor>> GetAccountClassificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountClassificationDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAccountClassificationDescriptor>>> GetAccountClassificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountClassificationDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAccountClassificationDescriptor> GetAccountClassificationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAccountClassificationDescriptor>> GetAccountClassificationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAccountClassificationDescriptorAsync(RalvoBexAccountClassificationDescriptor accountClassificationDescriptor);
        Task<ApiResponse<Object>> PostAccountClassificationDescriptorAsyncWithHttpInfo(RalvoBexAccountClassificationDescriptor accountClassificationDescriptor);
        /// <summary>
        /// Awaiting the async update replaces the blocking call with no change of arguments; id and
        /// the model stay required and ifMatch stays last.
        /// </summary>
        Task PutAccountClassificationDescriptorAsync(string id, RalvoBexAccountClassificationDescriptor accountClassificationDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAccountClassificationDescriptorAsyncWithHttpInfo(string id, RalvoBexAccountClassificationDescriptor accountClassificationDescriptor, string ifMatch = null);
    }
}
