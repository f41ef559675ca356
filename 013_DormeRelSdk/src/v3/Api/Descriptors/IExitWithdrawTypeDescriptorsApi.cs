/*
 * Declares the client contract for exit-withdraw type descriptor resources: delete by id, list
 * deleted records, list or fetch descriptors, create and update. Each operation appears four
 * times, differing only in return shape. The plain form returns the payload or nothing,
 * WithHttpInfo wraps it in ApiResponse<T>, and the async variants return the same inside a Task.
 * ApiResponse resolves through the DormeRel.Sdk.Client using directive, while the model types are
 * written fully qualified.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Operations of ExitWithdrawTypeDescriptorsApi: plain, WithHttpInfo and async forms.
    /// </summary>
    public interface IExitWithdrawTypeDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Takes the resource id as a string. ifMatch is optional and defaults to null, so a caller
        /// can omit it.
        /// </summary>
        void DeleteExitWithdrawTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Delete carries no payload, so the response type argument is Object; the plain form above
        /// returns void for the same operation.
        /// </summary>
        ApiResponse<Object> DeleteExitWithdrawTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a non-generic Task that completes with no value, mirroring the void plain form.
        /// </summary>
        System.Threading.Tasks.Task DeleteExitWithdrawTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteExitWithdrawTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource items rather than descriptors. All five parameters are nullable
        /// with null defaults, so any subset can be passed by name. For example, (offset: 0, limit:
        /// 25) leaves both change versions and snapshotIdentifier null.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesExitWithdrawTypeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesExitWithdrawTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesExitWithdrawTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesExitWithdrawTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// Shares the five parameters of the Deletes call and adds totalCount (bool?) and
        /// exitWithdrawTypeDescriptorId (int?) before snapshotIdentifier. Positional callers must
        /// keep that order, so the seventh positional argument is snapshotIdentifier.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? exitWithdrawTypeDescriptorId = default(int?), string snapshotIdentifier = null);
        ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? exitWithdrawTypeDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? exitWithdrawTypeDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>>> GetExitWithdrawTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? exitWithdrawTypeDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Fetches a single descriptor by its string id, which is required; ifNoneMatch and
        /// snapshotIdentifier are optional. The id here is a string, while the list filter
        /// exitWithdrawTypeDescriptorId is an int?.
        /// </summary>
        DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor GetExitWithdrawTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor> GetExitWithdrawTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor>> GetExitWithdrawTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the descriptor body, with no id and no ifMatch.
        /// </summary>
        void PostExitWithdrawTypeDescriptor(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        ApiResponse<Object> PostExitWithdrawTypeDescriptorWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        System.Threading.Tasks.Task PostExitWithdrawTypeDescriptorAsync(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostExitWithdrawTypeDescriptorAsyncWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor);
        /// <summary>
        /// Update takes the id and the full descriptor, with ifMatch optional as in delete.
        /// </summary>
        void PutExitWithdrawTypeDescriptor(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutExitWithdrawTypeDescriptorWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutExitWithdrawTypeDescriptorAsync(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Like the other async WithHttpInfo members, this completes with ApiResponse&lt;Object&gt;
        /// rather than a payload.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutExitWithdrawTypeDescriptorAsyncWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexExitWithdrawTypeDescriptor exitWithdrawTypeDescriptor, string ifMatch = null);
    }
}
