/*
 * Defines what a client for school category descriptors exposes through six operations: delete by
 * id, list deletions, list, get by id, post and put. Each has a plain call, a WithHttpInfo call
 * returning DormeRel.Sdk.Client.ApiResponse around the plain call's result type, and async
 * versions of both returning Task. Void operations map to ApiResponse<Object> in their
 * WithHttpInfo forms. Optional arguments default to null throughout, and the four variants of an
 * operation share one argument list.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.v3.Models.Descriptors;
namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Being an IApiAccessor as well, an implementing class carries that interface's members in
    /// addition to the 24 methods below.
    /// </summary>
    public interface ISchoolCategoryDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Needs only the string id; the optional ifMatch also appears on the put methods but not
        /// on post or on any listing or get method.
        /// </summary>
        void DeleteSchoolCategoryDescriptorById(string id, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> DeleteSchoolCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a List of DeletedResource rather than descriptors; offset and limit are nullable
        /// ints and the change-version bounds are nullable longs, each null when omitted.
        /// </summary>
        List<DeletedResource> DeletesSchoolCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesSchoolCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// Only the descriptor listing takes totalCount and schoolCategoryDescriptorId; both are
        /// nullable and default to null.
        /// </summary>
        List<RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolCategoryDescriptorId = default(int?), string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolCategoryDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Fetching one descriptor pairs the string id with ifNoneMatch and snapshotIdentifier,
        /// both optional.
        /// </summary>
        RalvoBexSchoolCategoryDescriptor GetSchoolCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostSchoolCategoryDescriptor(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        DormeRel.Sdk.Client.ApiResponse<Object> PostSchoolCategoryDescriptorWithHttpInfo(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        /// <summary>
        /// Put requires both the id and a RalvoBexSchoolCategoryDescriptor, with ifMatch last and
        /// optional, whereas post requires only the body.
        /// </summary>
        void PutSchoolCategoryDescriptor(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> PutSchoolCategoryDescriptorWithHttpInfo(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// The async section repeats each synchronous signature with a Task return; the wrapped
        /// variants are named with the suffix AsyncWithHttpInfo, which matters when searching for
        /// or implementing them.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteSchoolCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSchoolCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesSchoolCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolCategoryDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexSchoolCategoryDescriptor>>> GetSchoolCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolCategoryDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async post, like its synchronous form, produces no value beyond the completed Task.
        /// </summary>
        System.Threading.Tasks.Task PostSchoolCategoryDescriptorAsync(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostSchoolCategoryDescriptorAsyncWithHttpInfo(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        System.Threading.Tasks.Task PutSchoolCategoryDescriptorAsync(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutSchoolCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);
    }
}
