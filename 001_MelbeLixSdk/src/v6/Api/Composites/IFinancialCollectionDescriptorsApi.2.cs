/*
 * Declares the client contract for financial collection descriptor records in 28 members: seven
 * operations, each blocking and Task-returning, and each plain or, through its WithHttpInfo twin,
 * wrapped in ApiResponse. Every group of four shares one parameter list. The filtered list takes
 * seven parameters, only one of which is a record filter; the rest are paging, change-version,
 * count and snapshot values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Because it extends IApiAccessor, a value of this type can be passed wherever IApiAccessor is
    /// expected, and implementers carry both sets of members.
    /// </summary>
    public interface IFinancialCollectionDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// id is required and ifMatch defaults to null. The plain form returns nothing, so a caller
        /// that needs the response wrapper must call the WithHttpInfo form on the next line.
        /// </summary>
        void DeleteFinancialCollectionDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteFinancialCollectionDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// This is the deleted-entry feed. Its six nullable parameters are offset, limit, the min
        /// and max change versions, totalCount and snapshotIdentifier, all defaulting to null, and
        /// it returns TrackedChanges delete entries.
        /// </summary>
        List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete> DeletesFinancialCollectionDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>> DeletesFinancialCollectionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// financialCollectionDescriptorId is the sixth positional parameter, after the bool?
        /// totalCount, so filtering by it positionally needs five leading arguments, as in
        /// GetFinancialCollectionDescriptors(null, null, null, null, null, 7). The named form
        /// financialCollectionDescriptorId: 7 sets the same value and leaves the other six null.
        /// </summary>
        List<RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? financialCollectionDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? financialCollectionDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the id as a string, while the list filter above takes an int?
        /// financialCollectionDescriptorId. They are separate parameters with different types.
        /// </summary>
        RalvoBexFinancialCollectionDescriptor GetFinancialCollectionDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change feed with the same six parameters in the same order as the delete feed,
        /// differing only in its TrackedChanges key-change element type.
        /// </summary>
        List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange> KeyChangesFinancialCollectionDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>> KeyChangesFinancialCollectionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post carries no separate id. Put below takes id, record and an optional ifMatch in that
        /// order, so the id is passed apart from the record object.
        /// </summary>
        void PostFinancialCollectionDescriptor (RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        ApiResponse<Object> PostFinancialCollectionDescriptorWithHttpInfo (RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        void PutFinancialCollectionDescriptor (string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        ApiResponse<Object> PutFinancialCollectionDescriptorWithHttpInfo (string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async forms keep every parameter and default of their synchronous counterparts, so
        /// switching a call to async changes only the method name and adds an await.
        /// </summary>
        Task DeleteFinancialCollectionDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteFinancialCollectionDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>> DeletesFinancialCollectionDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorDelete>>> DeletesFinancialCollectionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? financialCollectionDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexFinancialCollectionDescriptor>>> GetFinancialCollectionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? financialCollectionDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexFinancialCollectionDescriptor> GetFinancialCollectionDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexFinancialCollectionDescriptor>> GetFinancialCollectionDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>> KeyChangesFinancialCollectionDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexFinancialCollectionDescriptorKeyChange>>> KeyChangesFinancialCollectionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostFinancialCollectionDescriptorAsync (RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        Task<ApiResponse<Object>> PostFinancialCollectionDescriptorAsyncWithHttpInfo (RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor);
        Task PutFinancialCollectionDescriptorAsync (string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutFinancialCollectionDescriptorAsyncWithHttpInfo (string id, RalvoBexFinancialCollectionDescriptor financialCollectionDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
