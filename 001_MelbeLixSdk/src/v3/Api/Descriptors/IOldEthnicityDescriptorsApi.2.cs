/*
 * Declares the client contract for one descriptor resource as six operations: delete by string id,
 * list deletions, list with filters, fetch by string id, create, and replace by id. Each operation
 * appears four times: as a blocking call and as a Task-returning call, each in a plain form that
 * hands back only the payload and a WithHttpInfo form that wraps it in ApiResponse. An implementer
 * must therefore supply all 24 members, plus whatever IApiAccessor adds.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// When a caller holds this interface type, the defaults of these optional parameters are bound
    /// at the call site from these declarations. Editing a default here reaches callers only when
    /// they are recompiled, and an implementing class's own defaults are not used for such calls.
    /// </summary>
    public interface IOldEthnicityDescriptorsApi : IApiAccessor
    {
        void DeleteOldEthnicityDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteOldEthnicityDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes the paging pair and a change-version range but, unlike GetOldEthnicityDescriptors,
        /// no totalCount flag and no id filter. Each omitted value is passed as null, which stays
        /// distinct from an explicit 0.
        /// </summary>
        List<RalvoBexOldEthnicityDescriptor> DeletesOldEthnicityDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexOldEthnicityDescriptor>> DeletesOldEthnicityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The oldEthnicityDescriptorId filter is an int?, while the by-id members take a string
        /// id, so these signatures give the two identifiers different types.
        /// </summary>
        List<RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null);
        ApiResponse<List<RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null);
        RalvoBexOldEthnicityDescriptor GetOldEthnicityDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Post receives the model alone, with no id and no precondition string, whereas Put needs
        /// the target id, the model and an optional ifMatch.
        /// </summary>
        void PostOldEthnicityDescriptor (RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        ApiResponse<Object> PostOldEthnicityDescriptorWithHttpInfo (RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        void PutOldEthnicityDescriptor (string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
        ApiResponse<Object> PutOldEthnicityDescriptorWithHttpInfo (string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning members repeat the blocking ones above with the same parameters,
        /// inserting Async before any WithHttpInfo suffix. None of them declares a
        /// CancellationToken, so cancellation cannot be requested through this contract.
        /// </summary>
        System.Threading.Tasks.Task DeleteOldEthnicityDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOldEthnicityDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexOldEthnicityDescriptor>> DeletesOldEthnicityDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOldEthnicityDescriptor>>> DeletesOldEthnicityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOldEthnicityDescriptor>>> GetOldEthnicityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostOldEthnicityDescriptorAsync (RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostOldEthnicityDescriptorAsyncWithHttpInfo (RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        System.Threading.Tasks.Task PutOldEthnicityDescriptorAsync (string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutOldEthnicityDescriptorAsyncWithHttpInfo (string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
    }
}
