/*
 * Declares synchronous and asynchronous operations over result datatype type descriptor records,
 * with both regions matching in names, parameters and defaults apart from the Async suffix. Every
 * operation comes as a plain call returning the payload or nothing, and a WithHttpInfo call with
 * identical arguments returning ApiResponse. Single records use a string id, while list calls take
 * optional offset, limit, change-version bounds and snapshot identifier, each null by default, so
 * a call with no arguments is valid.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so implementers must also fulfil that contract; callers holding this
    /// interface can be handed any conforming implementation.
    /// </summary>
    public interface IResultDatatypeTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Only id is required; ifMatch is optional and null when omitted.
        /// </summary>
        void DeleteResultDatatypeTypeDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object > DeleteResultDatatypeTypeDescriptorByIdWithHttpInfo (string id, string
            ifMatch = null);

        /// <summary>
        /// Returns DeletedResource records; offset and limit are int? and the change-version bounds
        /// long?, each free to be omitted.
        /// </summary>
        List<DeletedResource> DeletesResultDatatypeTypeDescriptors (int? offset = null, int? limit =
            null, long? minChangeVersion = null, long? maxChangeVersion = null, string
            snapshotIdentifier = null);

        ApiResponse<List<DeletedResource> > DeletesResultDatatypeTypeDescriptorsWithHttpInfo (int?
            offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion =
            null, string snapshotIdentifier = null);

        /// <summary>
        /// Adds totalCount and an integer resultDatatypeTypeDescriptorId to the Deletes filters;
        /// that key differs from the string id used by the by-id calls.
        /// </summary>
        List<RalvoBexResultDatatypeTypeDescriptor> GetResultDatatypeTypeDescriptors (int? offset = null, int?
            limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool?
            totalCount = null, int? resultDatatypeTypeDescriptorId = null, string snapshotIdentifier =
            null);

        ApiResponse<List<RalvoBexResultDatatypeTypeDescriptor> > GetResultDatatypeTypeDescriptorsWithHttpInfo
            (int? offset = null, int? limit = null, long? minChangeVersion = null, long?
                maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId =
                null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes ifNoneMatch, unlike delete and put, plus an optional snapshotIdentifier; id has no
        /// default.
        /// </summary>
        RalvoBexResultDatatypeTypeDescriptor GetResultDatatypeTypeDescriptorsById (string id, string
            ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexResultDatatypeTypeDescriptor>
            GetResultDatatypeTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string
                snapshotIdentifier = null);

        /// <summary>
        /// Accepts only the body, with no id or ifMatch, and returns nothing in this form.
        /// </summary>
        void PostResultDatatypeTypeDescriptor (RalvoBexResultDatatypeTypeDescriptor
            resultDatatypeTypeDescriptor);

        ApiResponse<Object > PostResultDatatypeTypeDescriptorWithHttpInfo (RalvoBexResultDatatypeTypeDescriptor
            resultDatatypeTypeDescriptor);

        /// <summary>
        /// id and body are both required in that order, and ifMatch is optional.
        /// </summary>
        void PutResultDatatypeTypeDescriptor (string id, RalvoBexResultDatatypeTypeDescriptor
            resultDatatypeTypeDescriptor, string ifMatch = null);

        ApiResponse<Object > PutResultDatatypeTypeDescriptorWithHttpInfo (string id,
            RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);

        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// Awaiting yields no value, matching the void synchronous delete.
        /// </summary>
        Task DeleteResultDatatypeTypeDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object > > DeleteResultDatatypeTypeDescriptorByIdAsyncWithHttpInfo (string id,
            string ifMatch = null);

        Task<List<DeletedResource> > DeletesResultDatatypeTypeDescriptorsAsync (int? offset = null, int?
            limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string
            snapshotIdentifier = null);

        /// <summary>
        /// Wrapper variants here end in AsyncWithHttpInfo, which matters when searching for or
        /// implementing them.
        /// </summary>
        Task<ApiResponse<List<DeletedResource> > >
            DeletesResultDatatypeTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null,
                long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier =
                null);

        /// <summary>
        /// Resolves to the same list the synchronous GetResultDatatypeTypeDescriptors returns, with
        /// the same seven optional filters.
        /// </summary>
        Task<List<RalvoBexResultDatatypeTypeDescriptor> > GetResultDatatypeTypeDescriptorsAsync (int? offset =
            null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool?
            totalCount = null, int? resultDatatypeTypeDescriptorId = null, string snapshotIdentifier =
            null);

        Task<ApiResponse<List<RalvoBexResultDatatypeTypeDescriptor> > >
            GetResultDatatypeTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null,
                long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int?
                resultDatatypeTypeDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexResultDatatypeTypeDescriptor> GetResultDatatypeTypeDescriptorsByIdAsync (string id,
            string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexResultDatatypeTypeDescriptor> >
            GetResultDatatypeTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null,
                string snapshotIdentifier = null);

        Task PostResultDatatypeTypeDescriptorAsync (RalvoBexResultDatatypeTypeDescriptor
            resultDatatypeTypeDescriptor);

        Task<ApiResponse<Object > > PostResultDatatypeTypeDescriptorAsyncWithHttpInfo
            (RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);

        /// <summary>
        /// Returns a bare Task; the AsyncWithHttpInfo variant is the one that exposes ApiResponse.
        /// </summary>
        Task PutResultDatatypeTypeDescriptorAsync (string id, RalvoBexResultDatatypeTypeDescriptor
            resultDatatypeTypeDescriptor, string ifMatch = null);

        Task<ApiResponse<Object > > PutResultDatatypeTypeDescriptorAsyncWithHttpInfo (string id,
            RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
