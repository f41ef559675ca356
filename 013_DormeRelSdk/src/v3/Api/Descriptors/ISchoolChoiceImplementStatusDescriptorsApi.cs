/*
 * Specifies the client surface for school choice implement status descriptors as 24 signatures.
 * These cover six operations, each available synchronously or asynchronously, returning its
 * payload directly or, in the WithHttpInfo variants, wrapped in DormeRel.Sdk.Client.ApiResponse.
 * Payloads are a single RalvoBexSchoolChoiceImplementStatusDescriptor, a List of them, a List of
 * DeletedResource, or nothing, which becomes Object inside ApiResponse. The two listings take
 * paging and change-version arguments, and every read takes an optional snapshotIdentifier. Delete
 * by id, post and put take a string id, a body, or both.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.v3.Models.Descriptors;
namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends DormeRel.Sdk.Client.IApiAccessor, so any implementation also has to provide that
    /// interface's members.
    /// </summary>
    public interface ISchoolChoiceImplementStatusDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Delete by id returns nothing in its plain form; the WithHttpInfo form below returns
        /// ApiResponse&lt;Object&gt; for the same arguments.
        /// </summary>
        void DeleteSchoolChoiceImplementStatusDescriptorById(string id, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> DeleteSchoolChoiceImplementStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deleted-resource listing takes offset, limit, minChangeVersion, maxChangeVersion and
        /// snapshotIdentifier, all optional and defaulting to null, and returns DeletedResource
        /// entries rather than descriptor values.
        /// </summary>
        List<DeletedResource> DeletesSchoolChoiceImplementStatusDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesSchoolChoiceImplementStatusDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// Beyond the deleted listing's five arguments, this listing accepts totalCount and
        /// schoolChoiceImplementStatusDescriptorId; the latter is an int, while the by-id methods
        /// take a string id.
        /// </summary>
        List<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolChoiceImplementStatusDescriptorId = default(int?), string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolChoiceImplementStatusDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Single fetch uses ifNoneMatch where delete and put use ifMatch; both default to null.
        /// </summary>
        RalvoBexSchoolChoiceImplementStatusDescriptor GetSchoolChoiceImplementStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post receives only the descriptor body, so unlike put it has no separate id argument and
        /// no ifMatch.
        /// </summary>
        void PostSchoolChoiceImplementStatusDescriptor(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        DormeRel.Sdk.Client.ApiResponse<Object> PostSchoolChoiceImplementStatusDescriptorWithHttpInfo(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        /// <summary>
        /// Put takes id, then body, then the optional ifMatch; the id and body are required
        /// positional arguments.
        /// </summary>
        void PutSchoolChoiceImplementStatusDescriptor(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> PutSchoolChoiceImplementStatusDescriptorWithHttpInfo(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// Async delete returns a bare Task and its WithHttpInfo partner a Task of
        /// ApiResponse&lt;Object&gt;; both keep the same null ifMatch default as the synchronous
        /// pair.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolChoiceImplementStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteSchoolChoiceImplementStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSchoolChoiceImplementStatusDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// Async listing keeps all seven nullable arguments of the synchronous listing, in the same
        /// order.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolChoiceImplementStatusDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexSchoolChoiceImplementStatusDescriptor>>> GetSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolChoiceImplementStatusDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSchoolChoiceImplementStatusDescriptorAsync(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostSchoolChoiceImplementStatusDescriptorAsyncWithHttpInfo(RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        /// <summary>
        /// Async put mirrors the synchronous put's arguments, returning a Task with no result.
        /// </summary>
        System.Threading.Tasks.Task PutSchoolChoiceImplementStatusDescriptorAsync(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutSchoolChoiceImplementStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
    }
}
