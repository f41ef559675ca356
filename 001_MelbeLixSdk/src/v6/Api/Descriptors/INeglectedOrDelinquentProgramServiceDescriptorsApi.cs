/*
 * Declares the client contract for NeglectedOrDelinquentProgramServiceDescriptor records as 28
 * members: seven operations, each offered four ways. The operations are delete by id, list
 * deletes, list records, get by id, list key changes, post and put. The four forms are a plain
 * call, a WithHttpInfo call that returns the same result wrapped in ApiResponse, and
 * Task-returning versions of both, all with identical parameters. Every parameter after the
 * required id or body defaults to null, so callers set only the filters they need. The interface
 * holds no state of its own.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Implementers must satisfy IApiAccessor as well as the members below. The first fourteen
    /// members are synchronous, and the last fourteen repeat them in the same order as
    /// Task-returning methods.
    /// </summary>
    public interface INeglectedOrDelinquentProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required and ifMatch defaults to null. The void return gives nothing back, so
        /// callers that need the ApiResponse&lt;Object&gt; wrapper use the WithHttpInfo variant on
        /// the next line.
        /// </summary>
        void DeleteNeglectedOrDelinquentProgramServiceDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Offset and limit are int?, the change-version bounds are long? and totalCount is bool?.
        /// Because each defaults to null, a call with no arguments compiles, and passing only
        /// limit: 25 leaves the other five unset.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorDelete> DeletesNeglectedOrDelinquentProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorDelete>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six optional parameters as the deletes listing, plus an int? descriptor
        /// id placed sixth, before snapshotIdentifier. A fully positional call therefore needs
        /// seven arguments with the snapshot value in seventh place. Named arguments avoid
        /// miscounting when moving between this method and the deletes or key-change listings.
        /// </summary>
        System.Collections.Generic.List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads a single record by a string id. It takes ifNoneMatch rather than the ifMatch used
        /// by delete and put, plus the same optional snapshotIdentifier as the listings.
        /// </summary>
        RalvoBexNeglectedOrDelinquentProgramServiceDescriptor GetNeglectedOrDelinquentProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter list matches the deletes listing exactly, and only the element type
        /// differs (KeyChange instead of Delete). The two calls can therefore share one set of
        /// paging and version arguments.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorKeyChange> KeyChangesNeglectedOrDelinquentProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorKeyChange>> KeyChangesNeglectedOrDelinquentProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the descriptor body, with no id and no ifMatch, unlike Put below, and
        /// returns nothing.
        /// </summary>
        void PostNeglectedOrDelinquentProgramServiceDescriptor(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);
        ApiResponse<Object> PostNeglectedOrDelinquentProgramServiceDescriptorWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);
        /// <summary>
        /// Put needs both the string id and the body, in that order, with ifMatch optional and
        /// last.
        /// </summary>
        void PutNeglectedOrDelinquentProgramServiceDescriptor(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutNeglectedOrDelinquentProgramServiceDescriptorWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each method mirrors the synchronous one of the same name with identical
        /// parameters: void becomes Task, and a result T becomes Task&lt;T&gt;. None of these
        /// signatures accepts a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteNeglectedOrDelinquentProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorDelete>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorDelete>>> DeletesNeglectedOrDelinquentProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>>> GetNeglectedOrDelinquentProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? neglectedOrDelinquentProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexNeglectedOrDelinquentProgramServiceDescriptor>> GetNeglectedOrDelinquentProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorKeyChange>> KeyChangesNeglectedOrDelinquentProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexNeglectedOrDelinquentProgramServiceDescriptorKeyChange>>> KeyChangesNeglectedOrDelinquentProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async post and put keep the synchronous parameter order, so moving a call site to the
        /// async form only needs the Async suffix and an await.
        /// </summary>
        System.Threading.Tasks.Task PostNeglectedOrDelinquentProgramServiceDescriptorAsync(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostNeglectedOrDelinquentProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor);
        System.Threading.Tasks.Task PutNeglectedOrDelinquentProgramServiceDescriptorAsync(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutNeglectedOrDelinquentProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexNeglectedOrDelinquentProgramServiceDescriptor neglectedOrDelinquentProgramServiceDescriptor, string ifMatch = null);
    }
}
