/*
 * Declares the client contract for ungraded-detail descriptors as seven operations, each offered
 * in four ways: synchronous or asynchronous, and plain or WithHttpInfo. The plain form returns
 * only the payload, or nothing when it is void. The WithHttpInfo form takes identical parameters
 * and returns ApiResponse<T>, with Object as T where the plain form is void. Every parameter after
 * the id or body is optional and defaults to null, so a bare call such as
 * GetUngradedDetailDescriptors() is valid. Implementers must also provide what IApiAccessor
 * declares.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Polly;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IUngradedDetailDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is a string, while the list query filters on an int? descriptor id, so one value
        /// cannot be passed where the other is expected without converting it.
        /// </summary>
        void DeleteUngradedDetailDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteUngradedDetailDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Yields tracked-delete entries, not descriptors. offset and limit are both int?, and
        /// minChangeVersion and maxChangeVersion are both long?, so swapping either pair in a
        /// positional call still compiles; named arguments avoid that.
        /// </summary>
        List<TrackedChangesEdfixcrdcUngradedDetailDescriptorDelete> DeletesUngradedDetailDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesEdfixcrdcUngradedDetailDescriptorDelete>> DeletesUngradedDetailDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Alone among the three list queries, this one adds ungradedDetailDescriptorId between
        /// totalCount and snapshotIdentifier. A positional call that sets only the snapshot
        /// therefore needs six nulls first, as in GetUngradedDetailDescriptors(null, null, null,
        /// null, null, null, "s").
        /// </summary>
        List<EdfixcrdcUngradedDetailDescriptor> GetUngradedDetailDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ungradedDetailDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<EdfixcrdcUngradedDetailDescriptor>> GetUngradedDetailDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ungradedDetailDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where the delete and put calls take ifMatch, and shares
        /// snapshotIdentifier with the list queries.
        /// </summary>
        EdfixcrdcUngradedDetailDescriptor GetUngradedDetailDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<EdfixcrdcUngradedDetailDescriptor> GetUngradedDetailDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameters as DeletesUngradedDetailDescriptors, but the list holds the
        /// KeyChange tracked-changes model, so the results of the two calls are different types.
        /// </summary>
        List<TrackedChangesEdfixcrdcUngradedDetailDescriptorKeyChange> KeyChangesUngradedDetailDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesEdfixcrdcUngradedDetailDescriptorKeyChange>> KeyChangesUngradedDetailDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike Put, it has no id or ifMatch argument. Being void, it gives the caller nothing
        /// back, so code that needs the response goes through the WithHttpInfo form below.
        /// </summary>
        void PostUngradedDetailDescriptor (EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor);

        ApiResponse<Object> PostUngradedDetailDescriptorWithHttpInfo (EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor);
        /// <summary>
        /// The id and the body arrive as separate arguments, and nothing in the signature ties them
        /// together.
        /// </summary>
        void PutUngradedDetailDescriptor (string id, EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor, string ifMatch = null);

        ApiResponse<Object> PutUngradedDetailDescriptorWithHttpInfo (string id, EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// From here the asynchronous half repeats the synchronous one member for member. It
        /// inserts Async before any WithHttpInfo suffix, keeps the parameters and defaults, and
        /// wraps the return type in Task, or returns a bare Task where the synchronous form is
        /// void.
        /// </summary>
        System.Threading.Tasks.Task DeleteUngradedDetailDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteUngradedDetailDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesEdfixcrdcUngradedDetailDescriptorDelete>> DeletesUngradedDetailDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesEdfixcrdcUngradedDetailDescriptorDelete>>> DeletesUngradedDetailDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<EdfixcrdcUngradedDetailDescriptor>> GetUngradedDetailDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ungradedDetailDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcUngradedDetailDescriptor>>> GetUngradedDetailDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? ungradedDetailDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<EdfixcrdcUngradedDetailDescriptor> GetUngradedDetailDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<EdfixcrdcUngradedDetailDescriptor>> GetUngradedDetailDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesEdfixcrdcUngradedDetailDescriptorKeyChange>> KeyChangesUngradedDetailDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesEdfixcrdcUngradedDetailDescriptorKeyChange>>> KeyChangesUngradedDetailDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostUngradedDetailDescriptorAsync (EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostUngradedDetailDescriptorAsyncWithHttpInfo (EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor);
        System.Threading.Tasks.Task PutUngradedDetailDescriptorAsync (string id, EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutUngradedDetailDescriptorAsyncWithHttpInfo (string id, EdfixcrdcUngradedDetailDescriptor ungradedDetailDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
