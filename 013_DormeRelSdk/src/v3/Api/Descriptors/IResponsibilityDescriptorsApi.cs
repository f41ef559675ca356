/*
 * Declares the synchronous and asynchronous operations for responsibility descriptor records, with
 * the two regions matching method for method in parameters and defaults. Each operation has a
 * plain form, returning the payload or nothing, and a WithHttpInfo form with identical arguments
 * that returns ApiResponse. Single-record calls use a string id. The list calls take optional
 * offset, limit, change-version range and snapshot identifier, all defaulting to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so implementers must provide those members too; callers that depend on
    /// this interface can receive any implementation of it.
    /// </summary>
    public interface IResponsibilityDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// The id argument is required; ifMatch defaults to null and may be omitted.
        /// </summary>
        void DeleteResponsibilityDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object > DeleteResponsibilityDescriptorByIdWithHttpInfo (string id, string ifMatch =
            null);

        /// <summary>
        /// Returns DeletedResource entries; offset and limit are int? while minChangeVersion and
        /// maxChangeVersion are long?, and every argument may be left out.
        /// </summary>
        List<DeletedResource> DeletesResponsibilityDescriptors (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, string
            snapshotIdentifier = null);

        ApiResponse<List<DeletedResource> > DeletesResponsibilityDescriptorsWithHttpInfo (int? offset =
            null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            string snapshotIdentifier = null);

        /// <summary>
        /// Shares the Deletes filters and adds totalCount and an integer
        /// responsibilityDescriptorId, which is a different key from the string id used by the
        /// by-id calls.
        /// </summary>
        List<RalvoBexResponsibilityDescriptor> GetResponsibilityDescriptors (int? offset = null, int? limit =
            null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
            int? responsibilityDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexResponsibilityDescriptor> > GetResponsibilityDescriptorsWithHttpInfo (int?
            offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion =
            null, bool? totalCount = null, int? responsibilityDescriptorId = null, string
            snapshotIdentifier = null);

        /// <summary>
        /// Takes ifNoneMatch, not ifMatch, together with an optional snapshotIdentifier; only id is
        /// mandatory.
        /// </summary>
        RalvoBexResponsibilityDescriptor GetResponsibilityDescriptorsById (string id, string ifNoneMatch =
            null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexResponsibilityDescriptor> GetResponsibilityDescriptorsByIdWithHttpInfo (string
            id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// The body is the sole argument, with no default, so it must always be passed.
        /// </summary>
        void PostResponsibilityDescriptor (RalvoBexResponsibilityDescriptor responsibilityDescriptor);

        ApiResponse<Object > PostResponsibilityDescriptorWithHttpInfo (RalvoBexResponsibilityDescriptor
            responsibilityDescriptor);

        /// <summary>
        /// Both id and body are required and must be given in that order; ifMatch is optional.
        /// </summary>
        void PutResponsibilityDescriptor (string id, RalvoBexResponsibilityDescriptor
            responsibilityDescriptor, string ifMatch = null);

        ApiResponse<Object > PutResponsibilityDescriptorWithHttpInfo (string id,
            RalvoBexResponsibilityDescriptor responsibilityDescriptor, string ifMatch = null);

        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// Mirrors the synchronous delete; awaiting the Task gives no value, only completion or a
        /// fault raised by the implementation.
        /// </summary>
        Task DeleteResponsibilityDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object > > DeleteResponsibilityDescriptorByIdAsyncWithHttpInfo (string id,
            string ifMatch = null);

        Task<List<DeletedResource> > DeletesResponsibilityDescriptorsAsync (int? offset = null, int?
            limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string
            snapshotIdentifier = null);

        /// <summary>
        /// Note the suffix order AsyncWithHttpInfo, shared by all wrapper variants in this region.
        /// </summary>
        Task<ApiResponse<List<DeletedResource> > > DeletesResponsibilityDescriptorsAsyncWithHttpInfo
            (int? offset = null, int? limit = null, long? minChangeVersion = null, long?
                maxChangeVersion = null, string snapshotIdentifier = null);

        Task<List<RalvoBexResponsibilityDescriptor> > GetResponsibilityDescriptorsAsync (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool?
            totalCount = null, int? responsibilityDescriptorId = null, string snapshotIdentifier =
            null);

        Task<ApiResponse<List<RalvoBexResponsibilityDescriptor> > >
            GetResponsibilityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long?
                minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int?
                responsibilityDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Awaiting yields a single RalvoBexResponsibilityDescriptor, matching the synchronous
        /// by-id call.
        /// </summary>
        Task<RalvoBexResponsibilityDescriptor> GetResponsibilityDescriptorsByIdAsync (string id, string
            ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexResponsibilityDescriptor> >
            GetResponsibilityDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null,
                string snapshotIdentifier = null);

        Task PostResponsibilityDescriptorAsync (RalvoBexResponsibilityDescriptor responsibilityDescriptor);

        Task<ApiResponse<Object > > PostResponsibilityDescriptorAsyncWithHttpInfo
            (RalvoBexResponsibilityDescriptor responsibilityDescriptor);

        /// <summary>
        /// Returns a bare Task, so any response detail needs
        /// PutResponsibilityDescriptorAsyncWithHttpInfo instead.
        /// </summary>
        Task PutResponsibilityDescriptorAsync (string id, RalvoBexResponsibilityDescriptor
            responsibilityDescriptor, string ifMatch = null);

        Task<ApiResponse<Object > > PutResponsibilityDescriptorAsyncWithHttpInfo (string id,
            RalvoBexResponsibilityDescriptor responsibilityDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
