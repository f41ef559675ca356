/*
 * Describes the client API for RalvoBexInterventionClassDescriptor models. The six operations are
 * delete by string id, a Deletes list call, a filtered list query, fetch by id, Post to create and
 * Put to replace. Each operation has a blocking form and a Task-returning Async form, and each of
 * those has a WithHttpInfo twin returning ApiResponse<T>. The methods are independent of one
 * another, with no declared shared state or required order.
 */
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Also bound by IApiAccessor, so a class implementing this must satisfy both contracts.
    /// </summary>
    public interface IInterventionClassDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch is optional, defaulting to null; the void return carries no payload.
        /// </summary>
        void DeleteInterventionClassDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteInterventionClassDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Four nullable filters with null defaults. Passing limit: 10 alone leaves offset and both
        /// change-version bounds unset.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInterventionClassDescriptor> DeletesInterventionClassDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexInterventionClassDescriptor>> DeletesInterventionClassDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Extends the Deletes filters with totalCount and an int? interventionClassDescriptorId.
        /// That id's type differs from the string key taken by the by-id members.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInterventionClassDescriptor> GetInterventionClassDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interventionClassDescriptorId = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexInterventionClassDescriptor>> GetInterventionClassDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interventionClassDescriptorId = null);
        /// <summary>
        /// The string id here is the same kind of key that the delete and Put members accept.
        /// </summary>
        RalvoBexInterventionClassDescriptor GetInterventionClassDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexInterventionClassDescriptor> GetInterventionClassDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostInterventionClassDescriptor(RalvoBexInterventionClassDescriptor interventionClassDescriptor);
        ApiResponse<object> PostInterventionClassDescriptorWithHttpInfo(RalvoBexInterventionClassDescriptor interventionClassDescriptor);
        /// <summary>
        /// The model sits between id and the optional ifMatch, so callers passing arguments by
        /// position must keep that order.
        /// </summary>
        void PutInterventionClassDescriptor(string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null);
        ApiResponse<object> PutInterventionClassDescriptorWithHttpInfo(string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null);
        /// <summary>
        /// Async members follow, matching the blocking ones in order, parameters and defaults; a
        /// bare Task replaces void.
        /// </summary>
        System.Threading.Tasks.Task DeleteInterventionClassDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteInterventionClassDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Awaiting this yields the same list type as the blocking Deletes call.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInterventionClassDescriptor>> DeletesInterventionClassDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexInterventionClassDescriptor>>> DeletesInterventionClassDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInterventionClassDescriptor>> GetInterventionClassDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interventionClassDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexInterventionClassDescriptor>>> GetInterventionClassDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interventionClassDescriptorId = null);
        /// <summary>
        /// Async fetch by id keeps ifNoneMatch as its optional trailing argument.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexInterventionClassDescriptor> GetInterventionClassDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInterventionClassDescriptor>> GetInterventionClassDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostInterventionClassDescriptorAsync(RalvoBexInterventionClassDescriptor interventionClassDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostInterventionClassDescriptorAsyncWithHttpInfo(RalvoBexInterventionClassDescriptor interventionClassDescriptor);
        System.Threading.Tasks.Task PutInterventionClassDescriptorAsync(string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null);
        /// <summary>
        /// Last member; its AsyncWithHttpInfo suffix order matches every other async wrapped
        /// variant in this interface.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutInterventionClassDescriptorAsyncWithHttpInfo(string id, RalvoBexInterventionClassDescriptor interventionClassDescriptor, string ifMatch = null);
    }
}
