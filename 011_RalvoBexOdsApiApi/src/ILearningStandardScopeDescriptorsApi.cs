/*
 * Declares the operations a client for learning standard scope descriptors must offer: list, fetch
 * by id, create, replace, delete one, and list deleted records. Each comes in a blocking form, a
 * blocking WithHttpInfo form wrapping the result in ApiResponse<T>, and two matching
 * Task-returning async forms. The parameters of each operation are identical across its four
 * forms, so they have to change together.
 */
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Inheriting IApiAccessor adds its members to what an implementer must provide. Callers typed
    /// to this interface get the null defaults shown here.
    /// </summary>
    public interface ILearningStandardScopeDescriptorsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// The id is a string, not the int? scope descriptor id that the list query filters on. The
        /// WithHttpInfo form returns ApiResponse&lt;object&gt; because no typed body is returned.
        /// </summary>
        void DeleteLearningStandardScopeDescriptorById (string id, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> DeleteLearningStandardScopeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries and accepts no descriptor filter, only the paging
        /// window, the change version bounds and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesLearningStandardScopeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>> DeletesLearningStandardScopeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds totalCount and an int? learningStandardScopeDescriptorId filter to the paging and
        /// change version arguments, with snapshotIdentifier kept last. Named arguments avoid
        /// confusing the adjacent nullable slots.
        /// </summary>
        List<RalvoBexLearningStandardScopeDescriptor> GetLearningStandardScopeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardScopeDescriptorId = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexLearningStandardScopeDescriptor>> GetLearningStandardScopeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardScopeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch and snapshotIdentifier as optional extras on top of the required id.
        /// </summary>
        RalvoBexLearningStandardScopeDescriptor GetLearningStandardScopeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBexLearningStandardScopeDescriptor> GetLearningStandardScopeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the body alone, while replace takes the id first, then the body, then an
        /// optional ifMatch.
        /// </summary>
        void PostLearningStandardScopeDescriptor (RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);
        RalvoBex.OdsApi.Client.ApiResponse<object> PostLearningStandardScopeDescriptorWithHttpInfo (RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);
        void PutLearningStandardScopeDescriptor (string id, RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> PutLearningStandardScopeDescriptorWithHttpInfo (string id, RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async forms return Task or Task&lt;ApiResponse&lt;T&gt;&gt; and keep the blocking
        /// signatures, so a parameter added to one form must be added to the others.
        /// </summary>
        Task DeleteLearningStandardScopeDescriptorByIdAsync (string id, string ifMatch = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<object>> DeleteLearningStandardScopeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesLearningStandardScopeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>>> DeletesLearningStandardScopeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexLearningStandardScopeDescriptor>> GetLearningStandardScopeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardScopeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexLearningStandardScopeDescriptor>>> GetLearningStandardScopeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardScopeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexLearningStandardScopeDescriptor> GetLearningStandardScopeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBexLearningStandardScopeDescriptor>> GetLearningStandardScopeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostLearningStandardScopeDescriptorAsync (RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);
        Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PostLearningStandardScopeDescriptorAsyncWithHttpInfo (RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);
        Task PutLearningStandardScopeDescriptorAsync (string id, RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PutLearningStandardScopeDescriptorAsyncWithHttpInfo (string id, RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = null);
    }
}
