/*
 * Declares the operations a client must offer for electronic mail type descriptors: delete by id,
 * a deletes listing of DeletedResource items, a listing and a by-id lookup of
 * RalvoBexElectronicMailTypeDescriptor records, and post and put. Each operation comes in four
 * shapes: a plain call, a WithHttpInfo call whose payload is wrapped in ApiResponse, and Async
 * versions of both that return Task. Changing one parameter list means changing its three siblings
 * too, or implementers and callers will see mismatched overloads.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementations also have to satisfy IApiAccessor, whose members are added to those declared
    /// here.
    /// </summary>
    public interface IElectronicMailTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the string id is required; ifMatch is optional and null by default. The call
        /// returns nothing, so any response details are reachable only through the WithHttpInfo
        /// form below it.
        /// </summary>
        void DeleteElectronicMailTypeDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteElectronicMailTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Every filter is nullable with a null default, so a call with no arguments compiles.
        /// Offset and limit are int, while the change-version bounds are long. Unlike the Get
        /// listing, it has no totalCount flag and no id filter.
        /// </summary>
        List<DeletedResource> DeletesElectronicMailTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesElectronicMailTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// The electronicMailTypeDescriptorId filter is an int, whereas the ById lookups below take
        /// the id as a string.
        /// </summary>
        List<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single record instead of a list; ifNoneMatch and snapshotIdentifier are
        /// optional and null by default.
        /// </summary>
        RalvoBexElectronicMailTypeDescriptor GetElectronicMailTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        void PostElectronicMailTypeDescriptor (RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);

        ApiResponse<Object> PostElectronicMailTypeDescriptorWithHttpInfo (RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);

        /// <summary>
        /// Put needs the string id next to the body, while Post above takes only the body and has
        /// no ifMatch argument.
        /// </summary>
        void PutElectronicMailTypeDescriptor (string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);

        ApiResponse<Object> PutElectronicMailTypeDescriptorWithHttpInfo (string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// The Async block mirrors the synchronous block argument for argument; the operations that
        /// return nothing become a bare Task.
        /// </summary>
        Task DeleteElectronicMailTypeDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteElectronicMailTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesElectronicMailTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesElectronicMailTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<List<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexElectronicMailTypeDescriptor>>> GetElectronicMailTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? electronicMailTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexElectronicMailTypeDescriptor> GetElectronicMailTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexElectronicMailTypeDescriptor>> GetElectronicMailTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task PostElectronicMailTypeDescriptorAsync (RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);

        Task<ApiResponse<Object>> PostElectronicMailTypeDescriptorAsyncWithHttpInfo (RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor);

        Task PutElectronicMailTypeDescriptorAsync (string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutElectronicMailTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexElectronicMailTypeDescriptor electronicMailTypeDescriptor, string ifMatch = null);
    }
}
