/*
 * Lays out the contract for Model.RalvoBexAssessmentIdentificationSystemDescriptor resources as
 * six operations in four forms each: blocking or Task, and bare or wrapped in ApiResponse. Reads
 * come in three kinds: a paged list of descriptors, a paged list of DeletedResource entries, and a
 * single item by string id. Writes are create, replace by id and delete by id. Implementers have
 * to match all 24 names exactly, including the AsyncWithHttpInfo suffix order.
 */
using RalvoBex.OdsApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Implementations also owe whatever IApiAccessor requires, in addition to the members listed
    /// here.
    /// </summary>
    public interface IAssessmentIdentificationSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete by id takes a required string id and an optional ifMatch; because the plain form
        /// is void, the WithHttpInfo form is the one with a return value.
        /// </summary>
        void DeleteAssessmentIdentificationSystemDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAssessmentIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletion list pages with int? offset and limit, bounds results with long? change
        /// versions, and has no totalCount flag.
        /// </summary>
        List<Model.DeletedResource> DeletesAssessmentIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<Model.DeletedResource>> DeletesAssessmentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the widest signature here, with seven optional arguments ending in an int?
        /// descriptor-id filter and snapshotIdentifier; since all of them are optional, a call with
        /// no arguments is valid C#.
        /// </summary>
        List<Model.RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<Model.RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch appears only on the by-id read, while ifMatch is on delete and Put.
        /// </summary>
        Model.RalvoBexAssessmentIdentificationSystemDescriptor GetAssessmentIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<Model.RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post and Put accept the same model type that the Get members return, so a fetched object
        /// can be passed back in without conversion.
        /// </summary>
        void PostAssessmentIdentificationSystemDescriptor(Model.RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        ApiResponse<object> PostAssessmentIdentificationSystemDescriptorWithHttpInfo(Model.RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        void PutAssessmentIdentificationSystemDescriptor(string id, Model.RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
        ApiResponse<object> PutAssessmentIdentificationSystemDescriptorWithHttpInfo(string id, Model.RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// Each Async member keeps its blocking twin's parameter list and defaults; void becomes
        /// Task and T becomes Task&lt;T&gt;.
        /// </summary>
        Task DeleteAssessmentIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteAssessmentIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<Model.DeletedResource>> DeletesAssessmentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<Model.DeletedResource>>> DeletesAssessmentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Task list form wraps the same
        /// List&lt;Model.RalvoBexAssessmentIdentificationSystemDescriptor&gt; as its blocking form.
        /// </summary>
        Task<List<Model.RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<Model.RalvoBexAssessmentIdentificationSystemDescriptor>>> GetAssessmentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        Task<Model.RalvoBexAssessmentIdentificationSystemDescriptor> GetAssessmentIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<Model.RalvoBexAssessmentIdentificationSystemDescriptor>> GetAssessmentIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAssessmentIdentificationSystemDescriptorAsync(Model.RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        Task<ApiResponse<object>> PostAssessmentIdentificationSystemDescriptorAsyncWithHttpInfo(Model.RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor);
        /// <summary>
        /// PutAssessmentIdentificationSystemDescriptorAsyncWithHttpInfo returns
        /// Task&lt;ApiResponse&lt;object&gt;&gt;, the same wrapper as the blocking WithHttpInfo
        /// form of Put, placed inside a Task.
        /// </summary>
        Task PutAssessmentIdentificationSystemDescriptorAsync(string id, Model.RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutAssessmentIdentificationSystemDescriptorAsyncWithHttpInfo(string id, Model.RalvoBexAssessmentIdentificationSystemDescriptor assessmentIdentificationSystemDescriptor, string ifMatch = null);
    }
}
