/*
 * Declares the blocking and Task-based client calls for a category-descriptor resource, grouped as
 * deletion, deletion tracking, listing, single fetch, key-change tracking, creation and update.
 * The fourteen synchronous members come first, and the fourteen asynchronous ones mirror them in
 * the same order. Every operation has a WithHttpInfo variant whose return type wraps the result in
 * ApiResponse, or in ApiResponse<Object> where the plain form returns nothing.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Implementations also owe the IApiAccessor members; code that holds this interface can be
    /// given any implementation, including a test double, without depending on a concrete class.
    /// </summary>
    public interface IAssessmentCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void return means the plain delete hands nothing back to the caller; use the
        /// WithHttpInfo form below when the response wrapper is needed.
        /// </summary>
        void DeleteAssessmentCategoryDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int? while minChangeVersion and maxChangeVersion are long?, so a
        /// change-version bound beyond int range, such as 3000000000, can be passed without
        /// overflow.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete> DeletesAssessmentCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>> DeletesAssessmentCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Passing assessmentCategoryDescriptorId narrows the list by an int value; naming it, as
        /// in GetAssessmentCategoryDescriptors(assessmentCategoryDescriptorId: 7), avoids writing
        /// out the five earlier nulls.
        /// </summary>
        List<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the model itself rather than a list; the WithHttpInfo twin wraps the same type
        /// in ApiResponse.
        /// </summary>
        RalvoBexAssessmentCategoryDescriptor GetAssessmentCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is a nullable bool, so it has three states: true, false, and null, the
        /// default when omitted.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange> KeyChangesAssessmentCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>> KeyChangesAssessmentCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post and Put both return void here; they differ in that Put also needs the id and
        /// accepts ifMatch.
        /// </summary>
        void PostAssessmentCategoryDescriptor(RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        ApiResponse<Object> PostAssessmentCategoryDescriptorWithHttpInfo(RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        void PutAssessmentCategoryDescriptor(string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAssessmentCategoryDescriptorWithHttpInfo(string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Async members turn a void return into Task and a T return into Task&lt;T&gt;, so
        /// awaiting DeleteAssessmentCategoryDescriptorByIdAsync yields no value.
        /// </summary>
        Task DeleteAssessmentCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAssessmentCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>> DeletesAssessmentCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorDelete>>> DeletesAssessmentCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the same seven parameters and defaults as the synchronous list query.
        /// </summary>
        Task<List<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAssessmentCategoryDescriptor>>> GetAssessmentCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>> KeyChangesAssessmentCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentCategoryDescriptorKeyChange>>> KeyChangesAssessmentCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostAssessmentCategoryDescriptorAsync(RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        Task<ApiResponse<Object>> PostAssessmentCategoryDescriptorAsyncWithHttpInfo(RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        Task PutAssessmentCategoryDescriptorAsync(string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAssessmentCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
    }
}
