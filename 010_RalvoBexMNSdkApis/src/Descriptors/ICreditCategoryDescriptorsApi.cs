/*
 * Declares the contract for working with credit category descriptors as seven operations, named
 * DeleteById, Deletes, Get, GetById, KeyChanges, Post and Put, and each operation comes in four
 * forms. The plain form returns the payload or nothing. The Async form wraps the same result in a
 * Task. The two WithHttpInfo forms return an ApiResponse wrapper around that result instead. The
 * interface holds no state and requires no call order, so all behaviour comes from the
 * implementing class.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models;
using RalvoBex.MN.Sdk.Models.Descriptors;
using System.Threading.Tasks;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must meet that contract as well; its 28 members
    /// are exactly the seven operations times their four forms.
    /// </summary>
    public interface ICreditCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the id as a string and an optional ifMatch that is null when left out. This form
        /// returns void and its Async twin a bare Task, so a caller who needs anything back from
        /// the call must use a WithHttpInfo form.
        /// </summary>
        void DeleteCreditCategoryDescriptorById(string id, string ifMatch = default);
        System.Threading.Tasks.Task DeleteCreditCategoryDescriptorByIdAsync(string id, string ifMatch = default);
        /// <summary>
        /// The result type is ApiResponse&lt;object&gt; because this operation declares no typed
        /// payload of its own.
        /// </summary>
        ApiResponse<object> DeleteCreditCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = default);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCreditCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default);
        /// <summary>
        /// Paged query over recorded deletions, returning
        /// TrackedChangesRalvoBexCreditCategoryDescriptorDelete items. Unlike the Get list it has
        /// no descriptor-id filter. Every parameter is nullable with a default, so a call with no
        /// arguments passes all six as null.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexCreditCategoryDescriptorDelete> DeletesCreditCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexCreditCategoryDescriptorDelete>> DeletesCreditCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCreditCategoryDescriptorDelete>> DeletesCreditCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCreditCategoryDescriptorDelete>>> DeletesCreditCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Same paging and change-version parameters as Deletes, plus an int?
        /// creditCategoryDescriptorId filter placed before snapshotIdentifier. That filter is an
        /// int, while the by-id methods take a string id, so the two identifiers cannot be passed
        /// for one another without conversion.
        /// </summary>
        System.Collections.Generic.List<RalvoBexCreditCategoryDescriptor> GetCreditCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? creditCategoryDescriptorId = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexCreditCategoryDescriptor>> GetCreditCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? creditCategoryDescriptorId = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<RalvoBexCreditCategoryDescriptor>> GetCreditCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? creditCategoryDescriptorId = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexCreditCategoryDescriptor>>> GetCreditCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? creditCategoryDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// Uses ifNoneMatch where Delete and Put use ifMatch, and returns one descriptor rather
        /// than a list; snapshotIdentifier is optional here too.
        /// </summary>
        RalvoBexCreditCategoryDescriptor GetCreditCategoryDescriptorsById(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<RalvoBexCreditCategoryDescriptor> GetCreditCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        ApiResponse<RalvoBexCreditCategoryDescriptor> GetCreditCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCreditCategoryDescriptor>> GetCreditCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default, string snapshotIdentifier = default);
        /// <summary>
        /// Takes exactly the parameters of Deletes but returns
        /// TrackedChangesRalvoBexCreditCategoryDescriptorKeyChange items.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexCreditCategoryDescriptorKeyChange> KeyChangesCreditCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexCreditCategoryDescriptorKeyChange>> KeyChangesCreditCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCreditCategoryDescriptorKeyChange>> KeyChangesCreditCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexCreditCategoryDescriptorKeyChange>>> KeyChangesCreditCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = default);
        /// <summary>
        /// Only the descriptor body is passed. There is no id argument and no ifMatch, which sets
        /// it apart from Put.
        /// </summary>
        void PostCreditCategoryDescriptor(RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        System.Threading.Tasks.Task PostCreditCategoryDescriptorAsync(RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        ApiResponse<object> PostCreditCategoryDescriptorWithHttpInfo(RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostCreditCategoryDescriptorAsyncWithHttpInfo(RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        /// <summary>
        /// Needs both the string id and the full descriptor body; ifMatch is optional and defaults
        /// to null.
        /// </summary>
        void PutCreditCategoryDescriptor(string id, RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = default);
        System.Threading.Tasks.Task PutCreditCategoryDescriptorAsync(string id, RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = default);
        ApiResponse<object> PutCreditCategoryDescriptorWithHttpInfo(string id, RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = default);
        System.Threading.Tasks.Task<ApiResponse<object>> PutCreditCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = default);
    }
}
