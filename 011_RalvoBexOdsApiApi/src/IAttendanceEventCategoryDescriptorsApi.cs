/*
 * Declares what a client object must provide to read, create, replace and remove attendance event
 * category descriptors, and to list deleted ones. Each of six operations comes in four forms: a
 * synchronous call returning the deserialized value, a synchronous WithHttpInfo call returning
 * that value wrapped in ApiResponse, and a Task-returning counterpart of each. Each value form and
 * its WithHttpInfo form take identical parameters, so a caller picks a form only by whether it
 * needs the wrapper. The interface also inherits the members of IApiAccessor, so an implementation
 * must supply those as well.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Polly;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IAttendanceEventCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The descriptor is identified by a string id, not by the int
        /// attendanceEventCategoryDescriptorId used as a list filter below. The method returns
        /// nothing, so a caller that needs the response details must use the WithHttpInfo form.
        /// </summary>
        void DeleteAttendanceEventCategoryDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAttendanceEventCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages with offset and limit, which are int?, while the change-version bounds are long?.
        /// All five arguments are optional, so a call with none passes null for each.
        /// </summary>
        List<DeletedResource> DeletesAttendanceEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAttendanceEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging, change-version and snapshot parameters as the deletes listing,
        /// plus totalCount and an int? descriptor id filter. Because snapshotIdentifier sits last,
        /// a positional caller must fill all six earlier arguments to reach it, so named arguments
        /// are the safer way to call.
        /// </summary>
        List<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Pairs the string id with ifNoneMatch, whereas delete and put pair it with ifMatch.
        /// </summary>
        RalvoBexAttendanceEventCategoryDescriptor GetAttendanceEventCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the descriptor body; unlike Put, there is no separate id argument.
        /// </summary>
        void PostAttendanceEventCategoryDescriptor(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        ApiResponse<Object> PostAttendanceEventCategoryDescriptorWithHttpInfo(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        /// <summary>
        /// The target id is passed apart from the body, so the caller supplies both. ifMatch comes
        /// last and may be left null.
        /// </summary>
        void PutAttendanceEventCategoryDescriptor(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAttendanceEventCategoryDescriptorWithHttpInfo(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// Each Task method repeats its synchronous twin's parameters and null defaults exactly. C#
        /// applies the defaults written here to any call made through this interface, whatever
        /// defaults an implementing class declares.
        /// </summary>
        Task DeleteAttendanceEventCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAttendanceEventCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesAttendanceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesAttendanceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAttendanceEventCategoryDescriptor>>> GetAttendanceEventCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? attendanceEventCategoryDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexAttendanceEventCategoryDescriptor> GetAttendanceEventCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAttendanceEventCategoryDescriptor>> GetAttendanceEventCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAttendanceEventCategoryDescriptorAsync(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        Task<ApiResponse<Object>> PostAttendanceEventCategoryDescriptorAsyncWithHttpInfo(RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor);
        Task PutAttendanceEventCategoryDescriptorAsync(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAttendanceEventCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAttendanceEventCategoryDescriptor attendanceEventCategoryDescriptor, string ifMatch = null);
    }
}
