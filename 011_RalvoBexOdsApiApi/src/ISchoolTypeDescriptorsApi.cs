/*
 * Declares the client contract for school type descriptor records with 24 members. These are six
 * operations (delete by id, list deletions, list, fetch by id, create, replace), each offered
 * blocking or as a Task, and each of those offered plain or WithHttpInfo. A WithHttpInfo member
 * mirrors its plain twin's parameters and returns ApiResponse of the plain return type, or of
 * object when the plain one is void.
 */
namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Derives from IApiAccessor, so the base interface's members are reachable through this type
    /// too.
    /// </summary>
    public interface ISchoolTypeDescriptorsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// Deletion by string id with an optional ifMatch defaulting to null. There is no return
        /// value to check.
        /// </summary>
        void DeleteSchoolTypeDescriptorById(string id, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> DeleteSchoolTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging uses int? offset and limit, and the change window uses long? bounds. Because each
        /// defaults to null, leaving one out is not the same as passing zero.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource> DeletesSchoolTypeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesSchoolTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// Adds totalCount and the int? schoolTypeDescriptorId filter to the deletions listing's
        /// parameters. That integer is not the string id taken by GetSchoolTypeDescriptorsById.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolTypeDescriptorId = default(int?), string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolTypeDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Single-record fetch. Only id is required.
        /// </summary>
        RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor GetSchoolTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes the descriptor alone, with no id or ifMatch.
        /// </summary>
        void PostSchoolTypeDescriptor(RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        RalvoBex.OdsApi.Client.ApiResponse<object> PostSchoolTypeDescriptorWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        /// <summary>
        /// Replacement takes the id and body as separate arguments, plus an optional ifMatch.
        /// </summary>
        void PutSchoolTypeDescriptor(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> PutSchoolTypeDescriptorWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members begin here, matching the sync ones in order and parameters, and return
        /// Task or Task&lt;T&gt;. No cancellation token is accepted.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> DeleteSchoolTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesSchoolTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>>> DeletesSchoolTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// Example: GetSchoolTypeDescriptorsAsync(totalCount: true) sets only that flag and leaves
        /// paging, the id filter, both change versions and snapshotIdentifier null.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolTypeDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor>>> GetSchoolTypeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolTypeDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Completes with no value, like the void sync create.
        /// </summary>
        System.Threading.Tasks.Task PostSchoolTypeDescriptorAsync(RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PostSchoolTypeDescriptorAsyncWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        /// <summary>
        /// Keeps the id, body, ifMatch parameter order of PutSchoolTypeDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PutSchoolTypeDescriptorAsync(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PutSchoolTypeDescriptorAsyncWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
    }
}
