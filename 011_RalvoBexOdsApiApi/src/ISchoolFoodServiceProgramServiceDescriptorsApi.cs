/*
 * Declares the client contract for school food service program service descriptor records. Its
 * operations are delete by id, list deletions, list records, fetch by id, create and replace. Each
 * operation has a blocking and a Task-returning form, and each of those has a plain and a
 * WithHttpInfo form, for 24 members in all. A WithHttpInfo member returns ApiResponse
 * parameterised on the plain member's return type, using object where the plain one is void.
 * Beyond naming, the parameter lists repeat the pattern of the other descriptor interfaces.
 */
namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementation must provide that base interface's members
    /// alongside the 24 declared here.
    /// </summary>
    public interface ISchoolFoodServiceProgramServiceDescriptorsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// Takes a string id and an optional ifMatch that defaults to null. The void return means
        /// nothing comes back on success.
        /// </summary>
        void DeleteSchoolFoodServiceProgramServiceDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Offers the same call as the line above but returns ApiResponse&lt;object&gt;. Choose
        /// this form when the caller needs more than completion.
        /// </summary>
        RalvoBex.OdsApi.Client.ApiResponse<object> DeleteSchoolFoodServiceProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Lists removals as DeletedResource items. Every parameter is nullable and defaults to
        /// null, so a bare call sends no paging, no change-version window and no snapshot
        /// identifier.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource> DeletesSchoolFoodServiceProgramServiceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// Adds two inputs to the deletions listing: totalCount (bool?) and
        /// schoolFoodServiceProgramServiceDescriptorId (int?). The integer filter is a different
        /// key from the string id used by the by-id methods.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolFoodServiceProgramServiceDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Returns
        /// ApiResponse&lt;List&lt;RalvoBexSchoolFoodServiceProgramServiceDescriptor&gt;&gt;, the
        /// same list type as the plain form inside the wrapper.
        /// </summary>
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolFoodServiceProgramServiceDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one record by its string id. ifNoneMatch and snapshotIdentifier may be left
        /// out.
        /// </summary>
        RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor GetSchoolFoodServiceProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create accepts just the descriptor body. It has no id parameter, so the signature
        /// carries no caller-chosen key.
        /// </summary>
        void PostSchoolFoodServiceProgramServiceDescriptor(RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        RalvoBex.OdsApi.Client.ApiResponse<object> PostSchoolFoodServiceProgramServiceDescriptorWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        /// <summary>
        /// Replace takes the id as its own argument next to the body, and ifMatch optionally last.
        /// </summary>
        void PutSchoolFoodServiceProgramServiceDescriptor(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> PutSchoolFoodServiceProgramServiceDescriptorWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning members start here and follow the sync order one to one with the same
        /// parameter lists. None of them takes a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Example: DeletesSchoolFoodServiceProgramServiceDescriptorsAsync(minChangeVersion: 100,
        /// maxChangeVersion: 200) sets only the two long? bounds and leaves offset, limit and
        /// snapshotIdentifier null.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// Has the same seven optional parameters as the sync listing, in the same order.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolFoodServiceProgramServiceDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor>>> GetSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolFoodServiceProgramServiceDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Resolves to a single descriptor. The id is required and both trailing strings are
        /// optional.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Task carries no result, matching the void sync create.
        /// </summary>
        System.Threading.Tasks.Task PostSchoolFoodServiceProgramServiceDescriptorAsync(RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PostSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        /// <summary>
        /// The async replace keeps the id, body, ifMatch order of the sync form.
        /// </summary>
        System.Threading.Tasks.Task PutSchoolFoodServiceProgramServiceDescriptorAsync(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PutSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
    }
}
