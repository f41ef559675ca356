/*
 * Declares what a client provides for internet access descriptor records, going by the signatures:
 * delete one by string id, page through two kinds of tracked-change entries, read a page or a
 * single record, create, and replace. Each of the seven operations is declared four ways:
 * synchronous with the bare payload, synchronous WithHttpInfo wrapped in ApiResponse, and
 * Task-returning Async and AsyncWithHttpInfo versions of both. An implementer must supply all 28
 * members plus those of IApiAccessor. No shared state or call order is declared, and every
 * optional argument defaults to null.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IInternetAccessDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// The id here is a string, unlike the int? descriptor id filter on the list query, so a
        /// value read from one cannot be passed to the other without conversion. Leaving out
        /// ifMatch passes null.
        /// </summary>
        void DeleteInternetAccessDescriptorById(string id, string ifMatch = default(string));

        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; where the plain delete returns void. A change to the
        /// parameters of either must be repeated on this one and on both async delete forms.
        /// </summary>
        ApiResponse<Object> DeleteInternetAccessDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));

        /// <summary>
        /// Paged query returning the Delete tracked-change model. All six parameters are nullable
        /// and default to null, and for offset and limit null is a separate value from 0, so
        /// leaving one out and passing 0 are different calls.
        /// </summary>
        List<TrackedChangesRalvoBexInternetAccessDescriptorDelete> DeletesInternetAccessDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        ApiResponse<List<TrackedChangesRalvoBexInternetAccessDescriptorDelete>> DeletesInternetAccessDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Unlike the Deletes and KeyChanges queries, this list has an extra int? filter before
        /// snapshotIdentifier. A six-argument call copied from DeletesInternetAccessDescriptors(0,
        /// 25, null, null, true, "snap") does not compile here, because the sixth slot is int?.
        /// Named arguments avoid the shift.
        /// </summary>
        List<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? internetAccessDescriptorId = default(int?), string snapshotIdentifier = default(string));

        ApiResponse<List<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? internetAccessDescriptorId = default(int?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Takes ifNoneMatch where delete and put take ifMatch, and also accepts
        /// snapshotIdentifier, which neither of those does.
        /// </summary>
        RalvoBexInternetAccessDescriptor GetInternetAccessDescriptorsById(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        ApiResponse<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        /// <summary>
        /// Same parameters in the same order as the Deletes query, but the element type is the
        /// KeyChange model, so the results of the two calls cannot share one list type.
        /// </summary>
        List<TrackedChangesRalvoBexInternetAccessDescriptorKeyChange> KeyChangesInternetAccessDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        ApiResponse<List<TrackedChangesRalvoBexInternetAccessDescriptorKeyChange>> KeyChangesInternetAccessDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        /// <summary>
        /// Create takes only the body: no id, ifMatch or snapshotIdentifier, so any identifying
        /// data can only travel inside the model.
        /// </summary>
        void PostInternetAccessDescriptor(RalvoBexInternetAccessDescriptor internetAccessDescriptor);

        ApiResponse<Object> PostInternetAccessDescriptorWithHttpInfo(RalvoBexInternetAccessDescriptor internetAccessDescriptor);

        /// <summary>
        /// This is the only operation taking both an id and a body. The required parameters come
        /// first so that ifMatch can stay last and optional.
        /// </summary>
        void PutInternetAccessDescriptor(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = default(string));

        ApiResponse<Object> PutInternetAccessDescriptorWithHttpInfo(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = default(string));

        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// The default values are repeated on every declaration. C# takes defaults from the
        /// declaration the caller's static type sees, so an implementing class that declares other
        /// defaults applies them only when it is called through the class type.
        /// </summary>
        System.Threading.Tasks.Task DeleteInternetAccessDescriptorByIdAsync(string id, string ifMatch = default(string));

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInternetAccessDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));

        /// <summary>
        /// The list is available only once the returned task completes. The null defaults are the
        /// same as on the synchronous Deletes query.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInternetAccessDescriptorDelete>> DeletesInternetAccessDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInternetAccessDescriptorDelete>>> DeletesInternetAccessDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<List<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? internetAccessDescriptorId = default(int?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInternetAccessDescriptor>>> GetInternetAccessDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? internetAccessDescriptorId = default(int?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptorsByIdAsync(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<ApiResponse<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInternetAccessDescriptorKeyChange>> KeyChangesInternetAccessDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInternetAccessDescriptorKeyChange>>> KeyChangesInternetAccessDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = default(string));

        System.Threading.Tasks.Task PostInternetAccessDescriptorAsync(RalvoBexInternetAccessDescriptor internetAccessDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostInternetAccessDescriptorAsyncWithHttpInfo(RalvoBexInternetAccessDescriptor internetAccessDescriptor);

        System.Threading.Tasks.Task PutInternetAccessDescriptorAsync(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = default(string));

        System.Threading.Tasks.Task<ApiResponse<Object>> PutInternetAccessDescriptorAsyncWithHttpInfo(string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = default(string));

        #endregion Asynchronous Operations
    }
}
