/*
 * Declares the client contract for relation descriptor operations: delete by id, list tracked
 * deletions, list or fetch descriptors, list key changes, and create or replace a descriptor.
 * Every operation appears in four shapes: a synchronous call returning the model, a synchronous
 * call returning that model wrapped in ApiResponse, and asynchronous Task versions of both. The
 * list operations share one set of nullable paging and change-version arguments, while the
 * single-record operations take a string id. The interface holds no state, so call order and
 * behavior are set by whatever class implements it.
 */
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer must supply that interface's members as well as the
    /// 28 methods declared here: 14 synchronous and 14 asynchronous.
    /// </summary>
    public interface IRelationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string, while the list filter further down is an int?, so a numeric key from
        /// a list filter must be turned into a string before it can be passed here. The method
        /// returns nothing. A caller that needs the response details uses the WithHttpInfo twin,
        /// which returns ApiResponse&lt;object&gt;.
        /// </summary>
        void DeleteRelationDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteRelationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All six arguments are nullable and default to null, so a caller can pass any subset of
        /// them. Several share the type int? or long?, so positional calls bind by order alone. For
        /// example, DeletesRelationDescriptors(0, 25) sets offset to 0 and limit to 25, and
        /// swapping them still compiles. Named arguments avoid that mix-up.
        /// </summary>
        List<TrackedChangesRalvoBexRelationDescriptorDelete> DeletesRelationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRelationDescriptorDelete>> DeletesRelationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// This method has the same window as the Deletes and KeyChanges methods, plus
        /// relationDescriptorId. That filter is inserted before snapshotIdentifier, so a positional
        /// seventh argument here means something different than a positional sixth argument on
        /// those two methods.
        /// </summary>
        List<RalvoBexRelationDescriptor> GetRelationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? relationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexRelationDescriptor>> GetRelationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? relationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, while the delete and put calls take ifMatch. Mixing the two up still
        /// compiles because both are plain strings.
        /// </summary>
        RalvoBexRelationDescriptor GetRelationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexRelationDescriptor> GetRelationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexRelationDescriptorKeyChange> KeyChangesRelationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexRelationDescriptorKeyChange>> KeyChangesRelationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id or ifMatch, unlike Put, which needs the id as
        /// its own argument.
        /// </summary>
        void PostRelationDescriptor(RalvoBexRelationDescriptor relationDescriptor);
        ApiResponse<object> PostRelationDescriptorWithHttpInfo(RalvoBexRelationDescriptor relationDescriptor);
        void PutRelationDescriptor(string id, RalvoBexRelationDescriptor relationDescriptor, string ifMatch = null);
        ApiResponse<object> PutRelationDescriptorWithHttpInfo(string id, RalvoBexRelationDescriptor relationDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous region repeats the synchronous parameter lists and null defaults,
        /// returning Task or Task&lt;T&gt;. No CancellationToken is accepted, so a caller cannot
        /// cancel a pending call through these signatures. C# bakes optional defaults into the
        /// calling code from the declaration the caller compiled against, so default values written
        /// here, not in an implementation, are the ones callers of this interface receive.
        /// </summary>
        System.Threading.Tasks.Task DeleteRelationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteRelationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRelationDescriptorDelete>> DeletesRelationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRelationDescriptorDelete>>> DeletesRelationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexRelationDescriptor>> GetRelationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? relationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRelationDescriptor>>> GetRelationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? relationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexRelationDescriptor> GetRelationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexRelationDescriptor>> GetRelationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexRelationDescriptorKeyChange>> KeyChangesRelationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexRelationDescriptorKeyChange>>> KeyChangesRelationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostRelationDescriptorAsync(RalvoBexRelationDescriptor relationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostRelationDescriptorAsyncWithHttpInfo(RalvoBexRelationDescriptor relationDescriptor);
        System.Threading.Tasks.Task PutRelationDescriptorAsync(string id, RalvoBexRelationDescriptor relationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutRelationDescriptorAsyncWithHttpInfo(string id, RalvoBexRelationDescriptor relationDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
