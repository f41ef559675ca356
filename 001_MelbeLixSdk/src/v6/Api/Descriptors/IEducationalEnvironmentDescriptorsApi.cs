/*
 * Declares the client contract for RalvoBexEducationalEnvironmentDescriptor records and their
 * tracked changes. It follows the same seven-operation, four-form layout as the other descriptor
 * interfaces in this namespace: synchronous and asynchronous versions, each with a plain form and
 * a WithHttpInfo form. The plain forms give the caller only the payload, while the WithHttpInfo
 * forms put that payload inside ApiResponse. Optional arguments are nullable with null defaults,
 * and the required ones (an id, a model, or both) always come first.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Code that depends on this interface rather than a concrete class can substitute another
    /// implementation, which must still provide IApiAccessor's members.
    /// </summary>
    public interface IEducationalEnvironmentDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes an id string and an optional ifMatch; passing null for ifMatch is the same as
        /// omitting it, since null is its default.
        /// </summary>
        void DeleteEducationalEnvironmentDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEducationalEnvironmentDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of TrackedChangesRalvoBexEducationalEnvironmentDescriptorDelete rather
        /// than the descriptor model, so code consuming these results cannot reuse handlers written
        /// for the get list.
        /// </summary>
        List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorDelete> DeletesEducationalEnvironmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorDelete>> DeletesEducationalEnvironmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// With every argument left at null, this call supplies no paging, change-version, count or
        /// id filter values. Offset and limit are int?, and the change bounds are long?.
        /// </summary>
        List<RalvoBexEducationalEnvironmentDescriptor> GetEducationalEnvironmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationalEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationalEnvironmentDescriptor>> GetEducationalEnvironmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationalEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model rather than a list; ifNoneMatch appears only on the by-id reads.
        /// </summary>
        RalvoBexEducationalEnvironmentDescriptor GetEducationalEnvironmentDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationalEnvironmentDescriptor> GetEducationalEnvironmentDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key-change and deletes queries accept the same six arguments in the same order; only
        /// their element types differ.
        /// </summary>
        List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorKeyChange> KeyChangesEducationalEnvironmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorKeyChange>> KeyChangesEducationalEnvironmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The argument is the same RalvoBexEducationalEnvironmentDescriptor type the get queries
        /// return, so a fetched model can be passed back without conversion.
        /// </summary>
        void PostEducationalEnvironmentDescriptor(RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor);
        ApiResponse<Object> PostEducationalEnvironmentDescriptorWithHttpInfo(RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor);
        /// <summary>
        /// Put is the only operation that takes both an id and a model; ifMatch follows them as the
        /// last, optional argument.
        /// </summary>
        void PutEducationalEnvironmentDescriptor(string id, RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEducationalEnvironmentDescriptorWithHttpInfo(string id, RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteEducationalEnvironmentDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Awaiting gives ApiResponse&lt;Object&gt;, the same wrapper the synchronous delete
        /// WithHttpInfo form returns.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationalEnvironmentDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorDelete>> DeletesEducationalEnvironmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorDelete>>> DeletesEducationalEnvironmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexEducationalEnvironmentDescriptor>> GetEducationalEnvironmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationalEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes seven nullable arguments, the longest list in the interface, all defaulting to
        /// null, so named arguments make a call independent of their order.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationalEnvironmentDescriptor>>> GetEducationalEnvironmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationalEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationalEnvironmentDescriptor> GetEducationalEnvironmentDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationalEnvironmentDescriptor>> GetEducationalEnvironmentDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorKeyChange>> KeyChangesEducationalEnvironmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting yields the wrapped key-change list, whereas the plain async form returns the
        /// bare list.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorKeyChange>>> KeyChangesEducationalEnvironmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationalEnvironmentDescriptorAsync(RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationalEnvironmentDescriptorAsyncWithHttpInfo(RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor);
        System.Threading.Tasks.Task PutEducationalEnvironmentDescriptorAsync(string id, RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor, string ifMatch = null);
        /// <summary>
        /// This is the last of the 28 members; like every async member here, it takes no
        /// cancellation token.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationalEnvironmentDescriptorAsyncWithHttpInfo(string id, RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor, string ifMatch = null);
    }
}
