/*
 * Declares the calls a client makes against TpdmAidTypeDescriptor records: delete by id, list
 * deletions, list records, fetch by id, create and replace. Each of those six operations appears
 * four times: blocking or Task-returning, and returning either the bare result or an ApiResponse
 * wrapper. That gives 24 members, which any implementer must supply with exactly these names and
 * parameter lists.
 */
using RalvoBex.OdsApi.Client;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Every optional argument below defaults to null. In C#, a call through this interface uses
    /// these defaults even if an implementing class declares others, so editing a default here
    /// changes every caller that omits that argument.
    /// </summary>
    public interface IAidTypeDescriptorsApi : IApiAccessor
    {
        void DeleteAidTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAidTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletes shares the paging, change-version and snapshotIdentifier arguments of
        /// GetAidTypeDescriptors but has no totalCount or descriptor-id filter, and it yields
        /// Model.DeletedResource items rather than the descriptor model.
        /// </summary>
        List<Model.DeletedResource> DeletesAidTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<Model.DeletedResource>> DeletesAidTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filter aidTypeDescriptorId is an int?, while the by-id members key on a string id,
        /// so one cannot be passed as the other without conversion.
        /// </summary>
        List<Model.TpdmAidTypeDescriptor> GetAidTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? aidTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<Model.TpdmAidTypeDescriptor>> GetAidTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? aidTypeDescriptorId = null, string snapshotIdentifier = null);
        Model.TpdmAidTypeDescriptor GetAidTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<Model.TpdmAidTypeDescriptor> GetAidTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostAidTypeDescriptor(Model.TpdmAidTypeDescriptor aidTypeDescriptor);
        ApiResponse<object> PostAidTypeDescriptorWithHttpInfo(Model.TpdmAidTypeDescriptor aidTypeDescriptor);
        /// <summary>
        /// Put takes the string id as its own argument beside the model, while Post takes only the
        /// model and no ifMatch.
        /// </summary>
        void PutAidTypeDescriptor(string id, Model.TpdmAidTypeDescriptor aidTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutAidTypeDescriptorWithHttpInfo(string id, Model.TpdmAidTypeDescriptor aidTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the list repeats the twelve members above as Task or Task&lt;T&gt;, with the
        /// same parameters and defaults; in each name Async comes before WithHttpInfo.
        /// </summary>
        Task DeleteAidTypeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteAidTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<Model.DeletedResource>> DeletesAidTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<Model.DeletedResource>>> DeletesAidTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<Model.TpdmAidTypeDescriptor>> GetAidTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? aidTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<Model.TpdmAidTypeDescriptor>>> GetAidTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? aidTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<Model.TpdmAidTypeDescriptor> GetAidTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<Model.TpdmAidTypeDescriptor>> GetAidTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAidTypeDescriptorAsync(Model.TpdmAidTypeDescriptor aidTypeDescriptor);
        Task<ApiResponse<object>> PostAidTypeDescriptorAsyncWithHttpInfo(Model.TpdmAidTypeDescriptor aidTypeDescriptor);
        Task PutAidTypeDescriptorAsync(string id, Model.TpdmAidTypeDescriptor aidTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutAidTypeDescriptorAsyncWithHttpInfo(string id, Model.TpdmAidTypeDescriptor aidTypeDescriptor, string ifMatch = null);
    }
}
