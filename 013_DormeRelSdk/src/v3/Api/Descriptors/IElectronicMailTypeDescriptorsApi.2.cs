/*
 * Declares the client contract for the electronic mail type code list: read a list or one item,
 * create, replace, delete by id, and list deleted items. Each operation comes in four shapes:
 * synchronous or Task-based, and for each of those a plain member returning the payload or a
 * WithHttpInfo member returning an ApiResponse wrapper. So the twelve synchronous members pair
 * one-to-one with twelve asynchronous ones. The signatures impose no call order, and implementers
 * must also fulfil IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Adding a member without a body here is a breaking change: every class that implements the
    /// interface must then supply it, along with whatever IApiAccessor requires.
    /// </summary>
    public interface IElectronicMailTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The plain form returns void, so a caller that needs the response itself must use the
        /// WithHttpInfo twin below, which wraps an untyped Object.
        /// </summary>
        void DeleteElectronicMailTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteElectronicMailTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource items rather than the descriptor model. Unlike the Get list, it
        /// takes neither totalCount nor an id filter, and each optional argument defaults to null.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesElectronicMailTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesElectronicMailTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The defaults here are C# optional parameters, so they are fixed into each call site at
        /// compile time. A caller going through this interface gets null even if an implementation
        /// declares other defaults.
        /// </summary>
        System.Collections.Generic.List<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The filter id on the list read is an int?, while this single-item lookup takes a string
        /// id, so the two are not the same kind of value.
        /// </summary>
        RalvoBexElectronicMailTypeDescriptor GetElectronicMailTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, while Put also takes the string id of the item to replace;
        /// neither plain form returns anything.
        /// </summary>
        void PostElectronicMailTypeDescriptor (RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);
        ApiResponse<Object> PostElectronicMailTypeDescriptorWithHttpInfo (RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);
        void PutElectronicMailTypeDescriptor (string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutElectronicMailTypeDescriptorWithHttpInfo (string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async member mirrors the synchronous one with the same name minus Async, keeping
        /// identical parameters and defaults. The non-generic Task forms give the awaiting caller
        /// completion only, with no value.
        /// </summary>
        System.Threading.Tasks.Task DeleteElectronicMailTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteElectronicMailTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesElectronicMailTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesElectronicMailTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexElectronicMailTypeDescriptor>>> GetElectronicMailTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostElectronicMailTypeDescriptorAsync (RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostElectronicMailTypeDescriptorAsyncWithHttpInfo (RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);
        System.Threading.Tasks.Task PutElectronicMailTypeDescriptorAsync (string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutElectronicMailTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
