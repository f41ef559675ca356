/*
 * Declares the client contract for another descriptor resource, exposing the same seven operations
 * over a different model type. Each operation has a result-only method and a WithHttpInfo method
 * returning ApiResponse, and both are mirrored by Task-returning Async methods. All paging,
 * version, snapshot and conditional parameters are nullable with null defaults, so a bare call
 * supplies none of them. Implementations decide how these values are sent and what happens when a
 * request fails; nothing here fixes state or ordering.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so implementers owe that contract too, and consumers typed against
    /// this interface get its members alongside the 28 declared here.
    /// </summary>
    public interface ITitleIPartASchoolDesignationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string here and in the other single-record calls, but the list filter takes
        /// an int?, so the two identifiers are not passed interchangeably. ifMatch is optional.
        /// </summary>
        void DeleteTitleIPartASchoolDesignationDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because a delete declares no typed body; status and
        /// other response details are reached through this wrapper.
        /// </summary>
        ApiResponse<Object> DeleteTitleIPartASchoolDesignationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists deletion change records, not current descriptors. offset and limit page the
        /// results, and the change-version pair and snapshotIdentifier are optional extras; none of
        /// them identifies a single record.
        /// </summary>
        List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete> DeletesTitleIPartASchoolDesignationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>> DeletesTitleIPartASchoolDesignationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds an int? titleIPartASchoolDesignationDescriptorId filter that no other operation
        /// accepts. Leaving every argument null makes an unfiltered call.
        /// </summary>
        List<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses ifNoneMatch where delete and replace use ifMatch, and yields one descriptor rather
        /// than a list.
        /// </summary>
        RalvoBexTitleIPartASchoolDesignationDescriptor GetTitleIPartASchoolDesignationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Mirrors the deletions query's parameters exactly, but returns key-change entries instead
        /// of delete entries.
        /// </summary>
        List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange> KeyChangesTitleIPartASchoolDesignationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>> KeyChangesTitleIPartASchoolDesignationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create supplies only the model, so no id or ifMatch is sent with it.
        /// </summary>
        void PostTitleIPartASchoolDesignationDescriptor(RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        ApiResponse<Object> PostTitleIPartASchoolDesignationDescriptorWithHttpInfo(RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        /// <summary>
        /// Replace pairs the string id with the full model and takes the optional ifMatch shared
        /// with delete.
        /// </summary>
        void PutTitleIPartASchoolDesignationDescriptor(string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTitleIPartASchoolDesignationDescriptorWithHttpInfo(string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
        /// <summary>
        /// The async half starts here. Parameters match the synchronous methods one for one, void
        /// maps to Task and each T to Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteTitleIPartASchoolDesignationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTitleIPartASchoolDesignationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>> DeletesTitleIPartASchoolDesignationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorDelete>>> DeletesTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>>> GetTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-record fetch keeps ifNoneMatch and snapshotIdentifier in the async form, so
        /// both forms can issue the same conditional request.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>> KeyChangesTitleIPartASchoolDesignationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTitleIPartASchoolDesignationDescriptorKeyChange>>> KeyChangesTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostTitleIPartASchoolDesignationDescriptorAsync(RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo(RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        /// <summary>
        /// Async replace keeps the same id, model and ifMatch order, so moving from the synchronous
        /// form needs only the await.
        /// </summary>
        System.Threading.Tasks.Task PutTitleIPartASchoolDesignationDescriptorAsync(string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo(string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
    }
}
