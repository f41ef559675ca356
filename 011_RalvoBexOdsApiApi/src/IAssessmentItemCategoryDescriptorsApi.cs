/*
 * Declares the client contract for assessment item category descriptor resources: deleting one by
 * string id, listing deletions, listing or fetching descriptors, and creating or replacing one.
 * Each of these six operations appears in four forms, for 24 members in all: a plain synchronous
 * call, a synchronous WithHttpInfo call returning ApiResponse<T>, and Task-returning Async
 * versions of both. The four forms of one operation take the same parameters in the same order.
 * The contract itself holds no state; anything shared between calls lives in the implementing
 * class and in IApiAccessor, which this interface extends.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Any class implementing this must supply all 24 members, and adding a member without a body
    /// here breaks every existing implementer until it does too.
    /// </summary>
    public interface IAssessmentItemCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null and is the only optional argument. The id is a string, unlike
        /// the int? descriptor id filter on the list query, so the two identifiers can't be used in
        /// place of each other.
        /// </summary>
        void DeleteAssessmentItemCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; where the plain form returns nothing, so a caller that
        /// needs to inspect the response of a delete must use this variant.
        /// </summary>
        ApiResponse<Object> DeleteAssessmentItemCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletes (plural) differs from the single-resource Delete by one letter but has a
        /// different shape: it takes no id and returns a List&lt;DeletedResource&gt;. It accepts
        /// the list query's paging and change-version arguments but not totalCount or the
        /// descriptor id filter.
        /// </summary>
        List<DeletedResource> DeletesAssessmentItemCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAssessmentItemCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// All seven parameters are nullable with null defaults, so
        /// GetAssessmentItemCategoryDescriptors(limit: 25) binds limit to 25 and leaves the other
        /// six null. Named arguments keep that binding stable, while positional calls depend on
        /// this exact order: offset, limit, both change versions, totalCount, id filter, snapshot.
        /// </summary>
        List<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch rather than the ifMatch used by the delete and put forms. Both it and
        /// snapshotIdentifier are optional, and the result is one model rather than a list.
        /// </summary>
        RalvoBexAssessmentItemCategoryDescriptor GetAssessmentItemCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id or ifMatch, unlike the put form below, which needs the
        /// string id as well.
        /// </summary>
        void PostAssessmentItemCategoryDescriptor(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        ApiResponse<Object> PostAssessmentItemCategoryDescriptorWithHttpInfo(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        void PutAssessmentItemCategoryDescriptor(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAssessmentItemCategoryDescriptorWithHttpInfo(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async forms mirror the synchronous ones parameter for parameter. A signature change
        /// to one form should be made to all four forms of the same operation so that callers can
        /// switch between them.
        /// </summary>
        System.Threading.Tasks.Task DeleteAssessmentItemCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentItemCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAssessmentItemCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAssessmentItemCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentItemCategoryDescriptor>>> GetAssessmentItemCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAssessmentItemCategoryDescriptorAsync(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentItemCategoryDescriptorAsyncWithHttpInfo(RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        System.Threading.Tasks.Task PutAssessmentItemCategoryDescriptorAsync(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentItemCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
    }
}
