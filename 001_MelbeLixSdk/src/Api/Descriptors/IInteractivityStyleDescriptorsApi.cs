/*
 * Declares the contract for working with interactivity style descriptors, with the same eight
 * operations as the telephone number type interface, each in a blocking form, a WithHttpInfo form
 * returning ApiResponse<T>, and two Task-based forms. Reads return
 * RalvoBexInteractivityStyleDescriptor, a list of it, InlineResponse200, or the TrackedChanges
 * delete and key-change element types. Post and Put take that same descriptor type as input. All
 * optional arguments default to null, and the interface extends IApiAccessor.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors {
    /// <summary>
    /// Any class implementing this must provide all 32 members; a signature changed here without
    /// changing its three sibling forms leaves the forms out of step.
    /// </summary>
    public interface IInteractivityStyleDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch is optional. Nothing is returned, so success or failure
        /// cannot be read from a return value here.
        /// </summary>
        void DeleteInteractivityStyleDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// The ApiResponse&lt;Object&gt; wrapper is what this variant adds over the void call; the
        /// arguments are the same.
        /// </summary>
        ApiResponse<Object> DeleteInteractivityStyleDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Offset/limit paging with a change-version window and optional totalCount and useSnapshot
        /// flags. It has no pageToken and no field filters.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexInteractivityStyleDescriptorDelete> DeletesInteractivityStyleDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexInteractivityStyleDescriptorDelete>> DeletesInteractivityStyleDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The widest signature in the interface: offset/limit and pageToken/pageSize paging are
        /// both present, followed by the change-version bounds, totalCount, a filter for each
        /// descriptor field and useSnapshot.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// _namespace carries a leading underscore because namespace is a C# keyword and cannot be
        /// a bare parameter name.
        /// </summary>
        ApiResponse<List<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes ifNoneMatch where the write and delete methods take ifMatch. useSnapshot is the
        /// only other option.
        /// </summary>
        RalvoBexInteractivityStyleDescriptor GetInteractivityStyleDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares the list query's field filters and change-version bounds but replaces all paging
        /// arguments with a single int? number, and returns InlineResponse200.
        /// </summary>
        MelbeLix.Sdk.Models.Descriptors.InlineResponse200 GetInteractivityStyleDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> GetInteractivityStyleDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Same six parameters as DeletesInteractivityStyleDescriptors; the two differ only in the
        /// TrackedChanges element type they return.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexInteractivityStyleDescriptorKeyChange> KeyChangesInteractivityStyleDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexInteractivityStyleDescriptorKeyChange>> KeyChangesInteractivityStyleDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Sends a descriptor without an id or ifMatch argument.
        /// </summary>
        void PostInteractivityStyleDescriptor (RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        ApiResponse<Object> PostInteractivityStyleDescriptorWithHttpInfo (RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        /// <summary>
        /// Requires an id alongside the descriptor body, with an optional ifMatch defaulting to
        /// null.
        /// </summary>
        void PutInteractivityStyleDescriptor (string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        ApiResponse<Object> PutInteractivityStyleDescriptorWithHttpInfo (string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        /// <summary>
        /// From here each method is the Task-returning twin of a synchronous one above, with the
        /// same parameter list; void becomes Task and T becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteInteractivityStyleDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInteractivityStyleDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexInteractivityStyleDescriptorDelete>> DeletesInteractivityStyleDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInteractivityStyleDescriptorDelete>>> DeletesInteractivityStyleDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Because several string and int? filters sit next to each other, named arguments are the
        /// way to keep a value from reaching the wrong filter.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInteractivityStyleDescriptor>>> GetInteractivityStyleDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexInteractivityStyleDescriptor> GetInteractivityStyleDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInteractivityStyleDescriptor>> GetInteractivityStyleDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// The awaited result is the same InlineResponse200 that the synchronous partitions call
        /// returns.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> GetInteractivityStyleDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200>> GetInteractivityStyleDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexInteractivityStyleDescriptorKeyChange>> KeyChangesInteractivityStyleDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInteractivityStyleDescriptorKeyChange>>> KeyChangesInteractivityStyleDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostInteractivityStyleDescriptorAsync (RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInteractivityStyleDescriptorAsyncWithHttpInfo (RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor);
        /// <summary>
        /// Like its synchronous form, it needs the id and body, and ifMatch is optional.
        /// </summary>
        System.Threading.Tasks.Task PutInteractivityStyleDescriptorAsync (string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInteractivityStyleDescriptorAsyncWithHttpInfo (string id, RalvoBexInteractivityStyleDescriptor interactivityStyleDescriptor, string ifMatch = null);
    }
}
