/*
 * Declares the contract for working with institution telephone number type descriptors: eight
 * operations (delete by id, list deletes, list, get by id, partitions, list key changes, Post,
 * Put), each offered in four forms. The plain form returns only the payload or nothing, and the
 * WithHttpInfo form returns the same payload wrapped in ApiResponse<T>. The Async and
 * AsyncWithHttpInfo forms mirror those two as Task results with identical parameters. Every
 * optional argument defaults to null, so a caller names only the filters it needs. The interface
 * extends IApiAccessor, so an implementer must satisfy both contracts.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors {
    /// <summary>
    /// Adding, removing or changing any of the 32 members breaks every implementing class, so a
    /// change to one operation has to be made to all four of its forms together to keep them
    /// matching.
    /// </summary>
    public interface IInstitutionTelephoneNumberTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the record id and an optional ifMatch string that defaults to null. It returns
        /// nothing, so a caller that needs the status or headers uses the WithHttpInfo variant
        /// below.
        /// </summary>
        void DeleteInstitutionTelephoneNumberTypeDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Same arguments as the void form; the result is ApiResponse&lt;Object&gt; because there
        /// is no typed model to return, only the response wrapper.
        /// </summary>
        ApiResponse<Object> DeleteInstitutionTelephoneNumberTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Pages only with offset and limit and narrows by the minChangeVersion to maxChangeVersion
        /// window. Unlike the main list query it accepts none of the field filters such as
        /// codeValue or description.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete> DeletesInstitutionTelephoneNumberTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete>> DeletesInstitutionTelephoneNumberTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Main query: it accepts two paging styles side by side (offset/limit and
        /// pageToken/pageSize), the change-version window, totalCount, and one filter per model
        /// field. The effective dates are DateTime?, so an unset date is null rather than
        /// DateTime.MinValue.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// The parameter is spelled _namespace because namespace is a reserved C# keyword and
        /// cannot be used as a plain identifier.
        /// </summary>
        ApiResponse<List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// The single-record read takes ifNoneMatch, not ifMatch, plus useSnapshot; it has no
        /// paging or filter arguments.
        /// </summary>
        RalvoBexInstitutionTelephoneNumberTypeDescriptor GetInstitutionTelephoneNumberTypeDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes an int? named number plus the same change-version window and field filters as the
        /// list query, but no offset, limit, page token or totalCount. Its result is
        /// InlineResponse200 rather than a list of descriptors.
        /// </summary>
        MelbeLix.Sdk.Models.Descriptors.InlineResponse200 GetInstitutionTelephoneNumberTypeDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> GetInstitutionTelephoneNumberTypeDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Matches DeletesInstitutionTelephoneNumberTypeDescriptors parameter for parameter; only
        /// the element type of the returned list differs (KeyChange instead of Delete).
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange> KeyChangesInstitutionTelephoneNumberTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange>> KeyChangesInstitutionTelephoneNumberTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the body only, with no id and no ifMatch; it is the same model type that the read
        /// methods return.
        /// </summary>
        void PostInstitutionTelephoneNumberTypeDescriptor (RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        ApiResponse<Object> PostInstitutionTelephoneNumberTypeDescriptorWithHttpInfo (RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        /// <summary>
        /// Unlike Post, this needs both the id and the body, and it accepts an optional ifMatch in
        /// the same way as the delete-by-id method.
        /// </summary>
        void PutInstitutionTelephoneNumberTypeDescriptor (string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutInstitutionTelephoneNumberTypeDescriptorWithHttpInfo (string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous counterparts begin here. Each takes exactly the arguments of its
        /// synchronous twin above, and the void forms become a bare Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteInstitutionTelephoneNumberTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInstitutionTelephoneNumberTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete>> DeletesInstitutionTelephoneNumberTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete>>> DeletesInstitutionTelephoneNumberTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Many of the 15 optional parameters share a type (several strings, several int?), so a
        /// positional call can compile with a value such as codeValue landing in description;
        /// passing arguments by name avoids this.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>>> GetInstitutionTelephoneNumberTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns Task&lt;InlineResponse200&gt;, wrapping the same result type as the synchronous
        /// partitions call.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> GetInstitutionTelephoneNumberTypeDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200>> GetInstitutionTelephoneNumberTypeDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange>> KeyChangesInstitutionTelephoneNumberTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange>>> KeyChangesInstitutionTelephoneNumberTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostInstitutionTelephoneNumberTypeDescriptorAsync (RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInstitutionTelephoneNumberTypeDescriptorAsyncWithHttpInfo (RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        /// <summary>
        /// As with the synchronous Put, id and body are required and ifMatch may be left null.
        /// </summary>
        System.Threading.Tasks.Task PutInstitutionTelephoneNumberTypeDescriptorAsync (string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInstitutionTelephoneNumberTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
    }
}
