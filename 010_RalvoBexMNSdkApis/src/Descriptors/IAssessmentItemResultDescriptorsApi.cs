/*
 * Gives the client contract for a third descriptor resource, with the same shape as its
 * neighbours. Each operation is offered blocking or as a Task, and each of those either returns
 * the bare result or returns it inside ApiResponse. Single-item members are keyed by a required
 * string id. The list reads share nullable paging and version filters that all default to null. No
 * state or call order is defined here.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Also requires IApiAccessor, so implementers carry that contract's members together with
    /// these.
    /// </summary>
    public interface IAssessmentItemResultDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is required and ifMatch is optional. Use the WithHttpInfo form when the
        /// ApiResponse&lt;Object&gt; wrapper is needed, because the plain form returns void.
        /// </summary>
        void DeleteAssessmentItemResultDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentItemResultDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Because each filter is nullable, passing nothing differs from passing 0 or false. For
        /// example, (offset: 0) sends an explicit zero and leaves the other five null.
        /// snapshotIdentifier is the sixth parameter.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete> DeletesAssessmentItemResultDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>> DeletesAssessmentItemResultDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The assessmentItemResultDescriptorId filter is an int? placed before snapshotIdentifier.
        /// Passing (0, 25, null, null, true, "s") positionally fails to compile because "s" is not
        /// an int?. Name the snapshot argument instead.
        /// </summary>
        List<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one model for the given string id, with optional ifNoneMatch and
        /// snapshotIdentifier after it.
        /// </summary>
        RalvoBexAssessmentItemResultDescriptor GetAssessmentItemResultDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Matches the deletes read parameter for parameter and returns key-change entries instead.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange> KeyChangesAssessmentItemResultDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>> KeyChangesAssessmentItemResultDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the model alone, with no id and no ifMatch.
        /// </summary>
        void PostAssessmentItemResultDescriptor (RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        ApiResponse<Object> PostAssessmentItemResultDescriptorWithHttpInfo (RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        /// <summary>
        /// Needs the id and the model, in that order, and ifMatch may be omitted.
        /// </summary>
        void PutAssessmentItemResultDescriptor (string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAssessmentItemResultDescriptorWithHttpInfo (string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);

        /// <summary>
        /// The asynchronous block repeats every synchronous member with identical parameters. A
        /// member with no result returns a bare Task, and one returning T returns Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteAssessmentItemResultDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentItemResultDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>> DeletesAssessmentItemResultDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorDelete>>> DeletesAssessmentItemResultDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The sixth parameter here is again the int? id filter, so the synchronous rule about
        /// naming snapshotIdentifier applies to this asynchronous call too.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentItemResultDescriptor>>> GetAssessmentItemResultDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemResultDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentItemResultDescriptor> GetAssessmentItemResultDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentItemResultDescriptor>> GetAssessmentItemResultDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>> KeyChangesAssessmentItemResultDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemResultDescriptorKeyChange>>> KeyChangesAssessmentItemResultDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAssessmentItemResultDescriptorAsync (RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentItemResultDescriptorAsyncWithHttpInfo (RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor);
        System.Threading.Tasks.Task PutAssessmentItemResultDescriptorAsync (string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentItemResultDescriptorAsyncWithHttpInfo (string id, RalvoBexAssessmentItemResultDescriptor assessmentItemResultDescriptor, string ifMatch = null);
    }
}
