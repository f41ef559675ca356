/*
 * Declares the operations the SDK offers for response indicator descriptor records, split into a
 * synchronous region and an asynchronous region whose methods match one for one in parameters and
 * defaults. Every operation comes in a plain form that returns only the payload or nothing, and a
 * WithHttpInfo form that takes the same arguments but returns an ApiResponse wrapper. Single
 * records are addressed by a string id. The list calls take optional paging, change-version and
 * snapshot filters, all null by default, so a bare call is valid.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must satisfy that contract as well as every
    /// method declared here; code written against this interface can be given any such
    /// implementation, including a stub in tests.
    /// </summary>
    public interface IResponseIndicatorDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Returns nothing; id has no default and must be supplied, while ifMatch is optional and
        /// arrives as null when the caller leaves it out.
        /// </summary>
        void DeleteResponseIndicatorDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Takes the same arguments as the plain delete but returns ApiResponse&lt;Object&gt;, so
        /// the caller receives the wrapper instead of void; the Object type argument means no typed
        /// body is promised.
        /// </summary>
        ApiResponse<Object > DeleteResponseIndicatorDescriptorByIdWithHttpInfo (string id, string
            ifMatch = null);

        /// <summary>
        /// Returns DeletedResource items, not descriptors. The change-version bounds are long while
        /// offset and limit are int, so mixing them up positionally will not compile when the
        /// bounds exceed int range.
        /// </summary>
        List<DeletedResource> DeletesResponseIndicatorDescriptors (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, string
            snapshotIdentifier = null);

        ApiResponse<List<DeletedResource> > DeletesResponseIndicatorDescriptorsWithHttpInfo (int?
            offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion =
            null, string snapshotIdentifier = null);

        /// <summary>
        /// Adds totalCount (bool?) and responseIndicatorDescriptorId (int?) to the filters of the
        /// Deletes call; that integer key is separate from the string id taken by the by-id
        /// methods.
        /// </summary>
        List<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptors (int? offset = null, int?
            limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool?
            totalCount = null, int? responseIndicatorDescriptorId = null, string snapshotIdentifier =
            null);

        ApiResponse<List<RalvoBexResponseIndicatorDescriptor> >
            GetResponseIndicatorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long?
                minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int?
                responseIndicatorDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes ifNoneMatch rather than the ifMatch used by delete and put, plus the same optional
        /// snapshotIdentifier as the list calls.
        /// </summary>
        RalvoBexResponseIndicatorDescriptor GetResponseIndicatorDescriptorsById (string id, string
            ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptorsByIdWithHttpInfo (
            string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes only the descriptor body, with no id and no ifMatch, and the plain form returns
        /// nothing.
        /// </summary>
        void PostResponseIndicatorDescriptor (RalvoBexResponseIndicatorDescriptor
            responseIndicatorDescriptor);

        ApiResponse<Object > PostResponseIndicatorDescriptorWithHttpInfo (RalvoBexResponseIndicatorDescriptor
            responseIndicatorDescriptor);

        /// <summary>
        /// Needs both the string id and the body, in that order, with ifMatch as the only optional
        /// argument.
        /// </summary>
        void PutResponseIndicatorDescriptor (string id, RalvoBexResponseIndicatorDescriptor
            responseIndicatorDescriptor, string ifMatch = null);

        ApiResponse<Object > PutResponseIndicatorDescriptorWithHttpInfo (string id,
            RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = null);

        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// In this region the Async suffix comes before WithHttpInfo in the wrapper variants, so
        /// searches for a method name must account for that order.
        /// </summary>
        Task DeleteResponseIndicatorDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object > > DeleteResponseIndicatorDescriptorByIdAsyncWithHttpInfo (string
            id, string ifMatch = null);

        Task<List<DeletedResource> > DeletesResponseIndicatorDescriptorsAsync (int? offset = null, int?
            limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string
            snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource> > > DeletesResponseIndicatorDescriptorsAsyncWithHttpInfo
            (int? offset = null, int? limit = null, long? minChangeVersion = null, long?
                maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Awaiting yields the same list type the synchronous GetResponseIndicatorDescriptors
        /// returns, with the same seven optional filters.
        /// </summary>
        Task<List<RalvoBexResponseIndicatorDescriptor> > GetResponseIndicatorDescriptorsAsync (int? offset =
            null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool?
            totalCount = null, int? responseIndicatorDescriptorId = null, string
            snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexResponseIndicatorDescriptor> > >
            GetResponseIndicatorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long?
                minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int?
                responseIndicatorDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexResponseIndicatorDescriptor> GetResponseIndicatorDescriptorsByIdAsync (string id, string
            ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexResponseIndicatorDescriptor> >
            GetResponseIndicatorDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null,
                string snapshotIdentifier = null);

        /// <summary>
        /// Returns a bare Task, so completion is the only result; use the AsyncWithHttpInfo variant
        /// to obtain the response wrapper.
        /// </summary>
        Task PostResponseIndicatorDescriptorAsync (RalvoBexResponseIndicatorDescriptor
            responseIndicatorDescriptor);

        Task<ApiResponse<Object > > PostResponseIndicatorDescriptorAsyncWithHttpInfo
            (RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor);

        Task PutResponseIndicatorDescriptorAsync (string id, RalvoBexResponseIndicatorDescriptor
            responseIndicatorDescriptor, string ifMatch = null);

        Task<ApiResponse<Object > > PutResponseIndicatorDescriptorAsyncWithHttpInfo (string id,
            RalvoBexResponseIndicatorDescriptor responseIndicatorDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
