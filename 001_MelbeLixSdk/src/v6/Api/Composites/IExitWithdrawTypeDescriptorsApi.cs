/*
 * Declares the client contract for RalvoBexExitWithdrawTypeDescriptor records, following the same
 * 28-member layout as the other descriptor interfaces. Seven operations each appear as a plain
 * synchronous call, a WithHttpInfo call returning ApiResponse<T>, and asynchronous Task versions
 * of both. Three list calls share paging, change-version bounds, totalCount and
 * snapshotIdentifier. Single-record calls take a string id, and writes take the model type from
 * MelbeLix.Sdk.v6.Models.Composites.
 */
namespace MelbeLix.Sdk.v6.Api.Composites
{
    using System;
    using System.Collections.Generic;
    using RestSharp;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.v6.Models.Composites;
    /// <summary>
    /// Inherits IApiAccessor, so any implementation also carries that base contract alongside these
    /// 28 members.
    /// </summary>
    public interface IExitWithdrawTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is required, and ifMatch defaults to null. With no return value, this form
        /// gives the caller no result to inspect.
        /// </summary>
        void DeleteExitWithdrawTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteExitWithdrawTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// totalCount is bool?, so it has three states: null leaves it unset, and true and false
        /// are explicit. The change-version bounds use long? and the paging values int?.
        /// </summary>
        List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete> DeletesExitWithdrawTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete>> DeletesExitWithdrawTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// exitWithdrawTypeDescriptorId is an int? filter in sixth position. For example,
        /// GetExitWithdrawTypeDescriptors(exitWithdrawTypeDescriptorId: 7) leaves the other six
        /// parameters null.
        /// </summary>
        List<RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? exitWithdrawTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? exitWithdrawTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one RalvoBexExitWithdrawTypeDescriptor rather than a List. Both ifNoneMatch and
        /// snapshotIdentifier are optional strings after the required id.
        /// </summary>
        RalvoBexExitWithdrawTypeDescriptor GetExitWithdrawTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change items use their own TrackedChanges type, while the parameter set is identical
        /// to the Deletes list above.
        /// </summary>
        List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange> KeyChangesExitWithdrawTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange>> KeyChangesExitWithdrawTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostExitWithdrawTypeDescriptor(RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        ApiResponse<Object> PostExitWithdrawTypeDescriptorWithHttpInfo(RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        /// <summary>
        /// Replacement needs both the string id and the model. ifMatch is optional and last.
        /// </summary>
        void PutExitWithdrawTypeDescriptor(string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutExitWithdrawTypeDescriptorWithHttpInfo(string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteExitWithdrawTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteExitWithdrawTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete>> DeletesExitWithdrawTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorDelete>>> DeletesExitWithdrawTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? exitWithdrawTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields ApiResponse wrapping a List of models, with the same seven optional
        /// parameters as the synchronous list call.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexExitWithdrawTypeDescriptor>>> GetExitWithdrawTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? exitWithdrawTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange>> KeyChangesExitWithdrawTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexExitWithdrawTypeDescriptorKeyChange>>> KeyChangesExitWithdrawTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostExitWithdrawTypeDescriptorAsync(RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostExitWithdrawTypeDescriptorAsyncWithHttpInfo(RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        System.Threading.Tasks.Task PutExitWithdrawTypeDescriptorAsync(string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The last of the 28 members: the asynchronous WithHttpInfo form of replace, whose awaited
        /// value is ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutExitWithdrawTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
    }
}
