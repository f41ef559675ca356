/*
 * Declares the operations a limited-English-proficiency descriptor client must provide: delete by
 * id, list deleted resources, list descriptors with filters, fetch one by id, create and replace.
 * Each comes in four forms across the sync/async and plain/WithHttpInfo axes, and the four forms
 * of an operation share one parameter list. Results are
 * RalvoBexLimitedEnglishProficiencyDescriptor values, DeletedResource lists, or nothing for
 * writes.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// As a sub-interface of IApiAccessor, a value of this type can be passed wherever an
    /// IApiAccessor is expected.
    /// </summary>
    public interface ILimitedEnglishProficiencyDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Both id and ifMatch are strings; only ifMatch has a default.
        /// </summary>
        void DeleteLimitedEnglishProficiencyDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLimitedEnglishProficiencyDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource records, not descriptor records, filtered by the same offset,
        /// limit and change-version arguments the list read uses.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesLimitedEnglishProficiencyDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The ApiResponse here is the same DormeRel.Sdk.Client type imported at the top, written
        /// out in full.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesLimitedEnglishProficiencyDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// With every argument null this is a bare list call; for example, minChangeVersion: 100,
        /// maxChangeVersion: 200 sets only the version range and leaves paging, totalCount and the
        /// id filter unset.
        /// </summary>
        List<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the string id, not the int limitedEnglishProficiencyDescriptorId that the list
        /// read filters on.
        /// </summary>
        RalvoBexLimitedEnglishProficiencyDescriptor GetLimitedEnglishProficiencyDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only argument is the descriptor to create; no id, ifMatch or snapshotIdentifier is
        /// taken.
        /// </summary>
        void PostLimitedEnglishProficiencyDescriptor(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        ApiResponse<Object> PostLimitedEnglishProficiencyDescriptorWithHttpInfo(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        /// <summary>
        /// Replace takes the id, the full body and an optional ifMatch, in that order.
        /// </summary>
        void PutLimitedEnglishProficiencyDescriptor(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLimitedEnglishProficiencyDescriptorWithHttpInfo(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning half restates the twelve synchronous members in the same order with
        /// identical arguments.
        /// </summary>
        System.Threading.Tasks.Task DeleteLimitedEnglishProficiencyDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLimitedEnglishProficiencyDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesLimitedEnglishProficiencyDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLimitedEnglishProficiencyDescriptor>>> GetLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields the descriptor itself; the AsyncWithHttpInfo variant below yields
        /// it inside ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLimitedEnglishProficiencyDescriptorAsync(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLimitedEnglishProficiencyDescriptorAsyncWithHttpInfo(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        System.Threading.Tasks.Task PutLimitedEnglishProficiencyDescriptorAsync(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        /// <summary>
        /// Defaults declared here are used for calls made through an
        /// ILimitedEnglishProficiencyDescriptorsApi reference; an implementing class may declare
        /// different defaults, which apply when it is called through its own type.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLimitedEnglishProficiencyDescriptorAsyncWithHttpInfo(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
    }
}
