/*
 * Declares the client contract for RalvoBexLearningStandardScopeDescriptor records as eight
 * operations, each offered in four forms. There is a synchronous call returning the data or void,
 * a synchronous WithHttpInfo call returning the same data wrapped in ApiResponse, and
 * Task-returning Async and AsyncWithHttpInfo counterparts. The eight operations are a single
 * delete by id, a list of delete records, a filtered list read, a read by id, a partition read, a
 * list of key-change records, a create from a model, and a replace by id. Every parameter except
 * id and the model body defaults to null, so callers pass only what they need.
 */
using MelbeLix.Sdk.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Implementers must also supply the members of IApiAccessor, so one class carries both
    /// contracts. Adding a member here forces every implementing class to add it too.
    /// </summary>
    public interface ILearningStandardScopeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the wrapped response for this delete uses the
        /// WithHttpInfo form below. Only id is required, and ifMatch may be left null.
        /// </summary>
        void DeleteLearningStandardScopeDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// The void delete above has no result, so the wrapped type here is Object rather than a
        /// model.
        /// </summary>
        ApiResponse<Object> DeleteLearningStandardScopeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes only paging (offset, limit), a change-version range given as two long? bounds,
        /// totalCount and useSnapshot, with no field filters. The key-change listing further down
        /// has the identical parameter list, so a caller can reuse the same values for both.
        /// </summary>
        List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLearningStandardScopeDescriptorDelete> DeletesLearningStandardScopeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Has the same six parameters as the plain form; the list comes back inside ApiResponse,
        /// so the caller gets the wrapper together with the data.
        /// </summary>
        ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLearningStandardScopeDescriptorDelete>> DeletesLearningStandardScopeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts two sets of paging parameters, offset with limit and pageToken with pageSize,
        /// plus the filters codeValue through shortDescription. Nullable types let a caller tell an
        /// omitted value (null) apart from a real zero or false. The underscore in _namespace keeps
        /// the name apart from the C# keyword namespace.
        /// </summary>
        List<MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor> GetLearningStandardScopeDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Its fifteen parameters must stay in step with the plain form and both async forms, since
        /// the four differ only in return type.
        /// </summary>
        ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor>> GetLearningStandardScopeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes ifNoneMatch rather than the ifMatch used by delete and put, and has no
        /// change-version or paging parameters. id is the only required argument.
        /// </summary>
        MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor GetLearningStandardScopeDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor> GetLearningStandardScopeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares the list-read filters but replaces all four paging parameters and totalCount with
        /// a single int? number. The result is InlineResponse200 from the Descriptors models
        /// namespace, the same type the level-of-education contract returns for its partition call.
        /// </summary>
        MelbeLix.Sdk.Models.Descriptors.InlineResponse200 GetLearningStandardScopeDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> GetLearningStandardScopeDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns KeyChange items rather than the Delete items of the deletes listing, although
        /// the two take exactly the same parameters.
        /// </summary>
        List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLearningStandardScopeDescriptorKeyChange> KeyChangesLearningStandardScopeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLearningStandardScopeDescriptorKeyChange>> KeyChangesLearningStandardScopeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the model as its only argument, with no id or ifMatch, unlike put. It returns
        /// void; the WithHttpInfo form below gives the wrapped result.
        /// </summary>
        void PostLearningStandardScopeDescriptor (MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);

        ApiResponse<Object> PostLearningStandardScopeDescriptorWithHttpInfo (MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);
        /// <summary>
        /// Takes the id as its own required argument beside the model body, with ifMatch optional,
        /// so both id and model must be supplied.
        /// </summary>
        void PutLearningStandardScopeDescriptor (string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = null);

        ApiResponse<Object> PutLearningStandardScopeDescriptorWithHttpInfo (string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async half repeats each synchronous member in the same order. It returns Task where
        /// the sync form is void and Task&lt;T&gt; where it returns T.
        /// </summary>
        Task DeleteLearningStandardScopeDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// The suffix order is Async then WithHttpInfo; renaming any of these members breaks every
        /// implementer and caller that uses the current name.
        /// </summary>
        Task<ApiResponse<Object>> DeleteLearningStandardScopeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLearningStandardScopeDescriptorDelete>> DeletesLearningStandardScopeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLearningStandardScopeDescriptorDelete>>> DeletesLearningStandardScopeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same fifteen optional parameters in the same order as the synchronous list
        /// read, so positional arguments carry over unchanged.
        /// </summary>
        Task<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor>> GetLearningStandardScopeDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor>>> GetLearningStandardScopeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor> GetLearningStandardScopeDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        Task<ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor>> GetLearningStandardScopeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same eleven parameters as the synchronous partition read, with number first in
        /// place of any paging.
        /// </summary>
        Task<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> GetLearningStandardScopeDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200>> GetLearningStandardScopeDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLearningStandardScopeDescriptorKeyChange>> KeyChangesLearningStandardScopeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLearningStandardScopeDescriptorKeyChange>>> KeyChangesLearningStandardScopeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Yields a Task with no result, so awaiting it is the only way a caller observes
        /// completion.
        /// </summary>
        Task PostLearningStandardScopeDescriptorAsync (MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);

        Task<ApiResponse<Object>> PostLearningStandardScopeDescriptorAsyncWithHttpInfo (MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor);
        Task PutLearningStandardScopeDescriptorAsync (string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = null);

        /// <summary>
        /// This is the last of the thirty-two members; the Object type argument mirrors the
        /// synchronous put's void result.
        /// </summary>
        Task<ApiResponse<Object>> PutLearningStandardScopeDescriptorAsyncWithHttpInfo (string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexLearningStandardScopeDescriptor learningStandardScopeDescriptor, string ifMatch = null);
    }
}
