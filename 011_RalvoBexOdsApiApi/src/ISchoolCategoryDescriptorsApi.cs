/*
 * Declares the client contract for school category descriptor records: deleting one by id, listing
 * deletions, listing records, fetching one by id, creating and replacing. Each of these six
 * operations appears four times, once for each mix of blocking or Task-returning and plain or
 * WithHttpInfo, which makes 24 members. A WithHttpInfo member takes the same parameters as its
 * plain twin. Its ApiResponse type argument matches the plain return type, and it uses object
 * where the plain form is void.
 */
namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extending IApiAccessor means one implementing object must satisfy both this descriptor
    /// contract and whatever members that base interface declares.
    /// </summary>
    public interface ISchoolCategoryDescriptorsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// Removes one record by its string id. The void return gives the caller no body, so the
        /// WithHttpInfo form on the next line is the one to use when the response itself matters.
        /// </summary>
        void DeleteSchoolCategoryDescriptorById(string id, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> DeleteSchoolCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries rather than descriptor objects. All five parameters are
        /// nullable with null defaults, so omitting offset leaves it null, which is different from
        /// passing 0.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource> DeletesSchoolCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesSchoolCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging, change-version and snapshot parameters as the deletions listing,
        /// plus totalCount and an int? descriptor id filter. That filter is an integer, while the
        /// by-id lookup below takes a string id, so the two keys cannot be swapped.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolCategoryDescriptorId = default(int?), string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolCategoryDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Fetches one record by string id. Both ifNoneMatch and snapshotIdentifier are optional
        /// strings that default to null.
        /// </summary>
        RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor GetSchoolCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the descriptor body, with no id and no ifMatch, unlike Put below.
        /// </summary>
        void PostSchoolCategoryDescriptor(RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        RalvoBex.OdsApi.Client.ApiResponse<object> PostSchoolCategoryDescriptorWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        /// <summary>
        /// Replacement passes the id separately from the body, so the method signature alone does
        /// not tie the two together. ifMatch is optional here as it is on delete.
        /// </summary>
        void PutSchoolCategoryDescriptor(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> PutSchoolCategoryDescriptorWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members start here and mirror the sync ones in the same order and with
        /// identical parameters. They return Task where the sync form is void and Task&lt;T&gt;
        /// otherwise. None takes a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> DeleteSchoolCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesSchoolCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>>> DeletesSchoolCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// For example, GetSchoolCategoryDescriptorsAsync(offset: 25, limit: 25) leaves totalCount,
        /// the id filter, both change-version bounds and snapshotIdentifier null.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolCategoryDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor>>> GetSchoolCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolCategoryDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Task completes without a value, which mirrors the void sync Post.
        /// </summary>
        System.Threading.Tasks.Task PostSchoolCategoryDescriptorAsync(RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PostSchoolCategoryDescriptorAsyncWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        System.Threading.Tasks.Task PutSchoolCategoryDescriptorAsync(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PutSchoolCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);
    }
}
