/*
 * Declares the client contract for MediumOfInstructionDescriptor resources, with seven operations:
 * delete by id, a deletions feed, a list read, a read by id, a key-changes feed, Post and Put.
 * Each operation appears four times: a blocking form that returns only the payload, a blocking
 * WithHttpInfo form that wraps it in ApiResponse, and Task-returning versions of both. The
 * interface also extends IApiAccessor, so an implementation must satisfy that contract too. The
 * signatures impose no shared state and no call order, and every optional argument defaults to
 * null.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Operations for MediumOfInstructionDescriptors
    /// </summary>
    public interface IMediumOfInstructionDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is required and ifMatch may be left out. The plain form returns void, so a
        /// caller who needs anything from the response must use the WithHttpInfo partner below.
        /// </summary>
        void DeleteMediumOfInstructionDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the void delete. It returns ApiResponse&lt;Object&gt;
        /// because the operation has no typed result to carry.
        /// </summary>
        ApiResponse<Object> DeleteMediumOfInstructionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete entries.
        /// offset and limit are nullable ints and the change-version bounds are nullable longs, so
        /// a call with no arguments compiles and passes all six as null.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete> DeletesMediumOfInstructionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the same list as the call above, wrapped in ApiResponse&lt;List&lt;...&gt;&gt;.
        /// </summary>
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>> DeletesMediumOfInstructionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The list read takes one more argument than the two feeds: a nullable int
        /// mediumOfInstructionDescriptorId. That filter is an int, while the by-id read and the
        /// delete take the id as a string.
        /// </summary>
        System.Collections.Generic.List<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexMediumOfInstructionDescriptor rather than a list. Both ifNoneMatch
        /// and snapshotIdentifier are optional.
        /// </summary>
        RalvoBexMediumOfInstructionDescriptor GetMediumOfInstructionDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key-changes feed has exactly the parameter list of the deletions feed, so the same
        /// paging and change-version values can be passed to both. Only the element type of the
        /// returned list differs.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange> KeyChangesMediumOfInstructionDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>> KeyChangesMediumOfInstructionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes the body alone, with no id and no ifMatch argument, unlike Put below.
        /// </summary>
        void PostMediumOfInstructionDescriptor(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        ApiResponse<Object> PostMediumOfInstructionDescriptorWithHttpInfo(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        /// <summary>
        /// Put takes the string id separately from the body, followed by an optional ifMatch in the
        /// same position as in the delete-by-id signature.
        /// </summary>
        void PutMediumOfInstructionDescriptor(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMediumOfInstructionDescriptorWithHttpInfo(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning members repeat the fourteen blocking ones with identical parameter
        /// lists. A void operation becomes a plain Task, and none of them accepts a
        /// CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteMediumOfInstructionDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteMediumOfInstructionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>> DeletesMediumOfInstructionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorDelete>>> DeletesMediumOfInstructionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexMediumOfInstructionDescriptor>>> GetMediumOfInstructionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting the async WithHttpInfo forms yields the same ApiResponse type that their
        /// blocking partners return directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>> KeyChangesMediumOfInstructionDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexMediumOfInstructionDescriptorKeyChange>>> KeyChangesMediumOfInstructionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostMediumOfInstructionDescriptorAsync(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostMediumOfInstructionDescriptorAsyncWithHttpInfo(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        /// <summary>
        /// Put again takes the string id separately from the body.
        /// </summary>
        System.Threading.Tasks.Task PutMediumOfInstructionDescriptorAsync(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutMediumOfInstructionDescriptorAsyncWithHttpInfo(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
    }

}
