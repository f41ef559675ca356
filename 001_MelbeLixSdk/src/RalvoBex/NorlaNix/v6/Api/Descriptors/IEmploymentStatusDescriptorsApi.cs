/*
 * Declares the client contract for the employment status descriptor resource with the same seven
 * operations as its sibling interfaces: delete by id, list deletions, list records, get by id,
 * list key changes, create and replace. Each operation has a payload-only method and a
 * WithHttpInfo method that wraps that payload in ApiResponse. Both are then repeated as
 * Task-returning Async methods, for 28 members. The three list reads accept optional offset,
 * limit, change-version bounds, totalCount and snapshotIdentifier, all defaulting to null.
 */
using System.Collections.Generic;
using RalvoBex.NorlaNix.Client;
using RalvoBex.NorlaNix.v6.Models.Descriptors;

namespace RalvoBex.NorlaNix.v6.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, so any class implementing this must satisfy both contracts.
    /// </summary>
    public interface IEmploymentStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void. The WithHttpInfo variant below returns ApiResponse&lt;object&gt; instead
        /// when status or headers are needed.
        /// </summary>
        void DeleteEmploymentStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteEmploymentStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every argument is nullable with a null default, so callers can name only the ones they
        /// set, for example limit: 100. The change-version bounds are long? while offset and limit
        /// are int?.
        /// </summary>
        List<TrackedChangesRalvoBexEmploymentStatusDescriptorDelete> DeletesEmploymentStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEmploymentStatusDescriptorDelete>> DeletesEmploymentStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds the int? employmentStatusDescriptorId filter as the sixth argument, which pushes
        /// snapshotIdentifier to seventh. The deletions and key-change lists have no such filter.
        /// </summary>
        List<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string, unlike the int? filter of the records list. This method accepts
        /// ifNoneMatch, while delete and replace accept ifMatch.
        /// </summary>
        RalvoBexEmploymentStatusDescriptor GetEmploymentStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its exact argument list with the deletions list. The result element type is the
        /// KeyChange model rather than the Delete model.
        /// </summary>
        List<TrackedChangesRalvoBexEmploymentStatusDescriptorKeyChange> KeyChangesEmploymentStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEmploymentStatusDescriptorKeyChange>> KeyChangesEmploymentStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model. It has no id or ifMatch argument.
        /// </summary>
        void PostEmploymentStatusDescriptor(RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);
        ApiResponse<object> PostEmploymentStatusDescriptorWithHttpInfo(RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);
        /// <summary>
        /// Replace requires the string id in addition to the model. ifMatch is optional and last.
        /// </summary>
        void PutEmploymentStatusDescriptor(string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
        ApiResponse<object> PutEmploymentStatusDescriptorWithHttpInfo(string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async members repeat the synchronous ones name for name with identical arguments and
        /// defaults. A void result becomes Task, and a value result of type T becomes
        /// Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteEmploymentStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteEmploymentStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEmploymentStatusDescriptorDelete>> DeletesEmploymentStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEmploymentStatusDescriptorDelete>>> DeletesEmploymentStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the extra employmentStatusDescriptorId filter in the same sixth position as the
        /// synchronous records list.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEmploymentStatusDescriptor>>> GetEmploymentStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEmploymentStatusDescriptorKeyChange>> KeyChangesEmploymentStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEmploymentStatusDescriptorKeyChange>>> KeyChangesEmploymentStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields nothing. The AsyncWithHttpInfo form on the next line yields
        /// ApiResponse&lt;object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostEmploymentStatusDescriptorAsync(RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostEmploymentStatusDescriptorAsyncWithHttpInfo(RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);
        /// <summary>
        /// Same argument order as the synchronous replace: id, then model, then the optional
        /// ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutEmploymentStatusDescriptorAsync(string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutEmploymentStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
    }
}
