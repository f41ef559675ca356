/*
 * Defines the call surface for institution telephone number type descriptors. It covers a listing
 * with paging and change-version filters, lookup by id, creation, replacement, deletion, and two
 * change feeds that report deletions and key changes. Every operation is declared twice
 * synchronously and twice asynchronously: once returning the bare payload or nothing, and once
 * wrapped in ApiResponse. The interface holds no state. Call ordering and any conditional
 * behaviour rest with the implementing class, which must also implement IApiAccessor.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// The member count is 28: seven operations times four return styles. To keep the pattern used
    /// throughout, a new operation needs all four forms.
    /// </summary>
    public interface IInstitutionTelephoneNumberTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Deletes by string id, and the optional ifMatch is the only other input.
        /// </summary>
        void DeleteInstitutionTelephoneNumberTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteInstitutionTelephoneNumberTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This is the deletion feed. Its entries are the Delete tracked-change type for this
        /// descriptor, paged by offset and limit and bounded by minChangeVersion and
        /// maxChangeVersion. totalCount is a nullable flag.
        /// </summary>
        List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete> DeletesInstitutionTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete>> DeletesInstitutionTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The record listing adds institutionTelephoneNumberTypeDescriptorId, an int? filter, to
        /// the shared paging arguments. Leaving every argument null sets no filter at all.
        /// </summary>
        List<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? institutionTelephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? institutionTelephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Fetches a single record by string id, and both ifNoneMatch and snapshotIdentifier
        /// default to null.
        /// </summary>
        RalvoBexInstitutionTelephoneNumberTypeDescriptor GetInstitutionTelephoneNumberTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key change feed takes exactly the same arguments as the deletion feed, but it yields
        /// KeyChange entries.
        /// </summary>
        List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange> KeyChangesInstitutionTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange>> KeyChangesInstitutionTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model alone, with no id and no conditional argument.
        /// </summary>
        void PostInstitutionTelephoneNumberTypeDescriptor(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        ApiResponse<Object> PostInstitutionTelephoneNumberTypeDescriptorWithHttpInfo(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        /// <summary>
        /// Replace takes the id, then the model, then an optional ifMatch, which matches how the
        /// delete call uses ifMatch.
        /// </summary>
        void PutInstitutionTelephoneNumberTypeDescriptor(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; because the plain form has no body type to wrap.
        /// </summary>
        ApiResponse<Object> PutInstitutionTelephoneNumberTypeDescriptorWithHttpInfo(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async mirror begins here. Signatures keep the exact parameter lists and null
        /// defaults of the sync forms, with void becoming Task and T becoming Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteInstitutionTelephoneNumberTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInstitutionTelephoneNumberTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete>> DeletesInstitutionTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete>>> DeletesInstitutionTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the same list type as the synchronous listing, and it is the only async call
        /// carrying the int? descriptor id filter.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? institutionTelephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>>> GetInstitutionTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? institutionTelephoneNumberTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange>> KeyChangesInstitutionTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange>>> KeyChangesInstitutionTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async create takes only the model as well, and completes with a bare Task.
        /// </summary>
        System.Threading.Tasks.Task PostInstitutionTelephoneNumberTypeDescriptorAsync(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInstitutionTelephoneNumberTypeDescriptorAsyncWithHttpInfo(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        /// <summary>
        /// The async replace keeps the argument order id, model, ifMatch, so positional calls port
        /// between the sync and async forms unchanged.
        /// </summary>
        System.Threading.Tasks.Task PutInstitutionTelephoneNumberTypeDescriptorAsync(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInstitutionTelephoneNumberTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
    }
}
