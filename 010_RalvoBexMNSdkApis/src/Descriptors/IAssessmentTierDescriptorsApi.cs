/*
 * Declares the same seven operation groups as the administrative funding control interface, here
 * over MnAssessmentTierDescriptor values and their TrackedChangesMn delete and key-change records,
 * and it also extends IApiAccessor. The response wrapper is written as the short ApiResponse name,
 * which resolves through the RalvoBex.MN.Sdk.Client using directive to the same generic type the
 * other interface spells out in full. An implementation must supply every group as synchronous and
 * Task-returning pairs, both with and without the status and headers wrapper.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// The operations of AssessmentTierDescriptorsApi (declared by the class, which implements this interface).
    /// </summary>
    public interface IAssessmentTierDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// All four delete variants share this parameter list, so switching between sync and async,
        /// or between plain and WithHttpInfo forms, needs no change to the arguments.
        /// </summary>
        void DeleteAssessmentTierDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentTierDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteAssessmentTierDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentTierDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, while the change versions are long?, and every parameter
        /// defaults to null. The nullable types keep an omitted value distinct from an explicit
        /// zero.
        /// </summary>
        List<TrackedChangesMnAssessmentTierDescriptorDelete> DeletesAssessmentTierDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse< List<TrackedChangesMnAssessmentTierDescriptorDelete> > DeletesAssessmentTierDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnAssessmentTierDescriptorDelete>> DeletesAssessmentTierDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnAssessmentTierDescriptorDelete>>> DeletesAssessmentTierDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// assessmentTierDescriptorId is an optional int? filter here, while the by-id, delete and
        /// put operations take a string id.
        /// </summary>
        List<MnAssessmentTierDescriptor> GetAssessmentTierDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentTierDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse< List<MnAssessmentTierDescriptor> > GetAssessmentTierDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentTierDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<MnAssessmentTierDescriptor>> GetAssessmentTierDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentTierDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<MnAssessmentTierDescriptor>>> GetAssessmentTierDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentTierDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single MnAssessmentTierDescriptor. Only id is required; ifNoneMatch and
        /// snapshotIdentifier are optional strings.
        /// </summary>
        MnAssessmentTierDescriptor GetAssessmentTierDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse< MnAssessmentTierDescriptor > GetAssessmentTierDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MnAssessmentTierDescriptor> GetAssessmentTierDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MnAssessmentTierDescriptor>> GetAssessmentTierDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameters as the deletes query and returns key-change records instead of
        /// delete records.
        /// </summary>
        List<TrackedChangesMnAssessmentTierDescriptorKeyChange> KeyChangesAssessmentTierDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse< List<TrackedChangesMnAssessmentTierDescriptorKeyChange> > KeyChangesAssessmentTierDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnAssessmentTierDescriptorKeyChange>> KeyChangesAssessmentTierDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnAssessmentTierDescriptorKeyChange>>> KeyChangesAssessmentTierDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The descriptor is required and there is no id parameter, unlike the Put group below.
        /// </summary>
        void PostAssessmentTierDescriptor(MnAssessmentTierDescriptor assessmentTierDescriptor);
        ApiResponse<Object> PostAssessmentTierDescriptorWithHttpInfo(MnAssessmentTierDescriptor assessmentTierDescriptor);
        System.Threading.Tasks.Task PostAssessmentTierDescriptorAsync(MnAssessmentTierDescriptor assessmentTierDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentTierDescriptorAsyncWithHttpInfo(MnAssessmentTierDescriptor assessmentTierDescriptor);
        /// <summary>
        /// Requires both id and descriptor; ifMatch is optional and comes last.
        /// </summary>
        void PutAssessmentTierDescriptor(string id, MnAssessmentTierDescriptor assessmentTierDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAssessmentTierDescriptorWithHttpInfo(string id, MnAssessmentTierDescriptor assessmentTierDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutAssessmentTierDescriptorAsync(string id, MnAssessmentTierDescriptor assessmentTierDescriptor, string ifMatch = null);
        /// <summary>
        /// Awaiting this gives an ApiResponse&lt;Object&gt; whose Data has no typed body, so
        /// StatusCode and Headers are what a caller reads.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentTierDescriptorAsyncWithHttpInfo(string id, MnAssessmentTierDescriptor assessmentTierDescriptor, string ifMatch = null);
    }
}
