/*
 * Declares the client contract for meeting day descriptors, with the same six operations and four
 * call shapes as the other descriptor interfaces here. Reads return EdfixcrdcMeetingDayDescriptor,
 * singly or as a List. Post and Put take it as the body. DeleteById and the void writes have
 * WithHttpInfo twins returning ApiResponse<object>.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;
using System.Threading.Tasks;
using MelbeLix.Sdk.v3.Models;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Elements here are EdfixcrdcMeetingDayDescriptor rather than an RalvoBex-prefixed type, but every
    /// member still follows the MeetingDay naming pattern.
    /// </summary>
    public interface IMeetingDayDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// DeleteById needs the string id; the ifMatch string is optional and defaults to null.
        /// </summary>
        void DeleteMeetingDayDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteMeetingDayDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The Deletes list and the Get list below share offset, limit, minChangeVersion and
        /// maxChangeVersion in the same order. This lets positional arguments carry over between
        /// the two up to the fourth.
        /// </summary>
        List<EdfixcrdcMeetingDayDescriptor> DeletesMeetingDayDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<EdfixcrdcMeetingDayDescriptor>> DeletesMeetingDayDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Only the Get list takes totalCount and meetingDayDescriptorId. Both are nullable and
        /// default to null.
        /// </summary>
        List<EdfixcrdcMeetingDayDescriptor> GetMeetingDayDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? meetingDayDescriptorId = null);
        ApiResponse<List<EdfixcrdcMeetingDayDescriptor>> GetMeetingDayDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? meetingDayDescriptorId = null);
        /// <summary>
        /// The ById lookup returns a single descriptor rather than a list. Its optional header
        /// argument is named ifNoneMatch, not ifMatch.
        /// </summary>
        EdfixcrdcMeetingDayDescriptor GetMeetingDayDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<EdfixcrdcMeetingDayDescriptor> GetMeetingDayDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostMeetingDayDescriptor(EdfixcrdcMeetingDayDescriptor meetingDayDescriptor);
        ApiResponse<Object> PostMeetingDayDescriptorWithHttpInfo(EdfixcrdcMeetingDayDescriptor meetingDayDescriptor);
        /// <summary>
        /// Put returns void here, and its WithHttpInfo twin returns ApiResponse&lt;Object&gt;,
        /// which is the same type as ApiResponse&lt;object&gt;.
        /// </summary>
        void PutMeetingDayDescriptor(string id, EdfixcrdcMeetingDayDescriptor meetingDayDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMeetingDayDescriptorWithHttpInfo(string id, EdfixcrdcMeetingDayDescriptor meetingDayDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async member keeps the synchronous parameter list unchanged and wraps the result in
        /// Task or Task&lt;T&gt;.
        /// </summary>
        Task DeleteMeetingDayDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteMeetingDayDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<EdfixcrdcMeetingDayDescriptor>> DeletesMeetingDayDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<EdfixcrdcMeetingDayDescriptor>>> DeletesMeetingDayDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<EdfixcrdcMeetingDayDescriptor>> GetMeetingDayDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? meetingDayDescriptorId = null);
        Task<ApiResponse<List<EdfixcrdcMeetingDayDescriptor>>> GetMeetingDayDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? meetingDayDescriptorId = null);
        Task<EdfixcrdcMeetingDayDescriptor> GetMeetingDayDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<EdfixcrdcMeetingDayDescriptor>> GetMeetingDayDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostMeetingDayDescriptorAsync(EdfixcrdcMeetingDayDescriptor meetingDayDescriptor);
        Task<ApiResponse<Object>> PostMeetingDayDescriptorAsyncWithHttpInfo(EdfixcrdcMeetingDayDescriptor meetingDayDescriptor);
        Task PutMeetingDayDescriptorAsync(string id, EdfixcrdcMeetingDayDescriptor meetingDayDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutMeetingDayDescriptorAsyncWithHttpInfo(string id, EdfixcrdcMeetingDayDescriptor meetingDayDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
