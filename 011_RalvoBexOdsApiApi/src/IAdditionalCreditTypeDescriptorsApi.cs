/*
 * Declares the client operations for one descriptor resource: delete one by string id, list
 * deletions, list records, read one by id, create and replace. Each of the six operations appears
 * four times, as a plain call and a WithHttpInfo call, each in a blocking and a Task-returning
 * form, giving 24 members. The plain form hands back only the payload or nothing, while the
 * WithHttpInfo form wraps the result in ApiResponse. No call depends on another having run first,
 * because every value a call needs is passed as an argument.
 */
using System;
using System.Collections.Generic;
using Polly;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
namespace RalvoBex.OdsApi.Api
{
    public interface IAdditionalCreditTypeDescriptorsApi : RalvoBex.OdsApi.Client.IApiAccessor
    {
        /// <summary>
        /// Only id must be supplied, and ifMatch may be left out because it defaults to null. The
        /// void return gives nothing back, so the ApiResponse wrapper is reachable only through
        /// DeleteAdditionalCreditTypeDescriptorByIdWithHttpInfo.
        /// </summary>
        void DeleteAdditionalCreditTypeDescriptorById (string id, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<Object> DeleteAdditionalCreditTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource items rather than descriptor objects. The paging and
        /// change-version arguments are nullable, so leaving one out is a different call from
        /// passing 0; for example, offset 0 with limit 25 is not the same as leaving both null.
        /// </summary>
        List<DeletedResource> DeletesAdditionalCreditTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>> DeletesAdditionalCreditTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging, change-version and snapshot arguments as the deletion listing,
        /// plus totalCount and additionalCreditTypeDescriptorId. That id is an int? while the by-id
        /// calls take a string id, so the compiler will not accept one in place of the other.
        /// </summary>
        List<RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexAdditionalCreditTypeDescriptor GetAdditionalCreditTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.OdsApi.Client.ApiResponse<RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The body is the only argument and no id is passed. The void return here, and the Object
        /// type in the WithHttpInfo twin, mean that no typed descriptor comes back from creation.
        /// </summary>
        void PostAdditionalCreditTypeDescriptor (RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);
        RalvoBex.OdsApi.Client.ApiResponse<Object> PostAdditionalCreditTypeDescriptorWithHttpInfo (RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);
        /// <summary>
        /// Needs both the string id and the full body, while ifMatch stays optional as it is on
        /// delete.
        /// </summary>
        void PutAdditionalCreditTypeDescriptor (string id, RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);
        RalvoBex.OdsApi.Client.ApiResponse<Object> PutAdditionalCreditTypeDescriptorWithHttpInfo (string id, RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members match the blocking ones argument for argument, with the same null
        /// defaults. A plain Task carries no value, so awaiting it only marks completion or
        /// rethrows the failure the task faulted with.
        /// </summary>
        System.Threading.Tasks.Task DeleteAdditionalCreditTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> DeleteAdditionalCreditTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAdditionalCreditTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<List<DeletedResource>>> DeletesAdditionalCreditTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<List<RalvoBexAdditionalCreditTypeDescriptor>>> GetAdditionalCreditTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? additionalCreditTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAdditionalCreditTypeDescriptor> GetAdditionalCreditTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<RalvoBexAdditionalCreditTypeDescriptor>> GetAdditionalCreditTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAdditionalCreditTypeDescriptorAsync (RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> PostAdditionalCreditTypeDescriptorAsyncWithHttpInfo (RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor);
        System.Threading.Tasks.Task PutAdditionalCreditTypeDescriptorAsync (string id, RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.OdsApi.Client.ApiResponse<Object>> PutAdditionalCreditTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexAdditionalCreditTypeDescriptor additionalCreditTypeDescriptor, string ifMatch = null);
    }
}
