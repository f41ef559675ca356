/*
 * Declares the client contract for RalvoBexBarrierToInternetAccessInResidenceDescriptor records
 * with the same seven operations. Each is split four ways into plain, WithHttpInfo, async and
 * async WithHttpInfo members. The three list operations share offset, limit, change-version,
 * totalCount and snapshotIdentifier arguments. Get-by-id, delete and replace each address one
 * record by a string id, and create and replace take the record itself as an argument.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using MelbeLix.Sdk.Client;

using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
  /// <summary>
  /// Interface members carry no access modifier and are implicitly public. An implementing class
  /// must therefore declare each of the 28 members public or implement it explicitly as
  /// IBarrierToInternetAccessInResidenceDescriptorsApi.Member.
  /// </summary>
  public interface IBarrierToInternetAccessInResidenceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string here, as in the get-by-id and replace members, while the filter on
        /// the get list is an int?. The two kinds of identifier cannot be passed interchangeably
        /// without a conversion.
        /// </summary>
        void DeleteBarrierToInternetAccessInResidenceDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteBarrierToInternetAccessInResidenceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Because totalCount is a bool?, the signature gives it three values: true, false and
        /// null. The null default is distinct from an explicit false.
        /// </summary>
        List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorDelete> DeletesBarrierToInternetAccessInResidenceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorDelete>> DeletesBarrierToInternetAccessInResidenceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The sixth position holds the int? barrierToInternetAccessInResidenceDescriptorId, ahead
        /// of snapshotIdentifier. Supplying only a snapshot value therefore needs a named argument,
        /// for example snapshotIdentifier: snap.
        /// </summary>
        List<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single record rather than a list.
        /// </summary>
        RalvoBexBarrierToInternetAccessInResidenceDescriptor GetBarrierToInternetAccessInResidenceDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The change-version bounds are long? while offset and limit are int?. A bound above
        /// int.MaxValue, such as 3000000000, can be passed for minChangeVersion or maxChangeVersion
        /// but not for paging.
        /// </summary>
        List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorKeyChange> KeyChangesBarrierToInternetAccessInResidenceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorKeyChange>> KeyChangesBarrierToInternetAccessInResidenceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The record is the only argument and has no default, so every call must supply it
        /// explicitly.
        /// </summary>
        void PostBarrierToInternetAccessInResidenceDescriptor (RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        ApiResponse<Object> PostBarrierToInternetAccessInResidenceDescriptorWithHttpInfo (RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        /// <summary>
        /// The id and the record are passed separately, and nothing in the signature ties the id to
        /// any value inside the record.
        /// </summary>
        void PutBarrierToInternetAccessInResidenceDescriptor (string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutBarrierToInternetAccessInResidenceDescriptorWithHttpInfo (string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// Awaiting this yields no value. Only the AsyncWithHttpInfo form below hands back a result
        /// object, an ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteBarrierToInternetAccessInResidenceDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteBarrierToInternetAccessInResidenceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Each async member takes exactly the parameters of its synchronous counterpart, in the
        /// same order. Moving a call to the async form needs only the name change and an await.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorDelete>> DeletesBarrierToInternetAccessInResidenceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorDelete>>> DeletesBarrierToInternetAccessInResidenceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting gives List&lt;RalvoBexBarrierToInternetAccessInResidenceDescriptor&gt;, the
        /// same type that GetBarrierToInternetAccessInResidenceDescriptors returns directly.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>>> GetBarrierToInternetAccessInResidenceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? barrierToInternetAccessInResidenceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorKeyChange>> KeyChangesBarrierToInternetAccessInResidenceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexBarrierToInternetAccessInResidenceDescriptorKeyChange>>> KeyChangesBarrierToInternetAccessInResidenceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostBarrierToInternetAccessInResidenceDescriptorAsync (RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostBarrierToInternetAccessInResidenceDescriptorAsyncWithHttpInfo (RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);
        /// <summary>
        /// The async replace returns a bare Task. Callers that need the response wrapper must call
        /// PutBarrierToInternetAccessInResidenceDescriptorAsyncWithHttpInfo instead.
        /// </summary>
        System.Threading.Tasks.Task PutBarrierToInternetAccessInResidenceDescriptorAsync (string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutBarrierToInternetAccessInResidenceDescriptorAsyncWithHttpInfo (string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
