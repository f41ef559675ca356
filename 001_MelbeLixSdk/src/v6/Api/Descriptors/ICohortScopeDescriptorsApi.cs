/*
 * Defines the same twenty-eight-method shape as the other descriptor interfaces in this namespace,
 * bound here to RalvoBexCohortScopeDescriptor and its tracked-change types. Each of the seven
 * operations appears as a synchronous call and a Task call, and each of those has a WithHttpInfo
 * variant that yields ApiResponse<T>, where T is object for operations whose plain form returns
 * void or Task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Implementers must also cover IApiAccessor's members; the declarations below are signatures
    /// only, so no state or default behaviour lives here.
    /// </summary>
    public interface ICohortScopeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Because ifMatch defaults to null, DeleteCohortScopeDescriptorById(id) compiles with only
        /// the id supplied.
        /// </summary>
        void DeleteCohortScopeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteCohortScopeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// minChangeVersion and maxChangeVersion are long?, whereas offset and limit are int?, so
        /// change-version bounds can go beyond int.MaxValue (2,147,483,647) but paging values
        /// cannot.
        /// </summary>
        List<TrackedChangesRalvoBexCohortScopeDescriptorDelete> DeletesCohortScopeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCohortScopeDescriptorDelete>> DeletesCohortScopeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// cohortScopeDescriptorId is an int? filter, while the by-id methods take a string id; the
        /// two are separate parameters, and nothing here converts between them.
        /// </summary>
        List<RalvoBexCohortScopeDescriptor> GetCohortScopeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortScopeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexCohortScopeDescriptor>> GetCohortScopeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortScopeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a bare RalvoBexCohortScopeDescriptor; ifNoneMatch and snapshotIdentifier are
        /// both optional and are null when omitted.
        /// </summary>
        RalvoBexCohortScopeDescriptor GetCohortScopeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexCohortScopeDescriptor> GetCohortScopeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its six-parameter list with DeletesCohortScopeDescriptors, so the same argument
        /// set can be reused for both feeds.
        /// </summary>
        List<TrackedChangesRalvoBexCohortScopeDescriptorKeyChange> KeyChangesCohortScopeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexCohortScopeDescriptorKeyChange>> KeyChangesCohortScopeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only the descriptor body is passed; the WithHttpInfo form below returns an
        /// ApiResponse&lt;object&gt; value instead of nothing.
        /// </summary>
        void PostCohortScopeDescriptor(RalvoBexCohortScopeDescriptor cohortScopeDescriptor);
        ApiResponse<object> PostCohortScopeDescriptorWithHttpInfo(RalvoBexCohortScopeDescriptor cohortScopeDescriptor);
        /// <summary>
        /// id and ifMatch bracket the body argument, and ifMatch is the sole optional parameter.
        /// </summary>
        void PutCohortScopeDescriptor(string id, RalvoBexCohortScopeDescriptor cohortScopeDescriptor, string ifMatch = null);
        ApiResponse<object> PutCohortScopeDescriptorWithHttpInfo(string id, RalvoBexCohortScopeDescriptor cohortScopeDescriptor, string ifMatch = null);
        /// <summary>
        /// Task-returning counterparts begin here, one for each synchronous method and in the same
        /// order, so adding an operation means adding four declarations.
        /// </summary>
        Task DeleteCohortScopeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteCohortScopeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexCohortScopeDescriptorDelete>> DeletesCohortScopeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCohortScopeDescriptorDelete>>> DeletesCohortScopeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexCohortScopeDescriptor>> GetCohortScopeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortScopeDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexCohortScopeDescriptor>>> GetCohortScopeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortScopeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The plain form returns Task&lt;T&gt; and the wrapped form returns
        /// Task&lt;ApiResponse&lt;T&gt;&gt;, matching the synchronous pair above.
        /// </summary>
        Task<RalvoBexCohortScopeDescriptor> GetCohortScopeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexCohortScopeDescriptor>> GetCohortScopeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexCohortScopeDescriptorKeyChange>> KeyChangesCohortScopeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCohortScopeDescriptorKeyChange>>> KeyChangesCohortScopeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostCohortScopeDescriptorAsync(RalvoBexCohortScopeDescriptor cohortScopeDescriptor);
        Task<ApiResponse<object>> PostCohortScopeDescriptorAsyncWithHttpInfo(RalvoBexCohortScopeDescriptor cohortScopeDescriptor);
        Task PutCohortScopeDescriptorAsync(string id, RalvoBexCohortScopeDescriptor cohortScopeDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutCohortScopeDescriptorAsyncWithHttpInfo(string id, RalvoBexCohortScopeDescriptor cohortScopeDescriptor, string ifMatch = null);
    }
}
