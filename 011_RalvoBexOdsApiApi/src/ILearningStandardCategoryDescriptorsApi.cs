/*
 * Declares the operations a client for learning standard category descriptors must offer: list the
 * records, fetch one by id, create one, replace one, delete one, and list deleted records. Each
 * operation appears four times: a blocking call that returns the plain result, a blocking
 * WithHttpInfo call that returns the same result inside ApiResponse<T>, and the matching pair of
 * Task-returning async forms. The four forms of one operation take the same parameters in the same
 * order, so a change to one signature should be made to all four and to every implementer.
 */
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extending IApiAccessor means an implementing class must also provide that interface's
    /// members. The null defaults declared here are the ones used when a call goes through this
    /// interface type, whatever defaults the implementing class declares.
    /// </summary>
    public interface ILearningStandardCategoryDescriptorsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// Takes the record's string id, which differs from the int? descriptor id that the list
        /// query uses as a filter. It returns nothing, so a caller that needs the response wrapper
        /// uses the WithHttpInfo form, which is typed object because no typed body comes back.
        /// </summary>
        void DeleteLearningStandardCategoryDescriptorById (string id, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> DeleteLearningStandardCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource items rather than descriptors. The int? paging values come
        /// before the long? change version bounds, so positional callers must keep this order.
        /// </summary>
        List<DeletedResource> DeletesLearningStandardCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>> DeletesLearningStandardCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging, change version and snapshot arguments as the deleted-records
        /// query, with totalCount and a descriptor id filter placed before snapshotIdentifier.
        /// Every argument is optional, so named arguments keep the int? and long? slots apart.
        /// </summary>
        List<RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where delete and replace take ifMatch, and it also accepts
        /// snapshotIdentifier, which neither of those takes.
        /// </summary>
        RalvoBexLearningStandardCategoryDescriptor GetLearningStandardCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body and no id, while replace takes the id as a separate first
        /// argument.
        /// </summary>
        void PostLearningStandardCategoryDescriptor (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        RalvoBex.OdsApi.Client.ApiResponse<object> PostLearningStandardCategoryDescriptorWithHttpInfo (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        void PutLearningStandardCategoryDescriptor (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> PutLearningStandardCategoryDescriptorWithHttpInfo (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);
        Task DeleteLearningStandardCategoryDescriptorByIdAsync (string id, string ifMatch = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<object>> DeleteLearningStandardCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesLearningStandardCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>>> DeletesLearningStandardCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexLearningStandardCategoryDescriptor>>> GetLearningStandardCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostLearningStandardCategoryDescriptorAsync (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PostLearningStandardCategoryDescriptorAsyncWithHttpInfo (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        Task PutLearningStandardCategoryDescriptorAsync (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);
        Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PutLearningStandardCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);
    }
}
