/*
 * Declares the contract for working with magnet, special program or emphasis school descriptor
 * records of type RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor. It covers six operations:
 * delete by id, a list of deletes, a filtered list, fetch by id, create and replace. Each
 * operation comes as a plain call and a WithHttpInfo call, and each of those has a Task-returning
 * async twin, for 24 members in all. Nullable parameters default to null, so a bare call such as
 * the list call with no arguments is valid.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public interface IMagnetSpecialProgramEmphasisSchoolDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Identifies the record by string id; ifMatch defaults to null, so a caller can leave it
        /// out entirely.
        /// </summary>
        void DeleteMagnetSpecialProgramEmphasisSchoolDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; in place of void, which is the only way the sync
        /// delete gives anything back to its caller.
        /// </summary>
        ApiResponse<Object> DeleteMagnetSpecialProgramEmphasisSchoolDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes no id, only offset, limit and a change-version range, all nullable, and returns a
        /// list of the same model type the other calls use.
        /// </summary>
        List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor> DeletesMagnetSpecialProgramEmphasisSchoolDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> DeletesMagnetSpecialProgramEmphasisSchoolDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds two arguments the Deletes call lacks: totalCount, a bool? with three states (true,
        /// false and the default null), and an int? id filter.
        /// </summary>
        List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor> GetMagnetSpecialProgramEmphasisSchoolDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null);
        ApiResponse<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null);
        /// <summary>
        /// Returns a single model rather than a list; ifNoneMatch is optional, defaults to null,
        /// and sits beside the string id.
        /// </summary>
        RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor GetMagnetSpecialProgramEmphasisSchoolDescriptorsById(string id, string ifNoneMatch = null);
        /// <summary>
        /// Wraps the same model type in ApiResponse&lt;T&gt;, so its payload type always matches
        /// the plain call's return type.
        /// </summary>
        ApiResponse<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor> GetMagnetSpecialProgramEmphasisSchoolDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creating needs only the model; no id or ifMatch is passed, unlike the replace call that
        /// follows.
        /// </summary>
        void PostMagnetSpecialProgramEmphasisSchoolDescriptor(RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        ApiResponse<Object> PostMagnetSpecialProgramEmphasisSchoolDescriptorWithHttpInfo(RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        /// <summary>
        /// Replacing takes the string id, the model and an optional ifMatch, in that order, so
        /// positional callers must keep that sequence.
        /// </summary>
        void PutMagnetSpecialProgramEmphasisSchoolDescriptor(string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMagnetSpecialProgramEmphasisSchoolDescriptorWithHttpInfo(string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members repeat the sync ones in the same order and with the same defaults;
        /// void sync calls become Task, and value-returning ones become Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteMagnetSpecialProgramEmphasisSchoolDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteMagnetSpecialProgramEmphasisSchoolDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> DeletesMagnetSpecialProgramEmphasisSchoolDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>>> DeletesMagnetSpecialProgramEmphasisSchoolDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null);
        /// <summary>
        /// Resolves to one model, matching the sync fetch by id, while the list forms above resolve
        /// to List&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor> GetMagnetSpecialProgramEmphasisSchoolDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostMagnetSpecialProgramEmphasisSchoolDescriptorAsync(RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostMagnetSpecialProgramEmphasisSchoolDescriptorAsyncWithHttpInfo(RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        /// <summary>
        /// Keeps the id, model and ifMatch order of the sync replace, and the paired WithHttpInfo
        /// form below resolves to ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutMagnetSpecialProgramEmphasisSchoolDescriptorAsync(string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutMagnetSpecialProgramEmphasisSchoolDescriptorAsyncWithHttpInfo(string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch = null);
    }
}
