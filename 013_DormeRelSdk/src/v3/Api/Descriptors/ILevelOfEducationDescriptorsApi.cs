/*
 * Declares what a client for level-of-education descriptors must provide: six operations, each
 * offered as a plain synchronous call, a synchronous WithHttpInfo call that returns the same
 * result inside ApiResponse, and Task-returning asynchronous versions of both. Reads return
 * RalvoBexLevelOfEducationDescriptor values or DeletedResource lists, while writes take a
 * descriptor and return nothing beyond the optional ApiResponse. Synchronous members come first
 * and the asynchronous ones repeat them in the same order, so each call's async twin sits twelve
 * members later.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Also inherits IApiAccessor, so implementers must meet that contract as well; adding a member
    /// here stops every existing implementer from compiling until it adds that member too.
    /// </summary>
    public interface ILevelOfEducationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so the WithHttpInfo form that follows uses ApiResponse&lt;Object&gt;:
        /// there is no result value to carry, only the response wrapper.
        /// </summary>
        void DeleteLevelOfEducationDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLevelOfEducationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Compared with the list read below, it drops the totalCount flag and the descriptor-id
        /// filter; offset and limit stay int? while the change-version bounds are long?.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesLevelOfEducationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesLevelOfEducationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// All filters are nullable with null defaults, so a caller names only what it needs, for
        /// example GetLevelOfEducationDescriptors(offset: 0, limit: 25); null and 0 are distinct
        /// arguments for every numeric filter.
        /// </summary>
        List<RalvoBexLevelOfEducationDescriptor> GetLevelOfEducationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? levelOfEducationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLevelOfEducationDescriptor>> GetLevelOfEducationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? levelOfEducationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keys on a string id, whereas the list read filters on an int
        /// levelOfEducationDescriptorId, so the two identifiers are not interchangeable by type.
        /// </summary>
        RalvoBexLevelOfEducationDescriptor GetLevelOfEducationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLevelOfEducationDescriptor> GetLevelOfEducationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the descriptor body, with no id and no ifMatch, unlike Put below.
        /// </summary>
        void PostLevelOfEducationDescriptor(RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor);
        ApiResponse<Object> PostLevelOfEducationDescriptorWithHttpInfo(RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor);
        void PutLevelOfEducationDescriptor(string id, RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLevelOfEducationDescriptorWithHttpInfo(string id, RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous half begins here; its wrapped variants put Async before WithHttpInfo in
        /// the name.
        /// </summary>
        System.Threading.Tasks.Task DeleteLevelOfEducationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLevelOfEducationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesLevelOfEducationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesLevelOfEducationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexLevelOfEducationDescriptor>> GetLevelOfEducationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? levelOfEducationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLevelOfEducationDescriptor>>> GetLevelOfEducationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? levelOfEducationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLevelOfEducationDescriptor> GetLevelOfEducationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLevelOfEducationDescriptor>> GetLevelOfEducationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLevelOfEducationDescriptorAsync(RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLevelOfEducationDescriptorAsyncWithHttpInfo(RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor);
        System.Threading.Tasks.Task PutLevelOfEducationDescriptorAsync(string id, RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLevelOfEducationDescriptorAsyncWithHttpInfo(string id, RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null);
    }
}
