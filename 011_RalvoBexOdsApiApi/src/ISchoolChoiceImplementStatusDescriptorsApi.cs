/*
 * Declares the client contract for school choice implement status descriptor records, with 24
 * members: six operations each in blocking and Task-returning forms, and each of those in plain
 * and WithHttpInfo forms. The plain forms return the body, or nothing for delete, create and
 * replace. The WithHttpInfo forms return an ApiResponse whose type argument is that same body
 * type, or object when there is no body. Every async member repeats the parameter list of its sync
 * counterpart exactly.
 */
namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// As the other descriptor interfaces do, this one inherits IApiAccessor, so code holding it
    /// can reach that base interface's members without a cast.
    /// </summary>
    public interface ISchoolChoiceImplementStatusDescriptorsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// Deletes a single record by string id. ifMatch defaults to null, so callers may omit it.
        /// </summary>
        void DeleteSchoolChoiceImplementStatusDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same inputs as the line above. It returns ApiResponse&lt;object&gt; instead of void,
        /// which gives a result to inspect even though there is no typed body.
        /// </summary>
        RalvoBex.OdsApi.Client.ApiResponse<object> DeleteSchoolChoiceImplementStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletions listing has no totalCount and no integer id filter, unlike the record
        /// listing below. Its paging values are int? and its change-version bounds are long?.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource> DeletesSchoolChoiceImplementStatusDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesSchoolChoiceImplementStatusDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// The id filter here is schoolChoiceImplementStatusDescriptorId, an int?, while
        /// GetSchoolChoiceImplementStatusDescriptorsById takes a string id. These are two separate
        /// keys.
        /// </summary>
        System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolChoiceImplementStatusDescriptorId = default(int?), string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolChoiceImplementStatusDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single descriptor rather than a list. Both optional string arguments default
        /// to null.
        /// </summary>
        RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor GetSchoolChoiceImplementStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post has one required parameter, the descriptor itself, and no concurrency argument.
        /// </summary>
        void PostSchoolChoiceImplementStatusDescriptor(RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        RalvoBex.OdsApi.Client.ApiResponse<object> PostSchoolChoiceImplementStatusDescriptorWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        /// <summary>
        /// Put needs both the string id and the full descriptor. The trailing ifMatch is the only
        /// optional parameter.
        /// </summary>
        void PutSchoolChoiceImplementStatusDescriptor(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<object> PutSchoolChoiceImplementStatusDescriptorWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The async half of the contract begins here, one member per sync member above. Void
        /// operations become plain Task and valued ones become Task&lt;T&gt;. No member exposes a
        /// cancellation parameter.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolChoiceImplementStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> DeleteSchoolChoiceImplementStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns the same DeletedResource list as the sync call, wrapped in a Task. Passing only
        /// limit: 10 leaves offset, both change versions and the snapshot identifier null.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesSchoolChoiceImplementStatusDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.DeletedResource>>> DeletesSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is a bool?, so it has three states: true, false and omitted (null). The
        /// signature does not fold null into false.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolChoiceImplementStatusDescriptorId = default(int?), string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<System.Collections.Generic.List<RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor>>> GetSchoolChoiceImplementStatusDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? schoolChoiceImplementStatusDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// The async single-record fetch keeps ifNoneMatch and snapshotIdentifier optional, just as
        /// the sync version does.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor> GetSchoolChoiceImplementStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor>> GetSchoolChoiceImplementStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields no value. Use the WithHttpInfo form on the next line to get an
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostSchoolChoiceImplementStatusDescriptorAsync(RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PostSchoolChoiceImplementStatusDescriptorAsyncWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor);
        /// <summary>
        /// The async replace keeps the parameter order id, body, ifMatch, so positional calls
        /// written against the sync form carry over unchanged.
        /// </summary>
        System.Threading.Tasks.Task PutSchoolChoiceImplementStatusDescriptorAsync(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<object>> PutSchoolChoiceImplementStatusDescriptorAsyncWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexSchoolChoiceImplementStatusDescriptor schoolChoiceImplementStatusDescriptor, string ifMatch = null);
    }
}
