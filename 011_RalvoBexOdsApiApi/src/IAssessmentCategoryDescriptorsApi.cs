/*
 * Specifies the client operations for Model.RalvoBexAssessmentCategoryDescriptor: remove one
 * record by string id, page through deletion records, page through or filter the descriptors, read
 * one by id, create, and replace by id. Each appears as a blocking call, as an ApiResponse-wrapped
 * WithHttpInfo call, and as Task versions of both, for 24 members in all. Only
 * Model.DeletedResource is shared with the neighbouring descriptor interfaces; the descriptor
 * model and the filter name differ per interface.
 */
using RalvoBex.OdsApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// All optional parameters here default to null, and C# binds those defaults from the interface
    /// type at the call site, not from the implementing class.
    /// </summary>
    public interface IAssessmentCategoryDescriptorsApi : IApiAccessor
    {
        void DeleteAssessmentCategoryDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAssessmentCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletes returns List&lt;Model.DeletedResource&gt; rather than the category descriptor
        /// type, and it takes five optional arguments against seven on
        /// GetAssessmentCategoryDescriptors.
        /// </summary>
        List<Model.DeletedResource> DeletesAssessmentCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<Model.DeletedResource>> DeletesAssessmentCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// assessmentCategoryDescriptorId is an int? filter, distinct in type from the string id
        /// used by the by-id, Put and delete members.
        /// </summary>
        List<Model.RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<Model.RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);
        Model.RalvoBexAssessmentCategoryDescriptor GetAssessmentCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<Model.RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes the model as its only argument, with no id, ifMatch or snapshotIdentifier.
        /// </summary>
        void PostAssessmentCategoryDescriptor(Model.RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        ApiResponse<object> PostAssessmentCategoryDescriptorWithHttpInfo(Model.RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        /// <summary>
        /// Put needs both id and model, and C# requires those non-optional arguments before the
        /// trailing optional ifMatch, so any new required parameter must also precede ifMatch.
        /// </summary>
        void PutAssessmentCategoryDescriptor(string id, Model.RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
        ApiResponse<object> PutAssessmentCategoryDescriptorWithHttpInfo(string id, Model.RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task forms mirror the twelve blocking members one for one;
        /// DeleteAssessmentCategoryDescriptorByIdAsync returns a plain Task where its blocking form
        /// is void.
        /// </summary>
        Task DeleteAssessmentCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteAssessmentCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<Model.DeletedResource>> DeletesAssessmentCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<Model.DeletedResource>>> DeletesAssessmentCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<Model.RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<Model.RalvoBexAssessmentCategoryDescriptor>>> GetAssessmentCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<Model.RalvoBexAssessmentCategoryDescriptor> GetAssessmentCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<Model.RalvoBexAssessmentCategoryDescriptor>> GetAssessmentCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAssessmentCategoryDescriptorAsync(Model.RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        Task<ApiResponse<object>> PostAssessmentCategoryDescriptorAsyncWithHttpInfo(Model.RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor);
        /// <summary>
        /// PutAssessmentCategoryDescriptorAsync and its WithHttpInfo form close the list with the
        /// same three parameters as the blocking Put.
        /// </summary>
        Task PutAssessmentCategoryDescriptorAsync(string id, Model.RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutAssessmentCategoryDescriptorAsyncWithHttpInfo(string id, Model.RalvoBexAssessmentCategoryDescriptor assessmentCategoryDescriptor, string ifMatch = null);
    }
}
