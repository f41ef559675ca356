/*
 * Declares the operations for RalvoBexAttendanceEventCategoryDescriptor records. These cover
 * delete by id, a list of DeletedResource entries, a filtered and paged list, lookup by id,
 * create, and replace by id. Each operation has a plain form and a WithHttpInfo form. The
 * WithHttpInfo form wraps the result in DormeRel.Sdk.Client.ApiResponse, with Object standing in
 * for void results. Both forms are then repeated as Async methods that return Task or Task<T>. The
 * methods share no state in these signatures. Each call carries its own id, body, paging,
 * change-version and snapshot arguments.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DormeRel.Sdk.v3.Api.Descriptors
{

    /// <summary>
    /// Inherits DormeRel.Sdk.Client.IApiAccessor, so an implementation has to provide that
    /// contract's members as well as the ones below.
    /// </summary>
    public interface IAttendanceEventCategoryDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {

        /// <summary>
        /// The string id identifies the record to remove, and the call returns nothing.
        /// DeleteAttendanceEventCategoryDescriptorByIdWithHttpInfo takes the same two arguments and
        /// returns ApiResponse&lt;Object&gt; instead.
        /// </summary>
        void DeleteAttendanceEventCategoryDescriptorById(string id, string ifMatch=null);

        DormeRel.Sdk.Client.ApiResponse<Object> DeleteAttendanceEventCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch=null);

        /// <summary>
        /// The result is a List&lt;DeletedResource&gt;, not a list of
        /// RalvoBexAttendanceEventCategoryDescriptor. The totalCount flag offered by the descriptor
        /// list is absent here.
        /// </summary>
        List<DeletedResource> DeletesAttendanceEventCategoryDescriptors(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesAttendanceEventCategoryDescriptorsWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        /// <summary>
        /// Adds totalCount, a bool?, and attendanceEventCategoryDescriptorId, an int?, to the
        /// paging and change-version arguments. Because each argument defaults to null, calling it
        /// with no arguments at all is valid.
        /// </summary>
        List<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptors(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? attendanceEventCategoryDescriptorId=null, string snapshotIdentifier=null);

        DormeRel.Sdk.Client.ApiResponse<List<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? attendanceEventCategoryDescriptorId=null, string snapshotIdentifier=null);

        /// <summary>
        /// Returns a single descriptor rather than a list. It accepts ifNoneMatch and
        /// snapshotIdentifier but none of the paging or change-version arguments.
        /// </summary>
        RalvoBexAttendanceEventCategoryDescriptor GetAttendanceEventCategoryDescriptorsById(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        DormeRel.Sdk.Client.ApiResponse<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        /// <summary>
        /// Only the descriptor body is taken, with no id. Compare
        /// PutAttendanceEventCategoryDescriptor, which takes an id before the body.
        /// </summary>
        void PostAttendanceEventCategoryDescriptor(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);

        DormeRel.Sdk.Client.ApiResponse<Object> PostAttendanceEventCategoryDescriptorWithHttpInfo(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);

        /// <summary>
        /// The id and the body are both required, and ifMatch is optional and must remain last
        /// because C# requires defaulted parameters to come after required ones.
        /// </summary>
        void PutAttendanceEventCategoryDescriptor(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch=null);

        DormeRel.Sdk.Client.ApiResponse<Object> PutAttendanceEventCategoryDescriptorWithHttpInfo(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch=null);

        /// <summary>
        /// The Async section begins here. Each method keeps the parameter list of its synchronous
        /// counterpart, and only the return type changes to Task or Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteAttendanceEventCategoryDescriptorByIdAsync(string id, string ifMatch=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteAttendanceEventCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch=null);

        /// <summary>
        /// Like the synchronous Deletes call, this lacks totalCount, and the awaited result is a
        /// List&lt;DeletedResource&gt;.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAttendanceEventCategoryDescriptorsAsync(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesAttendanceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        /// <summary>
        /// Awaiting this yields the descriptor list directly.
        /// GetAttendanceEventCategoryDescriptorsAsyncWithHttpInfo yields it inside ApiResponse
        /// instead.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsAsync(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? attendanceEventCategoryDescriptorId=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexAttendanceEventCategoryDescriptor>>> GetAttendanceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? attendanceEventCategoryDescriptorId=null, string snapshotIdentifier=null);

        /// <summary>
        /// The awaited result is one RalvoBexAttendanceEventCategoryDescriptor, and the optional
        /// ifNoneMatch and snapshotIdentifier are the same as in the synchronous lookup.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptorsByIdAsync(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        /// <summary>
        /// Returns a plain Task with no result value. Callers that need the response object should
        /// await PostAttendanceEventCategoryDescriptorAsyncWithHttpInfo instead.
        /// </summary>
        System.Threading.Tasks.Task PostAttendanceEventCategoryDescriptorAsync(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostAttendanceEventCategoryDescriptorAsyncWithHttpInfo(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);

        /// <summary>
        /// Mirrors PutAttendanceEventCategoryDescriptor with the same id, body and optional
        /// ifMatch. This pair closes the interface.
        /// </summary>
        System.Threading.Tasks.Task PutAttendanceEventCategoryDescriptorAsync(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutAttendanceEventCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch=null);

    }
}
