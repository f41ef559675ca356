/*
 * Declares the contract a client for post-secondary institution level descriptor records must
 * meet. It has six operations: delete by id, list deleted entries, list records, fetch one by id,
 * create, and replace. Each operation has four forms: a plain call, a WithHttpInfo call that wraps
 * its result in ApiResponse, and Task-returning Async versions of both. Every optional argument is
 * nullable and defaults to null, so callers pass only the filters they need.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers must supply all 24 members below as well as whatever IApiAccessor requires.
    /// Changing a signature here forces changes in every implementer and every caller built against
    /// it.
    /// </summary>
    public interface IPostSecondaryInstitutionLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the ApiResponse wrapper must use the
        /// WithHttpInfo form on the next line. ifMatch is optional and stays null when omitted.
        /// </summary>
        void DeletePostSecondaryInstitutionLevelDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Mirrors the void delete, so its payload is typed only as Object.
        /// </summary>
        ApiResponse<Object> DeletePostSecondaryInstitutionLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages by offset and limit and can be narrowed by a minChangeVersion/maxChangeVersion
        /// pair. Unlike the record listing, it takes no totalCount flag and no descriptor id
        /// filter.
        /// </summary>
        List<DeletedResource> DeletesPostSecondaryInstitutionLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesPostSecondaryInstitutionLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging and change-version arguments as the deleted listing, plus
        /// totalCount and an int? id filter. That filter is an int, while the by-id calls take a
        /// string id, so one cannot be passed where the other is expected.
        /// </summary>
        List<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one record rather than a list. ifNoneMatch and snapshotIdentifier are both
        /// optional.
        /// </summary>
        RalvoBexPostSecondaryInstitutionLevelDescriptor GetPostSecondaryInstitutionLevelDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the record body with no id, unlike Put, which needs both.
        /// </summary>
        void PostPostSecondaryInstitutionLevelDescriptor(RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);
        ApiResponse<Object> PostPostSecondaryInstitutionLevelDescriptorWithHttpInfo(RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);
        /// <summary>
        /// id and body are required and come first; ifMatch is the only optional argument, so a
        /// two-argument call leaves it null.
        /// </summary>
        void PutPostSecondaryInstitutionLevelDescriptor(string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPostSecondaryInstitutionLevelDescriptorWithHttpInfo(string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async forms keep the synchronous argument lists and defaults unchanged. A void
        /// method maps to a bare Task, and a valued one maps to a Task of the same type.
        /// </summary>
        System.Threading.Tasks.Task DeletePostSecondaryInstitutionLevelDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostSecondaryInstitutionLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesPostSecondaryInstitutionLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is bool?, so null, false and true are three distinct inputs an implementation
        /// can tell apart.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>>> GetPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPostSecondaryInstitutionLevelDescriptorAsync(RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPostSecondaryInstitutionLevelDescriptorAsyncWithHttpInfo(RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);
        System.Threading.Tasks.Task PutPostSecondaryInstitutionLevelDescriptorAsync(string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPostSecondaryInstitutionLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);
    }
}
