/*
 * Declares the client contract for retest indicator descriptors. It has six operations: delete one
 * by id, list deleted entries, list descriptors, fetch one by id, create, and replace by id, each
 * in four forms. The plain form returns the payload or nothing. WithHttpInfo returns
 * DormeRel.Sdk.Client.ApiResponse typed on that payload, or on Object where the plain form is
 * void. Async and AsyncWithHttpInfo wrap those two results in a Task. An implementation has to
 * keep an operation's four forms taking the same arguments and defaults.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.v3.Models.Descriptors;
namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Also inherits the members of DormeRel.Sdk.Client.IApiAccessor, which an implementation must
    /// supply alongside the 24 methods declared here.
    /// </summary>
    public interface IRetestIndicatorDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The id is a string, unlike the int descriptor id filter on the listing below; ifMatch
        /// defaults to null, so a caller may omit it.
        /// </summary>
        void DeleteRetestIndicatorDescriptorById(string id, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> DeleteRetestIndicatorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All five arguments are nullable and default to null, so a call with none is valid;
        /// unlike the descriptor listing, it takes no totalCount flag and no descriptor id filter.
        /// </summary>
        List<DeletedResource> DeletesRetestIndicatorDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesRetestIndicatorDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// Adds totalCount, a nullable bool, and retestIndicatorDescriptorId, a nullable int, to
        /// the five filters of the deleted listing.
        /// </summary>
        List<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? retestIndicatorDescriptorId = default(int?), string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? retestIndicatorDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, not the ifMatch used by delete and replace, plus an optional
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexRetestIndicatorDescriptor GetRetestIndicatorDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostRetestIndicatorDescriptor(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        DormeRel.Sdk.Client.ApiResponse<Object> PostRetestIndicatorDescriptorWithHttpInfo(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        /// <summary>
        /// The string id and the body are separate required arguments, so the id passed here and
        /// any identifier held inside the body are distinct inputs.
        /// </summary>
        void PutRetestIndicatorDescriptor(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> PutRetestIndicatorDescriptorWithHttpInfo(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous forms mirror the synchronous signatures and defaults one for one; forms
        /// without a payload return a bare Task, and the suffix order is AsyncWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task DeleteRetestIndicatorDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteRetestIndicatorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesRetestIndicatorDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? retestIndicatorDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexRetestIndicatorDescriptor>>> GetRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? retestIndicatorDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostRetestIndicatorDescriptorAsync(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostRetestIndicatorDescriptorAsyncWithHttpInfo(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        System.Threading.Tasks.Task PutRetestIndicatorDescriptorAsync(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutRetestIndicatorDescriptorAsyncWithHttpInfo(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
    }
}
