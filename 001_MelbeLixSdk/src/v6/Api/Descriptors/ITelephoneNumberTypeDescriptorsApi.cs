/*
 * Declares every call an implementation must offer for telephone number type descriptor records:
 * delete one by id, list deletions, list records, fetch one by id, list key changes, create, and
 * replace. Each operation appears in four forms. There is a synchronous call returning the plain
 * result, an async call returning a Task of it, and synchronous and async WithHttpInfo calls that
 * return the result wrapped in ApiResponse. The interface also extends IApiAccessor, so an
 * implementing type must supply these 28 members plus whatever that interface declares.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;


namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ITelephoneNumberTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The plain delete returns nothing, so a caller that needs the response status or headers
        /// must use the WithHttpInfo form instead. ifMatch is optional and defaults to null.
        /// </summary>
        void DeleteTelephoneNumberTypeDescriptorById(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteTelephoneNumberTypeDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;object&gt; rather than a typed body because the delete has no
        /// model in this contract. The wrapper is the only place any result can be read.
        /// </summary>
        ApiResponse<object> DeleteTelephoneNumberTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteTelephoneNumberTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// All six parameters are nullable and default to null, so a bare call passes no filters.
        /// The result is a list of TrackedChangesRalvoBexTelephoneNumberTypeDescriptorDelete
        /// entries rather than descriptor models. offset and limit are int?, while the two change
        /// versions are long?.
        /// </summary>
        List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorDelete> DeletesTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorDelete>> DeletesTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorDelete>> DeletesTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorDelete>>> DeletesTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// This list query adds telephoneNumberTypeDescriptorId as the sixth parameter, ahead of
        /// snapshotIdentifier, which the Deletes and KeyChanges queries do not have. A positional
        /// call GetTelephoneNumberTypeDescriptors(0, 25, null, null, null, 7) binds 7 to the id
        /// filter, so a snapshot value needs a seventh argument or a named one.
        /// </summary>
        List<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTelephoneNumberTypeDescriptor>>> GetTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The id here is a string, while the list filter above is an int?, so the two cannot be
        /// passed interchangeably. ifNoneMatch and snapshotIdentifier both default to null.
        /// </summary>
        RalvoBexTelephoneNumberTypeDescriptor GetTelephoneNumberTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same parameters, in the same order, as the Deletes query, but each entry is a
        /// key-change record type.
        /// </summary>
        List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorKeyChange> KeyChangesTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorKeyChange>> KeyChangesTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorKeyChange>> KeyChangesTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorKeyChange>>> KeyChangesTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creation takes only the descriptor body and no id, unlike Put. The plain form returns
        /// nothing.
        /// </summary>
        void PostTelephoneNumberTypeDescriptor(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        System.Threading.Tasks.Task PostTelephoneNumberTypeDescriptorAsync(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);

        ApiResponse<object> PostTelephoneNumberTypeDescriptorWithHttpInfo(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostTelephoneNumberTypeDescriptorAsyncWithHttpInfo(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);

        /// <summary>
        /// Replacement needs both the id and the full descriptor body. ifMatch comes last and may
        /// be omitted.
        /// </summary>
        void PutTelephoneNumberTypeDescriptor(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutTelephoneNumberTypeDescriptorAsync(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);

        ApiResponse<object> PutTelephoneNumberTypeDescriptorWithHttpInfo(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutTelephoneNumberTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
    }
}
