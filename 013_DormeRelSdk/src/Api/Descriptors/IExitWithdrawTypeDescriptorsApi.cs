/*
 * Declares the client contract for one descriptor resource as eight operations, each offered four
 * ways: blocking, blocking WithHttpInfo, Task-returning, and Task-returning WithHttpInfo, with the
 * same parameter list inside each group of four. The operations are by-id delete, get and put
 * calls keyed by a string id, a create that takes only the model, a list read with paging and
 * field filters, a partition query, and two change feeds that share one six-parameter list. No
 * shared state or call order is defined here. Every optional argument a caller leaves out is null
 * when the call goes through this interface.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Implementers must supply all thirty-two members. C# applies the defaults declared here when
    /// a call goes through an IExitWithdrawTypeDescriptorsApi reference, so a class that declares
    /// other defaults behaves differently when called through its own type.
    /// </summary>
    public interface IExitWithdrawTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the id plus an optional ifMatch that is null when omitted. The void return gives
        /// the caller nothing back, so code that needs the response wrapper must use the
        /// WithHttpInfo twin, which takes the same two arguments.
        /// </summary>
        void DeleteExitWithdrawTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteExitWithdrawTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The Deletes and KeyChanges feeds share this exact list: int? offset and limit, long?
        /// minChangeVersion and maxChangeVersion, and the totalCount and useSnapshot flags. Unlike
        /// the list read, they take no pageToken, pageSize or field filters. Keep both lists in
        /// step across all four forms of each when editing.
        /// </summary>
        List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete> DeletesExitWithdrawTypeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        ApiResponse<List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete>> DeletesExitWithdrawTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Takes fifteen optional parameters, all null by default. Five neighbouring strings
        /// (codeValue, description, id, _namespace, shortDescription) make positional calls easy to
        /// misalign, so named arguments are clearer. For example,
        /// GetExitWithdrawTypeDescriptors(limit: 25) sets limit to 25 and leaves the other fourteen
        /// null. Inserting or reordering a parameter silently shifts existing positional calls.
        /// </summary>
        List<RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptors(int? offset = default(int?), int? limit = default(int?), string pageToken = default(string), int? pageSize = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// The leading underscore in _namespace is needed because namespace is a C# keyword and
        /// cannot name a parameter without a prefix or an @.
        /// </summary>
        ApiResponse<List<RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string pageToken = default(string), int? pageSize = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// The by-id read takes ifNoneMatch, where the delete and put calls take ifMatch, plus the
        /// useSnapshot flag. Both are null when omitted.
        /// </summary>
        RalvoBexExitWithdrawTypeDescriptor GetExitWithdrawTypeDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = default(bool?));
        ApiResponse<RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = default(bool?));
        /// <summary>
        /// Keeps the list read's change-version bounds, its seven field filters and useSnapshot,
        /// but drops offset, limit, pageToken, pageSize and totalCount and adds an int? number. The
        /// result is an InlineResponse200 rather than a list of descriptors.
        /// </summary>
        InlineResponse200 GetExitWithdrawTypeDescriptorsPartitions(int? number = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        ApiResponse<InlineResponse200> GetExitWithdrawTypeDescriptorsPartitionsWithHttpInfo(int? number = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        /// <summary>
        /// Has the same six parameters as the Deletes feed. Only the element type of the returned
        /// list differs, a KeyChange type in place of the Delete one.
        /// </summary>
        List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange> KeyChangesExitWithdrawTypeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        ApiResponse<List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange>> KeyChangesExitWithdrawTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        /// <summary>
        /// The create call takes the model alone, with no separate id or ifMatch. The put call
        /// below needs the id as its own first argument besides the model.
        /// </summary>
        void PostExitWithdrawTypeDescriptor(RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        ApiResponse<object> PostExitWithdrawTypeDescriptorWithHttpInfo(RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        /// <summary>
        /// The id is passed apart from the model body, so both are required. ifMatch is optional
        /// and null when left out.
        /// </summary>
        void PutExitWithdrawTypeDescriptor(string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutExitWithdrawTypeDescriptorWithHttpInfo(string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The eight operations repeat here as Task-returning forms, written with the full
        /// System.Threading.Tasks.Task name because the file has no using for that namespace. A
        /// void blocking call maps to a plain Task, and a value-returning one to a Task of the same
        /// type.
        /// </summary>
        System.Threading.Tasks.Task DeleteExitWithdrawTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteExitWithdrawTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete>> DeletesExitWithdrawTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete>>> DeletesExitWithdrawTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<List<RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), string pageToken = default(string), int? pageSize = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexExitWithdrawTypeDescriptor>>> GetExitWithdrawTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), string pageToken = default(string), int? pageSize = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<ApiResponse<RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<InlineResponse200> GetExitWithdrawTypeDescriptorsPartitionsAsync(int? number = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetExitWithdrawTypeDescriptorsPartitionsAsyncWithHttpInfo(int? number = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string codeValue = default(string), string description = default(string), DateTime? effectiveBeginDate = default(DateTime?), DateTime? effectiveEndDate = default(DateTime?), string id = default(string), string _namespace = default(string), string shortDescription = default(string), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange>> KeyChangesExitWithdrawTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange>>> KeyChangesExitWithdrawTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), bool? useSnapshot = default(bool?));
        System.Threading.Tasks.Task PostExitWithdrawTypeDescriptorAsync(RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostExitWithdrawTypeDescriptorAsyncWithHttpInfo(RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        System.Threading.Tasks.Task PutExitWithdrawTypeDescriptorAsync(string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// This is the last of the thirty-two members. A parameter added to Put must also be added
        /// to its three other forms so the group keeps matching.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutExitWithdrawTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
    }
}
