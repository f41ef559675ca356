/*
 * Declares the client operations for identification document use descriptor records as synchronous
 * and Task-based members of an interface that extends IApiAccessor. Writes come in three shapes:
 * delete by id, create from a body, and replace by id plus body. Each write returns nothing or
 * ApiResponse<Object>. Reads cover one record by id, a filtered list, a partition query that
 * returns InlineResponse200, and two change histories, one for deletes and one for key changes.
 * Every operation has a plain form and a WithHttpInfo form whose ApiResponse is typed with the
 * plain form's result, or with Object where the plain form returns nothing.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Contract for listing, reading, paging, partitioning, creating, updating and deleting
    /// RalvoBexIdentificationDocumentUseDescriptor entries, and for reading their delete and
    /// key-change histories. Its members and parameter lists are the same as the part descriptor
    /// contract except for the entity and history types, so the two are best changed together.
    /// </summary>
    public interface IIdentificationDocumentUseDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by id, which is required; ifMatch defaults to null.
        /// </summary>
        void DeleteIdentificationDocumentUseDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because the plain delete has no result to wrap.
        /// </summary>
        ApiResponse<Object> DeleteIdentificationDocumentUseDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Reads the delete history, paged by offset and limit. minChangeVersion and
        /// maxChangeVersion are long, so the version bounds can exceed the int range used for
        /// offset and limit.
        /// </summary>
        List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorDelete> DeletesIdentificationDocumentUseDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the identical six nullable inputs and returns the same list inside an ApiResponse.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorDelete>> DeletesIdentificationDocumentUseDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes fifteen inputs, all nullable with null defaults. They filter by codeValue,
        /// description, the effective date range, id, _namespace and shortDescription. Here the id
        /// filter is optional, unlike in the by-id read.
        /// </summary>
        List<RalvoBexIdentificationDocumentUseDescriptor> GetIdentificationDocumentUseDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<List<RalvoBexIdentificationDocumentUseDescriptor>> GetIdentificationDocumentUseDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Reads a single record; id is required, while ifNoneMatch and useSnapshot are optional.
        /// </summary>
        RalvoBexIdentificationDocumentUseDescriptor GetIdentificationDocumentUseDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<RalvoBexIdentificationDocumentUseDescriptor> GetIdentificationDocumentUseDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Drops the four paging inputs and totalCount from the list signature, adds an int?
        /// number, and keeps the other ten filters in the same order.
        /// </summary>
        InlineResponse200 GetIdentificationDocumentUseDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<InlineResponse200> GetIdentificationDocumentUseDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the same six inputs as the delete history, so both histories are paged and bounded
        /// the same way.
        /// </summary>
        List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorKeyChange> KeyChangesIdentificationDocumentUseDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorKeyChange>> KeyChangesIdentificationDocumentUseDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Creates a record from the entity alone, with no id parameter.
        /// </summary>
        void PostIdentificationDocumentUseDescriptor(RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor);

        ApiResponse<Object> PostIdentificationDocumentUseDescriptorWithHttpInfo(RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor);

        /// <summary>
        /// Replaces a record; id and entity are required, and ifMatch is optional and comes last.
        /// </summary>
        void PutIdentificationDocumentUseDescriptor(string id, RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor, string ifMatch = null);

        ApiResponse<Object> PutIdentificationDocumentUseDescriptorWithHttpInfo(string id, RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor, string ifMatch = null);

        /// <summary>
        /// Begins the async block, which repeats the synchronous members in the same order,
        /// inserting Async before WithHttpInfo in each name.
        /// </summary>
        System.Threading.Tasks.Task DeleteIdentificationDocumentUseDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteIdentificationDocumentUseDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns the delete-history list through a Task, with the same optional paging and
        /// version inputs.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorDelete>> DeletesIdentificationDocumentUseDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorDelete>>> DeletesIdentificationDocumentUseDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the same fifteen optional inputs, so adding a filter means updating the sync,
        /// WithHttpInfo and both async list members together.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexIdentificationDocumentUseDescriptor>> GetIdentificationDocumentUseDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexIdentificationDocumentUseDescriptor>>> GetIdentificationDocumentUseDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Reads one record by id asynchronously, with the same optional ifNoneMatch and
        /// useSnapshot.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexIdentificationDocumentUseDescriptor> GetIdentificationDocumentUseDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexIdentificationDocumentUseDescriptor>> GetIdentificationDocumentUseDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Runs the partition query asynchronously; the Task yields InlineResponse200.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetIdentificationDocumentUseDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetIdentificationDocumentUseDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns the key-change history through a Task, with the same inputs as the async delete
        /// history.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorKeyChange>> KeyChangesIdentificationDocumentUseDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexIdentificationDocumentUseDescriptorKeyChange>>> KeyChangesIdentificationDocumentUseDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns a plain Task with no result; the WithHttpInfo form below yields
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostIdentificationDocumentUseDescriptorAsync(RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostIdentificationDocumentUseDescriptorAsyncWithHttpInfo(RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor);

        /// <summary>
        /// Takes the same id, entity and optional ifMatch as the synchronous replace.
        /// </summary>
        System.Threading.Tasks.Task PutIdentificationDocumentUseDescriptorAsync(string id, RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutIdentificationDocumentUseDescriptorAsyncWithHttpInfo(string id, RalvoBexIdentificationDocumentUseDescriptor identificationDocumentUseDescriptor, string ifMatch = null);
    }
}
