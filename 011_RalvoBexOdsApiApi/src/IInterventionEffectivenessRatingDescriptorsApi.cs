/*
 * Declares the client contract for one resource collection through six operations: delete by id, a
 * deletions feed, a filtered list, fetch by id, create and replace. Each operation comes in four
 * shapes. There is a blocking form and a Task-returning form, and each of those has a WithHttpInfo
 * twin whose result is wrapped in ApiResponse<T>. Where the plain form returns nothing, that twin
 * uses ApiResponse<Object>. Every optional argument is nullable and defaults to null, so a caller
 * passes only what it needs.
 */
namespace RalvoBex.OdsApi.Api
{
    using RalvoBex.OdsApi.Client;
    using RalvoBex.OdsApi.Model;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Implementers must satisfy IApiAccessor as well as these 24 members. The interface declares
    /// no fields and fixes no order of calls, so any member can be called on its own.
    /// </summary>
    public interface IInterventionEffectivenessRatingDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete takes the string id and an optional ifMatch string and returns nothing. A caller
        /// that needs any detail of the reply has to use the WithHttpInfo form below.
        /// </summary>
        void DeleteInterventionEffectivenessRatingDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the plain delete. There is no payload type to carry, so the
        /// result is typed ApiResponse&lt;Object&gt;.
        /// </summary>
        ApiResponse<Object> DeleteInterventionEffectivenessRatingDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries, not descriptor models. offset and limit are int? and
        /// the change-version bounds are long?, so null means "left out" and stays distinct from a
        /// real value. For example, limit = 0 is passed as 0 and is not treated as an omission.
        /// </summary>
        List<DeletedResource> DeletesInterventionEffectivenessRatingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesInterventionEffectivenessRatingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds totalCount (bool?) and an int? interventionEffectivenessRatingDescriptorId filter
        /// to the paging and change-version arguments. This numeric filter differs in type from the
        /// string id that the by-id lookup below takes.
        /// </summary>
        List<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches a single model keyed by the string id. ifNoneMatch and snapshotIdentifier are
        /// both optional and default to null.
        /// </summary>
        RalvoBexInterventionEffectivenessRatingDescriptor GetInterventionEffectivenessRatingDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no separate id. Put below takes both an id and the
        /// model.
        /// </summary>
        void PostInterventionEffectivenessRatingDescriptor(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        ApiResponse<Object> PostInterventionEffectivenessRatingDescriptorWithHttpInfo(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        /// <summary>
        /// Put pairs the string id with the full model and takes an optional ifMatch, matching the
        /// optional argument on delete.
        /// </summary>
        void PutInterventionEffectivenessRatingDescriptor(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);
        ApiResponse<Object> PutInterventionEffectivenessRatingDescriptorWithHttpInfo(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);

        /// <summary>
        /// This block repeats the twelve signatures above with identical parameters and defaults.
        /// Members that return void synchronously return a bare Task here, and the rest return
        /// Task&lt;T&gt; of the same T. A change to one shape of an operation should be matched in
        /// its three siblings.
        /// </summary>
        System.Threading.Tasks.Task DeleteInterventionEffectivenessRatingDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInterventionEffectivenessRatingDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesInterventionEffectivenessRatingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>>> GetInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostInterventionEffectivenessRatingDescriptorAsync(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        System.Threading.Tasks.Task PutInterventionEffectivenessRatingDescriptorAsync(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);
    }
}
