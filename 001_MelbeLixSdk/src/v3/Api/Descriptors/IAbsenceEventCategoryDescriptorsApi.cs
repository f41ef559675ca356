/*
 * Declares the calls a client for absence event category descriptors must offer: listing, fetching
 * one by id, creating, replacing, deleting, and listing deletions, all on
 * RalvoBexAbsenceEventCategoryDescriptor values. Each operation comes in four forms: a plain
 * synchronous call, a synchronous WithHttpInfo call that wraps its result in ApiResponse, and the
 * Task-returning forms of both. The interface fixes only signatures; it holds no state and
 * requires no order of calls.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;


namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extending IApiAccessor means an implementer must supply that interface's members as well as
    /// the twenty-four declared here.
    /// </summary>
    public interface IAbsenceEventCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string here, while the list filter below takes an int?, so each signature
        /// decides the form of the identifier. Leaving ifMatch out passes null.
        /// </summary>
        void DeleteAbsenceEventCategoryDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void form above, but returns an ApiResponse whose payload
        /// type is only Object, because the plain form hands back nothing typed.
        /// </summary>
        ApiResponse<Object> DeleteAbsenceEventCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Accepts the paging and change-version arguments but not the totalCount flag or the id
        /// filter that the Get listing has. All are nullable with null defaults, so any subset may
        /// be passed.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAbsenceEventCategoryDescriptor> DeletesAbsenceEventCategoryDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexAbsenceEventCategoryDescriptor>> DeletesAbsenceEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Because every parameter is nullable and defaults to null, a call with no arguments at
        /// all is valid.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null);
        /// <summary>
        /// Pairs the string id with ifNoneMatch rather than the ifMatch used by delete and put, and
        /// returns a single descriptor instead of a list.
        /// </summary>
        RalvoBexAbsenceEventCategoryDescriptor GetAbsenceEventCategoryDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostAbsenceEventCategoryDescriptor (RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        ApiResponse<Object> PostAbsenceEventCategoryDescriptorWithHttpInfo (RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        /// <summary>
        /// Needs both the id and a whole descriptor; ifMatch stays optional, as on delete.
        /// </summary>
        void PutAbsenceEventCategoryDescriptor (string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAbsenceEventCategoryDescriptorWithHttpInfo (string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the asynchronous forms mirror the synchronous ones parameter for parameter:
        /// void operations become a bare Task, and the others become a Task of the same return
        /// type.
        /// </summary>
        System.Threading.Tasks.Task DeleteAbsenceEventCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAbsenceEventCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexAbsenceEventCategoryDescriptor>> DeletesAbsenceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexAbsenceEventCategoryDescriptor>>> DeletesAbsenceEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexAbsenceEventCategoryDescriptor>>> GetAbsenceEventCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? absenceEventCategoryDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexAbsenceEventCategoryDescriptor> GetAbsenceEventCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAbsenceEventCategoryDescriptor>> GetAbsenceEventCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostAbsenceEventCategoryDescriptorAsync(RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAbsenceEventCategoryDescriptorAsyncWithHttpInfo (RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor);
        System.Threading.Tasks.Task PutAbsenceEventCategoryDescriptorAsync(string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAbsenceEventCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexAbsenceEventCategoryDescriptor absenceEventCategoryDescriptor, string ifMatch = null);
    }
}
