/*
 * Declares the client operations for RalvoBexEducationOrganizationAssociationTypeDescriptor
 * records: deleting one by id, creating and replacing from a model, fetching a list or one item, a
 * partitions query, and lists of tracked delete and key-change records. Each operation has four
 * signatures, crossing synchronous with Task-returning asynchronous and bare result with an
 * ApiResponse wrapper, and the four share one parameter list. Every optional value is a nullable
 * type defaulting to null, which lets an unset filter be told apart from a zero or false one. The
 * interface itself holds no state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// This contract has the same shape as the early-learning setting interface but uses its own
    /// RalvoBex-prefixed model types. The two must be changed together to stay alike, and no
    /// compiler check ties them to each other.
    /// </summary>
    public interface IEducationOrganizationAssociationTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The delete needs only the id. ifMatch is a nullable string that callers may omit, and
        /// the void return reports nothing beyond the call completing.
        /// </summary>
        void DeleteEducationOrganizationAssociationTypeDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Reports the same call through ApiResponse&lt;Object&gt;, since no body model type is
        /// declared for a delete.
        /// </summary>
        ApiResponse<Object> DeleteEducationOrganizationAssociationTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked delete records, not descriptors. minChangeVersion and maxChangeVersion
        /// are both long?, so either bound can be left open by passing null.
        /// </summary>
        List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorDelete> DeletesEducationOrganizationAssociationTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Wrapped form of the same delete-record list.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorDelete>> DeletesEducationOrganizationAssociationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Offers two paging pairs, offset/limit and pageToken/pageSize, and nothing in the
        /// signature stops a caller from setting both at once. The field filters codeValue,
        /// description, shortDescription, id and _namespace are strings, and the two effective
        /// dates are DateTime?.
        /// </summary>
        List<RalvoBexEducationOrganizationAssociationTypeDescriptor> GetEducationOrganizationAssociationTypeDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Because of the runs of adjacent strings (codeValue and description; id, _namespace and
        /// shortDescription), positional calls are easy to misalign without a compile error. Named
        /// arguments avoid this.
        /// </summary>
        ApiResponse<List<RalvoBexEducationOrganizationAssociationTypeDescriptor>> GetEducationOrganizationAssociationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Fetches one record by id. ifNoneMatch and useSnapshot are both optional, so
        /// GetEducationOrganizationAssociationTypeDescriptorsById("abc") leaves both null.
        /// </summary>
        RalvoBexEducationOrganizationAssociationTypeDescriptor GetEducationOrganizationAssociationTypeDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Wraps the single record in ApiResponse.
        /// </summary>
        ApiResponse<RalvoBexEducationOrganizationAssociationTypeDescriptor> GetEducationOrganizationAssociationTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// The number argument is an int? and defaults to null like the rest. The result is
        /// InlineResponse200, the same type the other descriptor interface uses, rather than a
        /// RalvoBex-prefixed type.
        /// </summary>
        InlineResponse200 GetEducationOrganizationAssociationTypeDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetEducationOrganizationAssociationTypeDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same six arguments in the same order as the deletes query. Only the record
        /// type in the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorKeyChange> KeyChangesEducationOrganizationAssociationTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorKeyChange>> KeyChangesEducationOrganizationAssociationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes only the model. Use the WithHttpInfo form when the reply itself is needed.
        /// </summary>
        void PostEducationOrganizationAssociationTypeDescriptor (RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; for the create, the same wrapper type as delete and
        /// replace.
        /// </summary>
        ApiResponse<Object> PostEducationOrganizationAssociationTypeDescriptorWithHttpInfo (RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor);
        /// <summary>
        /// Replace puts id first, model second and the optional ifMatch last, keeping the same
        /// id-then-ifMatch order as the delete.
        /// </summary>
        void PutEducationOrganizationAssociationTypeDescriptor (string id, RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEducationOrganizationAssociationTypeDescriptorWithHttpInfo (string id, RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// From here on, every method returns Task or Task&lt;T&gt; with the parameters of its
        /// synchronous twin. None of them has a CancellationToken parameter.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationOrganizationAssociationTypeDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Awaiting yields ApiResponse&lt;Object&gt;, matching the synchronous WithHttpInfo delete.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationOrganizationAssociationTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Awaiting yields the list of tracked delete records.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorDelete>> DeletesEducationOrganizationAssociationTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorDelete>>> DeletesEducationOrganizationAssociationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same fifteen optional parameters as the synchronous list query, in the same
        /// order.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationAssociationTypeDescriptor>> GetEducationOrganizationAssociationTypeDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationAssociationTypeDescriptor>>> GetEducationOrganizationAssociationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting yields one record. useSnapshot and ifNoneMatch may both stay null.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationAssociationTypeDescriptor> GetEducationOrganizationAssociationTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationAssociationTypeDescriptor>> GetEducationOrganizationAssociationTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting yields InlineResponse200, and the number argument stays optional.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetEducationOrganizationAssociationTypeDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetEducationOrganizationAssociationTypeDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, System.DateTime? effectiveBeginDate = null, System.DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting yields the list of key-change records.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorKeyChange>> KeyChangesEducationOrganizationAssociationTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationAssociationTypeDescriptorKeyChange>>> KeyChangesEducationOrganizationAssociationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting the returned Task only signals completion; it carries no value.
        /// </summary>
        System.Threading.Tasks.Task PostEducationOrganizationAssociationTypeDescriptorAsync (RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationOrganizationAssociationTypeDescriptorAsyncWithHttpInfo (RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor);
        /// <summary>
        /// The asynchronous replace keeps the id, model, ifMatch order.
        /// </summary>
        System.Threading.Tasks.Task PutEducationOrganizationAssociationTypeDescriptorAsync (string id, RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Last of the four replace forms, pairing the Task wrapper with ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationOrganizationAssociationTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexEducationOrganizationAssociationTypeDescriptor educationOrganizationAssociationTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
