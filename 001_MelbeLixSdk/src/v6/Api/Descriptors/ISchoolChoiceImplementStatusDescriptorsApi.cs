/*
 * Declares the client-side contract for one descriptor resource. It has seven operations: delete
 * by id, list deletions, list, get by id, list key changes, create and replace. Each operation
 * comes in four forms. The plain form returns only the deserialized payload, or nothing. The
 * WithHttpInfo form wraps the same payload in ApiResponse. The Async and AsyncWithHttpInfo forms
 * return those same two shapes inside a Task. The members share no state and their signatures
 * require no call order. Every optional argument is nullable and defaults to null, so callers may
 * leave it out.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must satisfy that contract as well as the 28
    /// members declared here.
    /// </summary>
    public interface ISchoolChoiceImplementStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so a caller that needs the response details of a delete has to use the
        /// WithHttpInfo form below. ifMatch defaults to null and may be omitted.
        /// </summary>
        void DeleteSchoolChoiceImplementStatusDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Uses ApiResponse&lt;object&gt; because a delete has no typed body, and the wrapper is
        /// what carries the response details.
        /// </summary>
        ApiResponse<object> DeleteSchoolChoiceImplementStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The change-tracking list methods take six optional arguments: offset and limit as int?,
        /// the change-version bounds as long? so they can exceed the int range, a bool? totalCount
        /// flag and a snapshotIdentifier string. This one returns a List of Delete records rather
        /// than descriptors.
        /// </summary>
        List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete> DeletesSchoolChoiceImplementStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete>> DeletesSchoolChoiceImplementStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the Deletes and KeyChanges lists, this query adds
        /// schoolChoiceImplementStatusDescriptorId, an int? filter placed just before
        /// snapshotIdentifier. Every parameter is optional and several share a type, so named
        /// arguments are safer than positional ones.
        /// </summary>
        List<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolChoiceImplementStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolChoiceImplementStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The by-id lookup takes id as a string, which is a separate parameter from the int?
        /// descriptor id filter of the list query. It also accepts an optional ifNoneMatch and
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexSchoolChoiceImplementStatusDescriptor GetSchoolChoiceImplementStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameter list as the Deletes query but returns KeyChange records instead
        /// of Delete records.
        /// </summary>
        List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange> KeyChangesSchoolChoiceImplementStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange>> KeyChangesSchoolChoiceImplementStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the descriptor body and returns void, so only the WithHttpInfo form
        /// gives the caller anything back.
        /// </summary>
        void PostSchoolChoiceImplementStatusDescriptor(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        ApiResponse<object> PostSchoolChoiceImplementStatusDescriptorWithHttpInfo(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        /// <summary>
        /// Replace needs both the string id and the body, plus an optional ifMatch, like the
        /// delete-by-id pair.
        /// </summary>
        void PutSchoolChoiceImplementStatusDescriptor(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
        ApiResponse<object> PutSchoolChoiceImplementStatusDescriptorWithHttpInfo(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous forms repeat the synchronous parameter lists exactly. Void operations
        /// become a bare Task and the rest become a Task of the same result type. A signature
        /// change therefore has to be made in all four forms of an operation to keep them aligned.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolChoiceImplementStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSchoolChoiceImplementStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete>> DeletesSchoolChoiceImplementStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorDelete>>> DeletesSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolChoiceImplementStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolChoiceImplementStatusDescriptor>>> GetSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolChoiceImplementStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange>> KeyChangesSchoolChoiceImplementStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange>>> KeyChangesSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSchoolChoiceImplementStatusDescriptorAsync(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostSchoolChoiceImplementStatusDescriptorAsyncWithHttpInfo(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        System.Threading.Tasks.Task PutSchoolChoiceImplementStatusDescriptorAsync(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutSchoolChoiceImplementStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
    }
}
