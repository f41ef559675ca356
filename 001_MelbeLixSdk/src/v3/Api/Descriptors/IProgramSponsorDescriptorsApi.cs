/*
 * Declares the calls for RalvoBexProgramSponsorDescriptor records: delete by id, list deletions,
 * list records, get by id, post and put. Every operation is offered synchronously and as a Task,
 * and each of those either returns its result directly or, in the WithHttpInfo form, inside
 * ApiResponse. Nullable arguments default to null, and the signatures impose no call order or
 * shared state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inherits IApiAccessor, adding 24 members on top of whatever that interface requires.
    /// </summary>
    public interface IProgramSponsorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete takes a string id and an optional ifMatch that is null when omitted; the
        /// companion WithHttpInfo form returns ApiResponse&lt;Object&gt; since there is no payload.
        /// </summary>
        void DeleteProgramSponsorDescriptorById(string id, string ifMatch = default(string));
        ApiResponse<Object> DeleteProgramSponsorDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// The deletions listing has no id parameter and no totalCount; offset, limit and the two
        /// change-version arguments are all int? and may be left null.
        /// </summary>
        List<RalvoBexProgramSponsorDescriptor> DeletesProgramSponsorDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        ApiResponse<List<RalvoBexProgramSponsorDescriptor>> DeletesProgramSponsorDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// Adds totalCount and an int? programSponsorDescriptorId to the four arguments of
        /// DeletesProgramSponsorDescriptors; that filter id is an int, unlike the string id used by
        /// the by-id, delete and put methods.
        /// </summary>
        List<RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? programSponsorDescriptorId = default(int?));
        ApiResponse<List<RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? programSponsorDescriptorId = default(int?));
        /// <summary>
        /// Unlike delete and put, the single-record fetch accepts ifNoneMatch, not ifMatch, and
        /// yields one RalvoBexProgramSponsorDescriptor.
        /// </summary>
        RalvoBexProgramSponsorDescriptor GetProgramSponsorDescriptorsById(string id, string ifNoneMatch = default(string));
        ApiResponse<RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string));
        /// <summary>
        /// Post is the only write that takes no id and no conditional argument, just the
        /// descriptor.
        /// </summary>
        void PostProgramSponsorDescriptor(RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        ApiResponse<Object> PostProgramSponsorDescriptorWithHttpInfo(RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        /// <summary>
        /// Put passes the id separately from the body, followed by an optional ifMatch defaulting
        /// to null.
        /// </summary>
        void PutProgramSponsorDescriptor(string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = default(string));
        ApiResponse<Object> PutProgramSponsorDescriptorWithHttpInfo(string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = default(string));
        /// <summary>
        /// The async members repeat the synchronous signatures exactly, with void becoming Task and
        /// T becoming Task&lt;T&gt;.
        /// </summary>
        Task DeleteProgramSponsorDescriptorByIdAsync(string id, string ifMatch = default(string));
        Task<ApiResponse<Object>> DeleteProgramSponsorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        Task<List<RalvoBexProgramSponsorDescriptor>> DeletesProgramSponsorDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<ApiResponse<List<RalvoBexProgramSponsorDescriptor>>> DeletesProgramSponsorDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<List<RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? programSponsorDescriptorId = default(int?));
        Task<ApiResponse<List<RalvoBexProgramSponsorDescriptor>>> GetProgramSponsorDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? programSponsorDescriptorId = default(int?));
        Task<RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptorsByIdAsync(string id, string ifNoneMatch = default(string));
        Task<ApiResponse<RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string));
        Task PostProgramSponsorDescriptorAsync(RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        Task<ApiResponse<Object>> PostProgramSponsorDescriptorAsyncWithHttpInfo(RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        /// <summary>
        /// Same argument order as PutProgramSponsorDescriptor, so switching a call between the
        /// synchronous and async form needs no other edits.
        /// </summary>
        Task PutProgramSponsorDescriptorAsync(string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = default(string));
        Task<ApiResponse<Object>> PutProgramSponsorDescriptorAsyncWithHttpInfo(string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = default(string));
    }
}
