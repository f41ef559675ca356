/*
 * Declares the contract for medium of instruction descriptor records of type
 * RalvoBexMediumOfInstructionDescriptor, covering a list of deletes, a filtered list, fetch by id,
 * create, replace and delete by id. Each operation has a plain call and a WithHttpInfo call
 * wrapping the result in ApiResponse, and both have async forms returning Task or Task<T>. Every
 * optional argument is nullable with a null default. Any class implementing it must provide all 24
 * members, so adding one affects every implementer.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public interface IMediumOfInstructionDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by string id; the void return hides the response, and the paired WithHttpInfo
        /// call returns ApiResponse&lt;Object&gt; instead.
        /// </summary>
        void DeleteMediumOfInstructionDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteMediumOfInstructionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Filters only by paging and change-version range; all four int? arguments default to
        /// null, so a call with none of them is allowed.
        /// </summary>
        List<RalvoBexMediumOfInstructionDescriptor> DeletesMediumOfInstructionDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>> DeletesMediumOfInstructionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The only list call with totalCount and an int? mediumOfInstructionDescriptorId filter,
        /// which is numeric, whereas the single-record calls take a string id.
        /// </summary>
        List<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null);
        ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null);
        /// <summary>
        /// Fetches one record by string id; ifNoneMatch is an optional string defaulting to null.
        /// </summary>
        RalvoBexMediumOfInstructionDescriptor GetMediumOfInstructionDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creating passes only the model; any identifier it needs is carried inside the model,
        /// since no id argument is taken.
        /// </summary>
        void PostMediumOfInstructionDescriptor(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        ApiResponse<Object> PostMediumOfInstructionDescriptorWithHttpInfo(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        /// <summary>
        /// Replacing needs the string id next to the model, with ifMatch as an optional third
        /// argument.
        /// </summary>
        void PutMediumOfInstructionDescriptor(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMediumOfInstructionDescriptorWithHttpInfo(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the async members mirror the sync ones in the same order and with identical
        /// parameters and defaults, so a change to one sync signature needs the matching change to
        /// its async twins.
        /// </summary>
        System.Threading.Tasks.Task DeleteMediumOfInstructionDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteMediumOfInstructionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexMediumOfInstructionDescriptor>> DeletesMediumOfInstructionDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>>> DeletesMediumOfInstructionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Resolves to List&lt;RalvoBexMediumOfInstructionDescriptor&gt;, or to ApiResponse of that
        /// list in the WithHttpInfo form that follows.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexMediumOfInstructionDescriptor>>> GetMediumOfInstructionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? mediumOfInstructionDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexMediumOfInstructionDescriptor> GetMediumOfInstructionDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexMediumOfInstructionDescriptor>> GetMediumOfInstructionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Returns a bare Task, since the sync create returns void; its WithHttpInfo twin resolves
        /// to ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostMediumOfInstructionDescriptorAsync(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostMediumOfInstructionDescriptorAsyncWithHttpInfo(RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor);
        /// <summary>
        /// Keeps the id, model and ifMatch order of the sync replace.
        /// </summary>
        System.Threading.Tasks.Task PutMediumOfInstructionDescriptorAsync(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutMediumOfInstructionDescriptorAsyncWithHttpInfo(string id, RalvoBexMediumOfInstructionDescriptor mediumOfInstructionDescriptor, string ifMatch = null);
    }
}
