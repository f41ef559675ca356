/*
 * Declares the operations callers can run against telephone number type descriptors: delete one by
 * id, list deleted records, list descriptors, fetch one by id, post one and put one by id. Each of
 * these six operations comes in four forms. The plain form returns only the payload, or nothing.
 * The WithHttpInfo form returns the same result wrapped in ApiResponse. The Async and
 * AsyncWithHttpInfo forms return those two shapes inside a Task. The interface holds no state and
 * sets no call order, so any such rules belong to whichever class implements it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Because it extends IApiAccessor, an implementing class must provide that interface's members
    /// as well as the 24 declared here.
    /// </summary>
    public interface ITelephoneNumberTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string, while the list filter below takes an int?, so the two are not
        /// interchangeable. ifMatch defaults to null and may be left out. The void return gives the
        /// caller nothing back.
        /// </summary>
        void DeleteTelephoneNumberTypeDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// This is the same delete, but it returns the ApiResponse wrapper typed as Object, because
        /// the operation declares no payload type of its own.
        /// </summary>
        ApiResponse<Object> DeleteTelephoneNumberTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// It returns DeletedResource entries, not descriptors. Offset and limit page the results,
        /// and minChangeVersion to maxChangeVersion bound the change window. Every argument
        /// defaults to null, so a call with no arguments sets no filter at all.
        /// </summary>
        List<DeletedResource> DeletesTelephoneNumberTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesTelephoneNumberTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the deleted-records list, this list adds totalCount and an id filter. totalCount
        /// is a bool?, so it has three states: true, false, or null when left out.
        /// </summary>
        List<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only the by-id read takes ifNoneMatch, while the delete and put take ifMatch.
        /// snapshotIdentifier is optional here, as it is on both lists.
        /// </summary>
        RalvoBexTelephoneNumberTypeDescriptor GetTelephoneNumberTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the body and no id, and it returns void, so to see the response use the
        /// WithHttpInfo form.
        /// </summary>
        void PostTelephoneNumberTypeDescriptor (RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        ApiResponse<Object> PostTelephoneNumberTypeDescriptorWithHttpInfo (RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        /// <summary>
        /// Put needs both the id and the body, and only ifMatch is optional.
        /// </summary>
        void PutTelephoneNumberTypeDescriptor (string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTelephoneNumberTypeDescriptorWithHttpInfo (string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each async member matches a synchronous one above parameter for parameter.
        /// Task replaces void and Task&lt;T&gt; wraps each result, so a signature change must be
        /// made in both halves.
        /// </summary>
        Task DeleteTelephoneNumberTypeDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteTelephoneNumberTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesTelephoneNumberTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesTelephoneNumberTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexTelephoneNumberTypeDescriptor>>> GetTelephoneNumberTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? telephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostTelephoneNumberTypeDescriptorAsync (RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        Task<ApiResponse<Object>> PostTelephoneNumberTypeDescriptorAsyncWithHttpInfo (RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        Task PutTelephoneNumberTypeDescriptorAsync (string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutTelephoneNumberTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
    }
}
