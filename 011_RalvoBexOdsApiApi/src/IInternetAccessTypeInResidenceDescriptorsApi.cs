/*
 * Declares the calls for working with internet-access-type-in-residence descriptor records:
 * deleting one by string id, listing deleted ones, listing or fetching current ones, creating one
 * and replacing one. Every operation has a plain return form, a form returning ApiResponse, and
 * Task-returning versions of both, for 24 members in all. Implementers also take on the members of
 * IApiAccessor. Nothing here holds state or enforces an order between calls; any sequencing lives
 * in the implementing class.
 */
using System.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Because this extends IApiAccessor, a variable typed as this interface can also be used
    /// wherever IApiAccessor is expected.
    /// </summary>
    public interface IInternetAccessTypeInResidenceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Both optional parameters follow id, so a caller may pass only id and let ifMatch default
        /// to null.
        /// </summary>
        void DeleteInternetAccessTypeInResidenceDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteInternetAccessTypeInResidenceDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a concrete List&lt;DeletedResource&gt; rather than a read-only view, so callers
        /// may change the returned list. This entry point has no totalCount parameter, unlike the
        /// listing of current records.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesInternetAccessTypeInResidenceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesInternetAccessTypeInResidenceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Paging and id filters are int? while the change-version bounds are long?. A null in any
        /// of them is simply the default value; what an implementation does with null is not fixed
        /// by this declaration.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInternetAccessTypeInResidenceDescriptor> GetInternetAccessTypeInResidenceDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetAccessTypeInResidenceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexInternetAccessTypeInResidenceDescriptor>> GetInternetAccessTypeInResidenceDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetAccessTypeInResidenceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id is a string and the list filter is an int?, so the value taken from one cannot be
        /// passed to the other without conversion. ifNoneMatch appears only on this fetch pair,
        /// while Delete and Put take ifMatch instead.
        /// </summary>
        RalvoBexInternetAccessTypeInResidenceDescriptor GetInternetAccessTypeInResidenceDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexInternetAccessTypeInResidenceDescriptor> GetInternetAccessTypeInResidenceDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only input is the record itself; there is no separate id argument and no optional
        /// parameter.
        /// </summary>
        void PostInternetAccessTypeInResidenceDescriptor (RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor);
        ApiResponse<Object> PostInternetAccessTypeInResidenceDescriptorWithHttpInfo (RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor);
        /// <summary>
        /// id is required and comes before the record, with ifMatch last and optional; reordering
        /// these would break every positional caller.
        /// </summary>
        void PutInternetAccessTypeInResidenceDescriptor (string id, RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt;, so whatever the wrapper carries is typed as Object
        /// and callers must cast it themselves.
        /// </summary>
        ApiResponse<Object> PutInternetAccessTypeInResidenceDescriptorWithHttpInfo (string id, RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor, string ifMatch = null);

        /// <summary>
        /// A non-generic Task yields no value when awaited; use the AsyncWithHttpInfo form below to
        /// get an ApiResponse back.
        /// </summary>
        System.Threading.Tasks.Task DeleteInternetAccessTypeInResidenceDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInternetAccessTypeInResidenceDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Has the same five optional filters as the blocking
        /// DeletesInternetAccessTypeInResidenceDescriptors, with the same int?/long? split.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesInternetAccessTypeInResidenceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesInternetAccessTypeInResidenceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInternetAccessTypeInResidenceDescriptor>> GetInternetAccessTypeInResidenceDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetAccessTypeInResidenceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexInternetAccessTypeInResidenceDescriptor>>> GetInternetAccessTypeInResidenceDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetAccessTypeInResidenceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Wraps the single record in a Task; awaiting it gives the same type that the blocking
        /// GetInternetAccessTypeInResidenceDescriptorsById returns.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexInternetAccessTypeInResidenceDescriptor> GetInternetAccessTypeInResidenceDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInternetAccessTypeInResidenceDescriptor>> GetInternetAccessTypeInResidenceDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostInternetAccessTypeInResidenceDescriptorAsync (RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInternetAccessTypeInResidenceDescriptorAsyncWithHttpInfo (RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor);
        System.Threading.Tasks.Task PutInternetAccessTypeInResidenceDescriptorAsync (string id, RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor, string ifMatch = null);
        /// <summary>
        /// Note that the name puts Async before WithHttpInfo, the same order as every other async
        /// wrapper form here.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInternetAccessTypeInResidenceDescriptorAsyncWithHttpInfo (string id, RalvoBexInternetAccessTypeInResidenceDescriptor internetAccessTypeInResidenceDescriptor, string ifMatch = null);
    }
}
