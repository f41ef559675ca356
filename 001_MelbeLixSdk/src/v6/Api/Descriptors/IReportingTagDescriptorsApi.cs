/*
 * Declares the operations a client offers on reporting tag descriptors: delete one by id, list
 * tracked deletions, list descriptors, read one by id, list key changes, create, and replace. Each
 * operation appears twice. The plain method returns the model payload or nothing. Its WithHttpInfo
 * twin returns ApiResponse of that payload type, or ApiResponse<object> where the plain method is
 * void. The asynchronous half repeats all of these with Task-based return types and identical
 * parameter lists. The interface holds no state and sets no call order; its contract is these
 * signatures plus what it inherits from IApiAccessor.
 */
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Descriptors;
using Polly;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IReportingTagDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required, and ifMatch is null when omitted. The key here is a string, whereas
        /// the list query filters on an int? reportingTagDescriptorId.
        /// </summary>
        void DeleteReportingTagDescriptorById(string id, string ifMatch = default(string));
        ApiResponse<object> DeleteReportingTagDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// All six arguments are optional and default to null: offset and limit are int?, the
        /// change-version bounds are long?, totalCount is bool? and snapshotIdentifier is a string.
        /// The list elements are TrackedChangesRalvoBexReportingTagDescriptorDelete, not the
        /// descriptor model itself.
        /// </summary>
        List<TrackedChangesRalvoBexReportingTagDescriptorDelete> DeletesReportingTagDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        ApiResponse<List<TrackedChangesRalvoBexReportingTagDescriptorDelete>> DeletesReportingTagDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Takes the six optional arguments of DeletesReportingTagDescriptors plus
        /// reportingTagDescriptorId, which sits before snapshotIdentifier. A positional argument
        /// list copied from a Deletes call therefore shifts snapshotIdentifier into the int? slot.
        /// Named arguments line up on both.
        /// </summary>
        List<RalvoBexReportingTagDescriptor> GetReportingTagDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? reportingTagDescriptorId = default(int?), string snapshotIdentifier = default(string));
        ApiResponse<List<RalvoBexReportingTagDescriptor>> GetReportingTagDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? reportingTagDescriptorId = default(int?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Takes ifNoneMatch where the delete and put methods take ifMatch, and unlike them it also
        /// accepts snapshotIdentifier. Both optional strings default to null.
        /// </summary>
        RalvoBexReportingTagDescriptor GetReportingTagDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        ApiResponse<RalvoBexReportingTagDescriptor> GetReportingTagDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        /// <summary>
        /// Has the same parameter list as DeletesReportingTagDescriptors; only the element type of
        /// the returned list, TrackedChangesRalvoBexReportingTagDescriptorKeyChange, differs.
        /// </summary>
        List<TrackedChangesRalvoBexReportingTagDescriptorKeyChange> KeyChangesReportingTagDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        ApiResponse<List<TrackedChangesRalvoBexReportingTagDescriptorKeyChange>> KeyChangesReportingTagDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// Creation takes the model alone, with no id and no optional arguments, making it the only
        /// operation in this interface whose parameters are all required.
        /// </summary>
        void PostReportingTagDescriptor(RalvoBexReportingTagDescriptor reportingTagDescriptor);
        ApiResponse<object> PostReportingTagDescriptorWithHttpInfo(RalvoBexReportingTagDescriptor reportingTagDescriptor);
        /// <summary>
        /// Replacement takes the string id and the full model as separate arguments, so nothing in
        /// the signature ties id to any key inside reportingTagDescriptor. ifMatch is the one
        /// optional argument.
        /// </summary>
        void PutReportingTagDescriptor(string id, RalvoBexReportingTagDescriptor reportingTagDescriptor, string ifMatch = default(string));
        ApiResponse<object> PutReportingTagDescriptorWithHttpInfo(string id, RalvoBexReportingTagDescriptor reportingTagDescriptor, string ifMatch = default(string));
        /// <summary>
        /// From here, each synchronous member above is repeated with the same parameters and
        /// defaults and with Task&lt;T&gt; around its return type; a void method maps to plain
        /// Task. In the names, Async comes before any WithHttpInfo suffix.
        /// </summary>
        System.Threading.Tasks.Task DeleteReportingTagDescriptorByIdAsync(string id, string ifMatch = default(string));
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteReportingTagDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexReportingTagDescriptorDelete>> DeletesReportingTagDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexReportingTagDescriptorDelete>>> DeletesReportingTagDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        /// <summary>
        /// C# compiles default parameter values into each call site, so a changed default here
        /// reaches callers only once they are recompiled. At present every default in this
        /// interface is null.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexReportingTagDescriptor>> GetReportingTagDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? reportingTagDescriptorId = default(int?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexReportingTagDescriptor>>> GetReportingTagDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? reportingTagDescriptorId = default(int?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<RalvoBexReportingTagDescriptor> GetReportingTagDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<RalvoBexReportingTagDescriptor>> GetReportingTagDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexReportingTagDescriptorKeyChange>> KeyChangesReportingTagDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexReportingTagDescriptorKeyChange>>> KeyChangesReportingTagDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));
        System.Threading.Tasks.Task PostReportingTagDescriptorAsync(RalvoBexReportingTagDescriptor reportingTagDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostReportingTagDescriptorAsyncWithHttpInfo(RalvoBexReportingTagDescriptor reportingTagDescriptor);
        /// <summary>
        /// Adding or removing a parameter or member here forces every implementing class to change
        /// with it. The asynchronous half mirrors the synchronous half operation for operation, in
        /// the same order.
        /// </summary>
        System.Threading.Tasks.Task PutReportingTagDescriptorAsync(string id, RalvoBexReportingTagDescriptor reportingTagDescriptor, string ifMatch = default(string));
        System.Threading.Tasks.Task<ApiResponse<object>> PutReportingTagDescriptorAsyncWithHttpInfo(string id, RalvoBexReportingTagDescriptor reportingTagDescriptor, string ifMatch = default(string));
    }
}
