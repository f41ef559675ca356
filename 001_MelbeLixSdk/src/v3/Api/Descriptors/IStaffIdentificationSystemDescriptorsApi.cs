/*
 * Declares the client contract for RalvoBexStaffIdentificationSystemDescriptor records, mirroring
 * the other three descriptor interfaces with method names, parameter names and the record type
 * changed. Its 24 members cover six operations, each as plain and WithHttpInfo calls in
 * synchronous and Task-based forms. Plain calls return the payload alone or nothing; WithHttpInfo
 * calls return an ApiResponse. Nothing declared here links one call to another.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Because it extends IApiAccessor, an implementer must satisfy both interfaces, and this one
    /// adds 24 members.
    /// </summary>
    public interface IStaffIdentificationSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Both id and ifMatch are strings; only ifMatch may be left out.
        /// </summary>
        void DeleteStaffIdentificationSystemDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStaffIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Four nullable int filters, all defaulting to null, so a bare call passes none of them.
        /// </summary>
        List<RalvoBexStaffIdentificationSystemDescriptor> DeletesStaffIdentificationSystemDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStaffIdentificationSystemDescriptor>> DeletesStaffIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The last two filters differ in type from the first four. totalCount is bool? and
        /// staffIdentificationSystemDescriptorId is int?, so
        /// GetStaffIdentificationSystemDescriptors(totalCount: true) compiles, while passing a
        /// number for totalCount does not.
        /// </summary>
        List<RalvoBexStaffIdentificationSystemDescriptor> GetStaffIdentificationSystemDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? staffIdentificationSystemDescriptorId = null);
        ApiResponse<List<RalvoBexStaffIdentificationSystemDescriptor>> GetStaffIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? staffIdentificationSystemDescriptorId = null);
        /// <summary>
        /// Keyed by a string id. The int? filter in the list query is a separate parameter and is
        /// not interchangeable with it.
        /// </summary>
        RalvoBexStaffIdentificationSystemDescriptor GetStaffIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStaffIdentificationSystemDescriptor> GetStaffIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostStaffIdentificationSystemDescriptor(RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);
        /// <summary>
        /// Post has no id parameter; the record itself is the only argument.
        /// </summary>
        ApiResponse<Object> PostStaffIdentificationSystemDescriptorWithHttpInfo(RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);
        void PutStaffIdentificationSystemDescriptor(string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as the plain Put and returns ApiResponse&lt;Object&gt;, since
        /// the plain version is void.
        /// </summary>
        ApiResponse<Object> PutStaffIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// Each member from here to the end is the Task-based twin of a synchronous member above,
        /// with an identical parameter list.
        /// </summary>
        Task DeleteStaffIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStaffIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexStaffIdentificationSystemDescriptor>> DeletesStaffIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexStaffIdentificationSystemDescriptor>>> DeletesStaffIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexStaffIdentificationSystemDescriptor>> GetStaffIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? staffIdentificationSystemDescriptorId = null);
        /// <summary>
        /// Awaiting gives an ApiResponse whose payload is the descriptor list, not the list itself.
        /// </summary>
        Task<ApiResponse<List<RalvoBexStaffIdentificationSystemDescriptor>>> GetStaffIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? staffIdentificationSystemDescriptorId = null);
        Task<RalvoBexStaffIdentificationSystemDescriptor> GetStaffIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexStaffIdentificationSystemDescriptor>> GetStaffIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostStaffIdentificationSystemDescriptorAsync(RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);
        Task<ApiResponse<Object>> PostStaffIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor);
        Task PutStaffIdentificationSystemDescriptorAsync(string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutStaffIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexStaffIdentificationSystemDescriptor staffIdentificationSystemDescriptor, string ifMatch = null);
    }
}
