/*
 * Declares how code reads, creates, replaces and deletes restraint event reason descriptor
 * records, with matching synchronous and asynchronous regions. Each operation exists as a plain
 * call returning the payload or nothing, and as a WithHttpInfo call taking the same parameters and
 * returning ApiResponse. Individual records are reached by a string id, and list calls accept
 * optional paging, change-version and snapshot filters that default to null. Because all list
 * filters are optional, callers can name only the ones they need.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation carries that contract too; depending on this
    /// interface lets callers swap implementations without touching call sites.
    /// </summary>
    public interface IRestraintEventReasonDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Returns void; id must be supplied and ifMatch is null unless given.
        /// </summary>
        void DeleteRestraintEventReasonDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Same inputs as the plain delete, but the ApiResponse&lt;Object&gt; result exposes the
        /// wrapper rather than discarding it.
        /// </summary>
        ApiResponse<Object > DeleteRestraintEventReasonDescriptorByIdWithHttpInfo (string id, string
            ifMatch = null);

        /// <summary>
        /// Returns DeletedResource rows; the change-version bounds are long? and the paging values
        /// int?, with every argument optional.
        /// </summary>
        List<DeletedResource> DeletesRestraintEventReasonDescriptors (int? offset = null, int? limit =
            null, long? minChangeVersion = null, long? maxChangeVersion = null, string
            snapshotIdentifier = null);

        ApiResponse<List<DeletedResource> > DeletesRestraintEventReasonDescriptorsWithHttpInfo (int?
            offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion =
            null, string snapshotIdentifier = null);

        /// <summary>
        /// Beyond the Deletes filters it accepts totalCount and an integer
        /// restraintEventReasonDescriptorId, distinct from the string id used by by-id calls.
        /// </summary>
        List<RalvoBexRestraintEventReasonDescriptor> GetRestraintEventReasonDescriptors (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool?
            totalCount = null, int? restraintEventReasonDescriptorId = null, string
            snapshotIdentifier = null);

        ApiResponse<List<RalvoBexRestraintEventReasonDescriptor> >
            GetRestraintEventReasonDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long?
                minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int?
                restraintEventReasonDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Uses ifNoneMatch rather than ifMatch; id is the only required argument and
        /// snapshotIdentifier is optional here as in the lists.
        /// </summary>
        RalvoBexRestraintEventReasonDescriptor GetRestraintEventReasonDescriptorsById (string id, string
            ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexRestraintEventReasonDescriptor>
            GetRestraintEventReasonDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null,
                string snapshotIdentifier = null);

        /// <summary>
        /// Takes just the body with no id or ifMatch; the plain form returns nothing.
        /// </summary>
        void PostRestraintEventReasonDescriptor (RalvoBexRestraintEventReasonDescriptor
            restraintEventReasonDescriptor);

        ApiResponse<Object > PostRestraintEventReasonDescriptorWithHttpInfo
            (RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor);

        /// <summary>
        /// Requires id then body; ifMatch, last in the list, is the only optional one.
        /// </summary>
        void PutRestraintEventReasonDescriptor (string id, RalvoBexRestraintEventReasonDescriptor
            restraintEventReasonDescriptor, string ifMatch = null);

        ApiResponse<Object > PutRestraintEventReasonDescriptorWithHttpInfo (string id,
            RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor, string ifMatch = null);

        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// Awaiting gives completion only, as the synchronous delete gives no value.
        /// </summary>
        Task DeleteRestraintEventReasonDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object > > DeleteRestraintEventReasonDescriptorByIdAsyncWithHttpInfo (string
            id, string ifMatch = null);

        Task<List<DeletedResource> > DeletesRestraintEventReasonDescriptorsAsync (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string
            snapshotIdentifier = null);

        /// <summary>
        /// The wrapper variants in this region end in AsyncWithHttpInfo, not WithHttpInfoAsync.
        /// </summary>
        Task<ApiResponse<List<DeletedResource> > >
            DeletesRestraintEventReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit =
                null, long? minChangeVersion = null, long? maxChangeVersion = null, string
                snapshotIdentifier = null);

        /// <summary>
        /// Resolves to the same list type as the synchronous GetRestraintEventReasonDescriptors and
        /// accepts the same seven optional filters.
        /// </summary>
        Task<List<RalvoBexRestraintEventReasonDescriptor> > GetRestraintEventReasonDescriptorsAsync (int?
            offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion =
            null, bool? totalCount = null, int? restraintEventReasonDescriptorId = null, string
            snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexRestraintEventReasonDescriptor> > >
            GetRestraintEventReasonDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null,
                long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
                int? restraintEventReasonDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexRestraintEventReasonDescriptor> GetRestraintEventReasonDescriptorsByIdAsync (string id,
            string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexRestraintEventReasonDescriptor> >
            GetRestraintEventReasonDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch =
                null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns a bare Task, so callers wanting the response wrapper must use
        /// PostRestraintEventReasonDescriptorAsyncWithHttpInfo.
        /// </summary>
        Task PostRestraintEventReasonDescriptorAsync (RalvoBexRestraintEventReasonDescriptor
            restraintEventReasonDescriptor);

        Task<ApiResponse<Object > > PostRestraintEventReasonDescriptorAsyncWithHttpInfo
            (RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor);

        Task PutRestraintEventReasonDescriptorAsync (string id, RalvoBexRestraintEventReasonDescriptor
            restraintEventReasonDescriptor, string ifMatch = null);

        Task<ApiResponse<Object > > PutRestraintEventReasonDescriptorAsyncWithHttpInfo (string id,
            RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor, string ifMatch =
            null);

        #endregion Asynchronous Operations
    }
}
