/*
 * Declares the client contract for the publication status descriptor resource through seven
 * operations: delete by id, list deletions, list, get by id, list key changes, create, and
 * replace. Each operation comes in four forms. It can run synchronously or return a Task, and it
 * can return the payload alone or wrapped in ApiResponse through its WithHttpInfo form. All four
 * forms of an operation take the same parameters, so a caller can move between them without
 * changing the arguments. The interface also extends IApiAccessor.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Any class implementing this interface must define all 28 members below as well as those of
    /// IApiAccessor. Adding a member here breaks every implementer until that member is added there
    /// too.
    /// </summary>
    public interface IPublicationStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller who needs the response wrapper must use the WithHttpInfo
        /// twin, which yields ApiResponse&lt;Object&gt;. Leaving out ifMatch passes null.
        /// </summary>
        void DeletePublicationStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeletePublicationStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Every parameter is nullable and defaults to null, so a call with no arguments leaves all
        /// paging and change-version values unset. Elements are TrackedChanges…Delete entries, not
        /// full descriptor models.
        /// </summary>
        List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete> DeletesPublicationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete>> DeletesPublicationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// This list adds publicationStatusDescriptorId, an int?, before snapshotIdentifier. A
        /// positional caller passes snapshotIdentifier seventh here but sixth to the deletes and
        /// key-changes lists, so argument lists cannot be copied between them unchanged.
        /// </summary>
        List<RalvoBexPublicationStatusDescriptor> GetPublicationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPublicationStatusDescriptor>> GetPublicationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string, while the list filter above is an int?, so a value read from
        /// one cannot be passed to the other without conversion. ifNoneMatch and snapshotIdentifier
        /// both default to null.
        /// </summary>
        RalvoBexPublicationStatusDescriptor GetPublicationStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPublicationStatusDescriptor> GetPublicationStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same six parameters in the same order as DeletesPublicationStatusDescriptors,
        /// so one set of paging and version arguments can drive both feeds. Only the element type
        /// differs.
        /// </summary>
        List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange> KeyChangesPublicationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange>> KeyChangesPublicationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the body, while Put below also takes an id. Neither returns data
        /// unless its WithHttpInfo form is used.
        /// </summary>
        void PostPublicationStatusDescriptor(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        ApiResponse<Object> PostPublicationStatusDescriptorWithHttpInfo(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);

        /// <summary>
        /// id and the body have no defaults and must be given. ifMatch is the only optional
        /// parameter and comes last.
        /// </summary>
        void PutPublicationStatusDescriptor(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPublicationStatusDescriptorWithHttpInfo(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// The asynchronous block mirrors the synchronous one in order and parameters. Async is
        /// inserted before WithHttpInfo, Task replaces void, and Task&lt;T&gt; replaces T.
        /// </summary>
        Task DeletePublicationStatusDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeletePublicationStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete>> DeletesPublicationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorDelete>>> DeletesPublicationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// As in the synchronous list, the descriptor id filter sits sixth and snapshotIdentifier
        /// seventh.
        /// </summary>
        Task<List<RalvoBexPublicationStatusDescriptor>> GetPublicationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexPublicationStatusDescriptor>>> GetPublicationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? publicationStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexPublicationStatusDescriptor> GetPublicationStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexPublicationStatusDescriptor>> GetPublicationStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange>> KeyChangesPublicationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexPublicationStatusDescriptorKeyChange>>> KeyChangesPublicationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Awaiting this Task only signals completion; no body or status is returned without the
        /// WithHttpInfo form.
        /// </summary>
        Task PostPublicationStatusDescriptorAsync(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);
        Task<ApiResponse<Object>> PostPublicationStatusDescriptorAsyncWithHttpInfo(RalvoBexPublicationStatusDescriptor publicationStatusDescriptor);

        /// <summary>
        /// Same argument order as the synchronous Put, with id first, the body second and the
        /// optional ifMatch last.
        /// </summary>
        Task PutPublicationStatusDescriptorAsync(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutPublicationStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexPublicationStatusDescriptor publicationStatusDescriptor, string ifMatch = null);

    }
}
