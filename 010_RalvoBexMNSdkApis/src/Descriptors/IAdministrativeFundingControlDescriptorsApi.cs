/*
 * Declares the contract for seven operation groups over
 * RalvoBexAdministrativeFundingControlDescriptor values and their tracked-change records. Because
 * it extends IApiAccessor, any implementation must also carry a Configuration, GetBasePath and a
 * settable ExceptionFactory. Each group has four forms, all taking the same parameters: a plain
 * synchronous call, a WithHttpInfo call that returns an ApiResponse with status code, headers and
 * data, and Async versions of both that return Task. Every optional parameter defaults to null,
 * and its nullable type keeps an omitted value distinct from zero or false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// The operations of AdministrativeFundingControlDescriptorsApi (declared by the class, which implements this interface).
    /// </summary>
    public interface IAdministrativeFundingControlDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the string id is required and ifMatch may be omitted. The void return gives the
        /// plain form no result, so a caller that needs the status code must use the WithHttpInfo
        /// variant below.
        /// </summary>
        void DeleteAdministrativeFundingControlDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because there is no typed body, so StatusCode and
        /// Headers are the useful parts. Headers is null when the ApiResponse was built with null
        /// headers.
        /// </summary>
        RalvoBex.MN.Sdk.Client.ApiResponse<Object> DeleteAdministrativeFundingControlDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The Task carries no result, matching the void form, so awaiting it only signals
        /// completion.
        /// </summary>
        System.Threading.Tasks.Task DeleteAdministrativeFundingControlDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> DeleteAdministrativeFundingControlDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, while minChangeVersion and maxChangeVersion are long? so they
        /// can hold values beyond int range, and totalCount is bool?. The result is a list of
        /// tracked-change delete records, not descriptor values.
        /// </summary>
        List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete> DeletesAdministrativeFundingControlDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same arguments as the plain form; use it when the response headers or status
        /// code are needed alongside the list.
        /// </summary>
        RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete> > DeletesAdministrativeFundingControlDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>> DeletesAdministrativeFundingControlDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorDelete>>> DeletesAdministrativeFundingControlDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging and change-version parameters as the deletes query, plus an
        /// optional int? administrativeFundingControlDescriptorId. This differs from the string id
        /// that the by-id and delete operations take.
        /// </summary>
        List<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);
        RalvoBex.MN.Sdk.Client.ApiResponse< List<RalvoBexAdministrativeFundingControlDescriptor> > GetAdministrativeFundingControlDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<RalvoBexAdministrativeFundingControlDescriptor>>> GetAdministrativeFundingControlDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrativeFundingControlDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a required string id and two optional strings, and returns a single descriptor
        /// rather than a list.
        /// </summary>
        RalvoBexAdministrativeFundingControlDescriptor GetAdministrativeFundingControlDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAdministrativeFundingControlDescriptor> GetAdministrativeFundingControlDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<RalvoBexAdministrativeFundingControlDescriptor>> GetAdministrativeFundingControlDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameters as the deletes query and differs only in returning key-change
        /// records.
        /// </summary>
        List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange> KeyChangesAdministrativeFundingControlDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        RalvoBex.MN.Sdk.Client.ApiResponse< List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange> > KeyChangesAdministrativeFundingControlDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>> KeyChangesAdministrativeFundingControlDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<List<TrackedChangesRalvoBexAdministrativeFundingControlDescriptorKeyChange>>> KeyChangesAdministrativeFundingControlDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The descriptor is the only parameter and has no default, so callers must supply one;
        /// unlike Put, there is no id or ifMatch.
        /// </summary>
        void PostAdministrativeFundingControlDescriptor(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        RalvoBex.MN.Sdk.Client.ApiResponse<Object> PostAdministrativeFundingControlDescriptorWithHttpInfo(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        System.Threading.Tasks.Task PostAdministrativeFundingControlDescriptorAsync(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PostAdministrativeFundingControlDescriptorAsyncWithHttpInfo(RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor);
        /// <summary>
        /// Requires both the string id and a full descriptor. ifMatch comes last and is optional,
        /// so positional calls can leave it out.
        /// </summary>
        void PutAdministrativeFundingControlDescriptor(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
        RalvoBex.MN.Sdk.Client.ApiResponse<Object> PutAdministrativeFundingControlDescriptorWithHttpInfo(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutAdministrativeFundingControlDescriptorAsync(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
        /// <summary>
        /// Awaiting this gives an ApiResponse&lt;Object&gt;, the async counterpart of the
        /// WithHttpInfo Put above.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBex.MN.Sdk.Client.ApiResponse<Object>> PutAdministrativeFundingControlDescriptorAsyncWithHttpInfo(string id, RalvoBexAdministrativeFundingControlDescriptor administrativeFundingControlDescriptor, string ifMatch = null);
    }
}
