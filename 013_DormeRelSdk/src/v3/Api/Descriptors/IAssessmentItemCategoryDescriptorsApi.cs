/*
 * Declares a client contract for one descriptor resource with six operations: delete by id, list
 * deletions, list records, fetch by id, create and replace. Each operation comes in four forms: a
 * plain call that returns the payload, a WithHttpInfo twin that returns the same payload inside
 * ApiResponse, and async versions of both that return Task. All four forms of an operation share
 * one parameter list, so changing one means changing the other three and every implementing class.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers must supply all 24 members below, plus whatever IApiAccessor itself requires.
    /// </summary>
    public interface IAssessmentItemCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. ifMatch is optional and defaults to null, and the void return gives
        /// the caller nothing to inspect, unlike its twin.
        /// </summary>
        void DeleteAssessmentItemCategoryDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAssessmentItemCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every parameter is optional, and default on int? and long? is null rather than 0, so an
        /// omitted offset can be told apart from an explicit 0. Positional calls bind in declared
        /// order: DeletesAssessmentItemCategoryDescriptors(0, 25) sets offset 0 and limit 25 and
        /// leaves both change versions and snapshotIdentifier null.
        /// </summary>
        List<DeletedResource> DeletesAssessmentItemCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAssessmentItemCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the first four parameters with the deletions listing but puts totalCount and an
        /// int? id filter before snapshotIdentifier. A positional argument in fifth place therefore
        /// lands on different parameters in the two listings.
        /// </summary>
        List<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentItemCategoryDescriptorId = default, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentItemCategoryDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string, while the listing filter is an int?, so one cannot be passed
        /// for the other without conversion. ifNoneMatch and snapshotIdentifier both default to
        /// null.
        /// </summary>
        RalvoBexAssessmentItemCategoryDescriptor GetAssessmentItemCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostAssessmentItemCategoryDescriptor(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        ApiResponse<object> PostAssessmentItemCategoryDescriptorWithHttpInfo(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        void PutAssessmentItemCategoryDescriptor(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
        ApiResponse<object> PutAssessmentItemCategoryDescriptorWithHttpInfo(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteAssessmentItemCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAssessmentItemCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAssessmentItemCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAssessmentItemCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = null);
        /// <summary>
        /// Optional defaults such as totalCount = default are compiled into each caller, so
        /// changing a default here affects callers only after they are rebuilt.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentItemCategoryDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentItemCategoryDescriptor>>> GetAssessmentItemCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? assessmentItemCategoryDescriptorId = default, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAssessmentItemCategoryDescriptorAsync(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostAssessmentItemCategoryDescriptorAsyncWithHttpInfo(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        System.Threading.Tasks.Task PutAssessmentItemCategoryDescriptorAsync(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutAssessmentItemCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
    }
}
