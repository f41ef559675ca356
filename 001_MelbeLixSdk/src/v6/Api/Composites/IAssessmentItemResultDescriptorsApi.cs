/*
 * Declares the client operations for RalvoBexAssessmentItemResultDescriptor objects: Delete-by-id,
 * Deletes, Get, Get-by-id, KeyChanges, Post and Put. Each comes in plain, WithHttpInfo, Async and
 * AsyncWithHttpInfo form. Plain forms yield the payload or nothing, WithHttpInfo forms wrap the
 * same payload in ApiResponse, and Async forms return Task. No member depends on another being
 * called first, and the interface holds no state.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using Polly;
using RestSharp;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers owe the 28 members below in addition to those of IApiAccessor. The optional
    /// defaults declared here are the ones applied to calls made through this interface, because C#
    /// takes default values from the static type the call is bound to.
    /// </summary>
    public interface IAssessmentItemResultDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The required id is a string and ifMatch is optional. The member returns nothing, which
        /// leaves response details to the WithHttpInfo twin.
        /// </summary>
        void DeleteAssessmentItemResultDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentItemResultDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of TrackedChanges...Delete records. The five nullable paging and version
        /// arguments, and then snapshotIdentifier, may each be left null.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete> DeletesAssessmentItemResultDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>> DeletesAssessmentItemResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds an int? assessmentItemResultDescriptorId filter just before snapshotIdentifier, so
        /// a positional call that reaches the sixth argument must pass an int? here rather than a
        /// string. For example, GetAssessmentItemResultDescriptors(null, null, 100, 200) binds
        /// minChangeVersion 100 and maxChangeVersion 200 and leaves offset and limit null.
        /// </summary>
        List<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single descriptor for a string id, in contrast with the int? id filter of the
        /// list form. ifNoneMatch and snapshotIdentifier are optional.
        /// </summary>
        RalvoBexAssessmentItemResultDescriptor GetAssessmentItemResultDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same arguments as Deletes and returns TrackedChanges...KeyChange records
        /// instead.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange> KeyChangesAssessmentItemResultDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>> KeyChangesAssessmentItemResultDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only argument to Post is the descriptor. Its WithHttpInfo twin returns
        /// ApiResponse&lt;Object&gt;, as the Delete-by-id and Put twins do.
        /// </summary>
        void PostAssessmentItemResultDescriptor(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        ApiResponse<Object> PostAssessmentItemResultDescriptorWithHttpInfo(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        /// <summary>
        /// Put needs both the id and the descriptor, and ifMatch is optional and comes last.
        /// </summary>
        void PutAssessmentItemResultDescriptor(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAssessmentItemResultDescriptorWithHttpInfo(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
        /// <summary>
        /// Async members mirror the synchronous ones argument for argument. An exception stored in
        /// the returned Task only surfaces when the Task is awaited or inspected.
        /// </summary>
        System.Threading.Tasks.Task DeleteAssessmentItemResultDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentItemResultDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>> DeletesAssessmentItemResultDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>>> DeletesAssessmentItemResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>>> GetAssessmentItemResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>> KeyChangesAssessmentItemResultDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>>> KeyChangesAssessmentItemResultDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAssessmentItemResultDescriptorAsync(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentItemResultDescriptorAsyncWithHttpInfo(RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        System.Threading.Tasks.Task PutAssessmentItemResultDescriptorAsync(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentItemResultDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
    }
}
