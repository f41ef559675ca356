/*
 * Declares the contract for meeting day descriptor records, using the
 * EdfixcrdcMeetingDayDescriptor model type in every member. The same six operations appear: delete
 * by id, a list of deletes, a filtered list, fetch by id, create and replace. Each has a plain
 * call, a WithHttpInfo call returning ApiResponse, and async forms of both, for 24 members. All
 * optional arguments are nullable and default to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for the class meeting day list. Its model type is EdfixcrdcMeetingDayDescriptor
    /// rather than a RalvoBex-prefixed type, so code shared across these contracts cannot assume one
    /// model prefix.
    /// </summary>
    public interface IMeetingDayDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes a record by string id, with an optional ifMatch that defaults to null; the
        /// result is void.
        /// </summary>
        void DeleteMeetingDayDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteMeetingDayDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of EdfixcrdcMeetingDayDescriptor filtered only by offset, limit and the
        /// change-version range, with no totalCount or id filter.
        /// </summary>
        List<EdfixcrdcMeetingDayDescriptor> DeletesMeetingDayDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<EdfixcrdcMeetingDayDescriptor>> DeletesMeetingDayDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds totalCount, a bool? defaulting to null, and meetingDayDescriptorId, an int? that
        /// differs from the string id used by the single-record calls.
        /// </summary>
        List<EdfixcrdcMeetingDayDescriptor> GetMeetingDayDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? meetingDayDescriptorId = null);
        ApiResponse<List<EdfixcrdcMeetingDayDescriptor>> GetMeetingDayDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? meetingDayDescriptorId = null);
        /// <summary>
        /// Returns one EdfixcrdcMeetingDayDescriptor for a string id; ifNoneMatch is optional.
        /// </summary>
        EdfixcrdcMeetingDayDescriptor GetMeetingDayDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<EdfixcrdcMeetingDayDescriptor> GetMeetingDayDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the model and returns void; the WithHttpInfo twin returns
        /// ApiResponse&lt;Object&gt; so the response can be inspected.
        /// </summary>
        void PostMeetingDayDescriptor(EdfixcrdcMeetingDayDescriptor meetingDayDescriptor);
        ApiResponse<Object> PostMeetingDayDescriptorWithHttpInfo(EdfixcrdcMeetingDayDescriptor meetingDayDescriptor);
        /// <summary>
        /// Replace takes the string id, the model and an optional ifMatch in that order.
        /// </summary>
        void PutMeetingDayDescriptor(string id, EdfixcrdcMeetingDayDescriptor meetingDayDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMeetingDayDescriptorWithHttpInfo(string id, EdfixcrdcMeetingDayDescriptor meetingDayDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members that follow match the sync ones one for one, with the same parameters
        /// and defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteMeetingDayDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteMeetingDayDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<EdfixcrdcMeetingDayDescriptor>> DeletesMeetingDayDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcMeetingDayDescriptor>>> DeletesMeetingDayDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Resolves to the same list the sync list call returns, with the same six nullable
        /// arguments.
        /// </summary>
        System.Threading.Tasks.Task<List<EdfixcrdcMeetingDayDescriptor>> GetMeetingDayDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? meetingDayDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcMeetingDayDescriptor>>> GetMeetingDayDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? meetingDayDescriptorId = null);
        System.Threading.Tasks.Task<EdfixcrdcMeetingDayDescriptor> GetMeetingDayDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<EdfixcrdcMeetingDayDescriptor>> GetMeetingDayDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Resolves to a bare Task because the sync create is void.
        /// </summary>
        System.Threading.Tasks.Task PostMeetingDayDescriptorAsync(EdfixcrdcMeetingDayDescriptor meetingDayDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostMeetingDayDescriptorAsyncWithHttpInfo(EdfixcrdcMeetingDayDescriptor meetingDayDescriptor);
        /// <summary>
        /// Keeps the sync replace's argument order, and its WithHttpInfo twin resolves to
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutMeetingDayDescriptorAsync(string id, EdfixcrdcMeetingDayDescriptor meetingDayDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutMeetingDayDescriptorAsyncWithHttpInfo(string id, EdfixcrdcMeetingDayDescriptor meetingDayDescriptor, string ifMatch = null);
    }
}
