/*
 * Declares the client contract for special education program service descriptor resources,
 * covering delete by id, a listing of deleted resources, a filtered and paged listing, a fetch by
 * id, create and replace. Each operation has two result shapes. The plain shape returns the
 * payload or nothing. The WithHttpInfo shape wraps the same result in Sdk.Client.ApiResponse. Each
 * has a Task-returning Async counterpart. Deriving from IApiAccessor lets callers hold any
 * implementation through that shared accessor type. Every member beyond the required id or model
 * takes optional parameters that default to null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Operations of SpecialEducationProgramServiceDescriptorsApi: plain, WithHttpInfo and async forms.
    /// </summary>
    public interface ISpecialEducationProgramServiceDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Delete forms take the descriptor id as a string plus an optional ifMatch value. Their
        /// WithHttpInfo forms type the payload as Object, so only status and headers are meaningful
        /// there.
        /// </summary>
        void DeleteSpecialEducationProgramServiceDescriptorById(string id, string ifMatch = null);
        Sdk.Client.ApiResponse<Object> DeleteSpecialEducationProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteSpecialEducationProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<Sdk.Client.ApiResponse<Object>> DeleteSpecialEducationProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deleted-resource listing returns DeletedResource items rather than descriptor
        /// models. Its paging and change-version arguments match the main listing, but it has no
        /// totalCount or id filter.
        /// </summary>
        List<Sdk.v3.Models.Descriptors.DeletedResource> DeletesSpecialEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.DeletedResource>> DeletesSpecialEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Sdk.v3.Models.Descriptors.DeletedResource>> DeletesSpecialEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesSpecialEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The listing filter specialEducationProgramServiceDescriptorId is an int?, while the
        /// by-id methods take a string id. The two identify the record in different ways and cannot
        /// be swapped.
        /// </summary>
        List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Sdk.Client.ApiResponse<List<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>>> GetSpecialEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single-record reads take the string id, plus optional ifNoneMatch and snapshotIdentifier
        /// values. They return one RalvoBexSpecialEducationProgramServiceDescriptor, not a list.
        /// </summary>
        Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor GetSpecialEducationProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Sdk.Client.ApiResponse<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Sdk.Client.ApiResponse<Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the descriptor model, with no id or concurrency value. The id for
        /// later by-id calls is not part of this signature's result.
        /// </summary>
        void PostSpecialEducationProgramServiceDescriptor(Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        Sdk.Client.ApiResponse<Object> PostSpecialEducationProgramServiceDescriptorWithHttpInfo(Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        System.Threading.Tasks.Task PostSpecialEducationProgramServiceDescriptorAsync(Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        System.Threading.Tasks.Task<Sdk.Client.ApiResponse<Object>> PostSpecialEducationProgramServiceDescriptorAsyncWithHttpInfo(Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        /// <summary>
        /// Replace takes the target id and the full model, with ifMatch optional. The argument
        /// order is id, model, ifMatch in all four forms.
        /// </summary>
        void PutSpecialEducationProgramServiceDescriptor(string id, Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
        Sdk.Client.ApiResponse<Object> PutSpecialEducationProgramServiceDescriptorWithHttpInfo(string id, Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutSpecialEducationProgramServiceDescriptorAsync(string id, Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<Sdk.Client.ApiResponse<Object>> PutSpecialEducationProgramServiceDescriptorAsyncWithHttpInfo(string id, Sdk.v3.Models.Descriptors.RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
    }
}
