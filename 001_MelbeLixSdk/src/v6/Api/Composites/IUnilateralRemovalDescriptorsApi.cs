/*
 * Declares the client contract for unilateral-removal descriptors, typed on
 * NeUnilateralRemovalDescriptor and its two TrackedChanges companions for deletes and key changes.
 * Its 28 members are seven operations in four shapes: a synchronous call, its WithHttpInfo twin
 * returning ApiResponse<T>, and the asynchronous counterparts of both, which return Task or
 * Task<T>. The collection reads take nullable offset, limit and change-version bounds. The
 * single-record read, put and delete take a string id, and the post takes a body alone.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Polly;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// C# binds optional-parameter defaults from the compile-time type. A call made through this
    /// interface therefore uses the null defaults declared here, even when an implementing class
    /// declares others.
    /// </summary>
    public interface IUnilateralRemovalDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Both forms take the same string id and optional ifMatch; the plain one is void, and the
        /// WithHttpInfo one returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteUnilateralRemovalDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteUnilateralRemovalDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Unlike GetUnilateralRemovalDescriptors, this query has no descriptor-id filter, so its
        /// last positional argument, snapshotIdentifier, is the sixth.
        /// </summary>
        List<TrackedChangesNeUnilateralRemovalDescriptorDelete> DeletesUnilateralRemovalDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesNeUnilateralRemovalDescriptorDelete>> DeletesUnilateralRemovalDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// unilateralRemovalDescriptorId is int?, a different type from the string id of the by-id
        /// calls. Passing null for it is the same as leaving it out, since null is its default.
        /// </summary>
        List<NeUnilateralRemovalDescriptor> GetUnilateralRemovalDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? unilateralRemovalDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<NeUnilateralRemovalDescriptor>> GetUnilateralRemovalDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? unilateralRemovalDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single NeUnilateralRemovalDescriptor rather than a list, and accepts
        /// ifNoneMatch and snapshotIdentifier, both defaulting to null.
        /// </summary>
        NeUnilateralRemovalDescriptor GetUnilateralRemovalDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<NeUnilateralRemovalDescriptor> GetUnilateralRemovalDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its parameter list with the deletes query; totalCount is bool?, so null, false
        /// and true are three distinct inputs.
        /// </summary>
        List<TrackedChangesNeUnilateralRemovalDescriptorKeyChange> KeyChangesUnilateralRemovalDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesNeUnilateralRemovalDescriptorKeyChange>> KeyChangesUnilateralRemovalDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only write without an id parameter. The body is its sole argument and has no
        /// default, so it must always be given.
        /// </summary>
        void PostUnilateralRemovalDescriptor (NeUnilateralRemovalDescriptor unilateralRemovalDescriptor);

        ApiResponse<Object> PostUnilateralRemovalDescriptorWithHttpInfo (NeUnilateralRemovalDescriptor unilateralRemovalDescriptor);
        /// <summary>
        /// ifMatch is optional here, as on the delete, while id and the body are required
        /// positional arguments.
        /// </summary>
        void PutUnilateralRemovalDescriptor (string id, NeUnilateralRemovalDescriptor unilateralRemovalDescriptor, string ifMatch = null);

        ApiResponse<Object> PutUnilateralRemovalDescriptorWithHttpInfo (string id, NeUnilateralRemovalDescriptor unilateralRemovalDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous members keep the synchronous parameter lists and defaults unchanged.
        /// Only the name gains Async and the return type gains a Task wrapper, so switching a
        /// caller between the two needs no argument changes.
        /// </summary>
        System.Threading.Tasks.Task DeleteUnilateralRemovalDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteUnilateralRemovalDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesNeUnilateralRemovalDescriptorDelete>> DeletesUnilateralRemovalDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeUnilateralRemovalDescriptorDelete>>> DeletesUnilateralRemovalDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<NeUnilateralRemovalDescriptor>> GetUnilateralRemovalDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? unilateralRemovalDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<NeUnilateralRemovalDescriptor>>> GetUnilateralRemovalDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? unilateralRemovalDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<NeUnilateralRemovalDescriptor> GetUnilateralRemovalDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<NeUnilateralRemovalDescriptor>> GetUnilateralRemovalDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesNeUnilateralRemovalDescriptorKeyChange>> KeyChangesUnilateralRemovalDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeUnilateralRemovalDescriptorKeyChange>>> KeyChangesUnilateralRemovalDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a plain Task, so awaiting it yields no value; the AsyncWithHttpInfo form returns
        /// Task&lt;ApiResponse&lt;Object&gt;&gt; for callers that need the response wrapper.
        /// </summary>
        System.Threading.Tasks.Task PostUnilateralRemovalDescriptorAsync (NeUnilateralRemovalDescriptor unilateralRemovalDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostUnilateralRemovalDescriptorAsyncWithHttpInfo (NeUnilateralRemovalDescriptor unilateralRemovalDescriptor);
        System.Threading.Tasks.Task PutUnilateralRemovalDescriptorAsync (string id, NeUnilateralRemovalDescriptor unilateralRemovalDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutUnilateralRemovalDescriptorAsyncWithHttpInfo (string id, NeUnilateralRemovalDescriptor unilateralRemovalDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
