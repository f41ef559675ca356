/*
 * Defines the access contract for institution telephone number type descriptors, with the same
 * eight operations, in the same order, as the indicator level interface. Each operation has plain,
 * WithHttpInfo, Async and AsyncWithHttpInfo forms. Only the model types change:
 * RalvoBexInstitutionTelephoneNumberTypeDescriptor and its two TrackedChanges record types, while
 * the partitions result is the shared InlineResponse200. Synchronous members come first and
 * asynchronous ones follow in matching order, which makes a missing counterpart easy to spot.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Because this interface extends IApiAccessor like the indicator level interface, instances of
    /// both can be held through that common base type.
    /// </summary>
    public interface IInstitutionTelephoneNumberTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. A call such as
        /// DeleteInstitutionTelephoneNumberTypeDescriptorById("abc") compiles with ifMatch left at
        /// its null default.
        /// </summary>
        void DeleteInstitutionTelephoneNumberTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, so leaving them null is distinguishable from passing 0.
        /// Likewise totalCount and useSnapshot are bool?, where null is a third state besides true
        /// and false.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete> DeletesInstitutionTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Each WithHttpInfo variant is declared beside its plain pair rather than grouped at the
        /// end, so the two delete wrappers follow the two plain deletes.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<object> DeleteInstitutionTelephoneNumberTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete>> DeletesInstitutionTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Every parameter is optional, so a call with no arguments is valid. Named arguments such
        /// as codeValue: "x", limit: 25 let a caller skip the earlier positional parameters.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// The id is a plain string, so nothing in the signature checks its format before the call.
        /// </summary>
        RalvoBexInstitutionTelephoneNumberTypeDescriptor GetInstitutionTelephoneNumberTypeDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        DormeRel.Sdk.Client.ApiResponse<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns the shared InlineResponse200 type rather than a descriptor-specific one, so code
        /// that reads partition results can handle both interfaces with one type.
        /// </summary>
        InlineResponse200 GetInstitutionTelephoneNumberTypeDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        DormeRel.Sdk.Client.ApiResponse<InlineResponse200> GetInstitutionTelephoneNumberTypeDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// The KeyChange element type is distinct from the Delete element type of the deletes
        /// query, even though both members take identical parameters. Results from the two
        /// therefore cannot be mixed in one typed list.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange> KeyChangesInstitutionTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange>> KeyChangesInstitutionTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns void, so the plain form gives the caller nothing back.
        /// PostInstitutionTelephoneNumberTypeDescriptorWithHttpInfo, two lines down, returns the
        /// wrapper instead.
        /// </summary>
        void PostInstitutionTelephoneNumberTypeDescriptor(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        /// <summary>
        /// ifMatch is last and optional, so a two-argument call passes just the id and the body.
        /// </summary>
        void PutInstitutionTelephoneNumberTypeDescriptor(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Takes exactly the same single body argument as the plain Post; only the return type
        /// changes, from void to ApiResponse&lt;object&gt;.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<object> PostInstitutionTelephoneNumberTypeDescriptorWithHttpInfo(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        DormeRel.Sdk.Client.ApiResponse<object> PutInstitutionTelephoneNumberTypeDescriptorWithHttpInfo(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async forms begin here and repeat the synchronous members in the same order, each
        /// returning Task or Task&lt;T&gt; in place of void or T.
        /// </summary>
        System.Threading.Tasks.Task DeleteInstitutionTelephoneNumberTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete>> DeletesInstitutionTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting this yields ApiResponse&lt;object&gt;, the same wrapper that
        /// DeleteInstitutionTelephoneNumberTypeDescriptorByIdWithHttpInfo returns synchronously.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> DeleteInstitutionTelephoneNumberTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorDelete>>> DeletesInstitutionTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// effectiveBeginDate and effectiveEndDate are DateTime?, so a date filter is passed as a
        /// value rather than as a preformatted string.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>>> GetInstitutionTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// number is the only int? here. There is no offset, limit or page token, so partitions are
        /// not paged through this signature.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetInstitutionTelephoneNumberTypeDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<InlineResponse200>> GetInstitutionTelephoneNumberTypeDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange>> KeyChangesInstitutionTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexInstitutionTelephoneNumberTypeDescriptorKeyChange>>> KeyChangesInstitutionTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the body alone and completes with no result, mirroring
        /// PostInstitutionTelephoneNumberTypeDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PostInstitutionTelephoneNumberTypeDescriptorAsync(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        System.Threading.Tasks.Task PutInstitutionTelephoneNumberTypeDescriptorAsync(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PostInstitutionTelephoneNumberTypeDescriptorAsyncWithHttpInfo(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        /// <summary>
        /// This is the async counterpart of PutInstitutionTelephoneNumberTypeDescriptorWithHttpInfo
        /// and takes the same three parameters in the same order.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PutInstitutionTelephoneNumberTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
    }
}
