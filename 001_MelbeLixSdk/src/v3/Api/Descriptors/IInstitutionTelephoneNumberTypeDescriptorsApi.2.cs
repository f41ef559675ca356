/*
 * Declares the client-side contract for institution telephone number type descriptors, exchanged
 * as RalvoBexInstitutionTelephoneNumberTypeDescriptor models. Six operations are covered: delete
 * by string id, a list call named Deletes, a filtered list query, fetch by id, create with Post
 * and replace with Put. Each operation comes in four forms. There is a blocking call returning the
 * bare result or nothing, and a blocking WithHttpInfo call returning ApiResponse. The last two are
 * Task-returning Async versions of both. The interface declares no shared state and requires no
 * order of calls.
 */
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers must supply all 24 members plus whatever IApiAccessor requires. A new operation
    /// keeps the set parallel only if it is added in all four forms.
    /// </summary>
    public interface IInstitutionTelephoneNumberTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so a caller can delete by id without it. The plain form
        /// returns nothing, so code that needs the response wrapper must call the WithHttpInfo
        /// twin.
        /// </summary>
        void DeleteInstitutionTelephoneNumberTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// ApiResponse&lt;object&gt; is the same wrapper type used by the Post and Put info
        /// variants, so one handler can serve all three.
        /// </summary>
        ApiResponse<object> DeleteInstitutionTelephoneNumberTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// All four filters are nullable with null defaults, so leaving one out is distinct from
        /// passing 0. For example, offset: 0, limit: 25 sets paging while both change-version
        /// bounds stay null.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInstitutionTelephoneNumberTypeDescriptor> DeletesInstitutionTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> DeletesInstitutionTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes the Deletes filters plus totalCount and an int? descriptor id. That id is an int?,
        /// while the by-id calls take a string, so the two cannot be swapped at the type level.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? institutionTelephoneNumberTypeDescriptorId = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? institutionTelephoneNumberTypeDescriptorId = null);
        /// <summary>
        /// ifNoneMatch, defaulting to null, is the only conditional string any read takes; the list
        /// queries accept none.
        /// </summary>
        RalvoBexInstitutionTelephoneNumberTypeDescriptor GetInstitutionTelephoneNumberTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Unlike Put, there is no separate id argument; the model is the whole input.
        /// </summary>
        void PostInstitutionTelephoneNumberTypeDescriptor(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        ApiResponse<object> PostInstitutionTelephoneNumberTypeDescriptorWithHttpInfo(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        /// <summary>
        /// Matches the delete-by-id signature with the model inserted between id and ifMatch, so
        /// positional callers must pass the body second.
        /// </summary>
        void PutInstitutionTelephoneNumberTypeDescriptor(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutInstitutionTelephoneNumberTypeDescriptorWithHttpInfo(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async members repeat the blocking ones in the same order, with identical parameters
        /// and defaults. A bare Task stands for a void blocking call.
        /// </summary>
        System.Threading.Tasks.Task DeleteInstitutionTelephoneNumberTypeDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Suffixes run AsyncWithHttpInfo, not WithHttpInfoAsync; new members should follow that
        /// order to match their siblings.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteInstitutionTelephoneNumberTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> DeletesInstitutionTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>>> DeletesInstitutionTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? institutionTelephoneNumberTypeDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>>> GetInstitutionTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? institutionTelephoneNumberTypeDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostInstitutionTelephoneNumberTypeDescriptorAsync(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostInstitutionTelephoneNumberTypeDescriptorAsyncWithHttpInfo(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        System.Threading.Tasks.Task PutInstitutionTelephoneNumberTypeDescriptorAsync(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async form of Put keeps ifMatch as the optional trailing argument, just like its
        /// blocking counterpart.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutInstitutionTelephoneNumberTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
    }
}
