/*
 * Declares four client contracts, one per descriptor type, that share a single shape: delete one
 * record by string id, list deleted records, list records, read one record by id, create with a
 * body, and replace by id with a body. Each operation comes in four forms: plain, WithHttpInfo,
 * Async and AsyncWithHttpInfo. A plain form's return type is the type argument of its WithHttpInfo
 * form's ApiResponse, and void forms pair with ApiResponse<Object>. The async forms wrap those
 * same results in Task. The interfaces extend IApiAccessor and nothing else, so code that handles
 * them together can rely only on that base.
 */
namespace MelbeLix.Sdk.v3.Api.Descriptors {
    using System;
    using System.Collections.Generic;
    using RestSharp;
    using MelbeLix.Sdk.Client;
    using MelbeLix.Sdk.v3.Models.Descriptors;
    /// <summary>
    /// An implementer must supply all 24 members: 12 synchronous and 12 asynchronous. Every
    /// parameter after the required ones defaults to null, so callers can omit them, and a null
    /// int? stays distinct from an explicit 0.
    /// </summary>
    public interface IParticipationStatusDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The id here is a string, while the list filter below takes an int? descriptor id, so the
        /// two identifiers are not interchangeable by type. ifMatch is optional; writes and deletes
        /// take it, single reads take ifNoneMatch instead, and list reads take neither.
        /// </summary>
        void DeleteParticipationStatusDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Same call as the void form above, but it returns an ApiResponse&lt;Object&gt; instead of
        /// nothing. Use this form when the caller needs more than success or an exception.
        /// </summary>
        ApiResponse<Object> DeleteParticipationStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns descriptor objects for deleted records. It takes the paging and change-version
        /// parameters of the list read but has no totalCount or id filter. All four arguments may
        /// be left null.
        /// </summary>
        List<RalvoBexParticipationStatusDescriptor> DeletesParticipationStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexParticipationStatusDescriptor>> DeletesParticipationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Positional calls follow the order offset, limit, minChangeVersion, maxChangeVersion,
        /// totalCount, participationStatusDescriptorId. For example,
        /// GetParticipationStatusDescriptors(null, null, 5) sets only minChangeVersion to 5. Named
        /// arguments such as limit: 25, totalCount: true skip the ones in between.
        /// </summary>
        List<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null);
        ApiResponse<List<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null);
        /// <summary>
        /// Returns a single descriptor rather than a list. Only the string id is required;
        /// ifNoneMatch may be omitted or passed as null.
        /// </summary>
        RalvoBexParticipationStatusDescriptor GetParticipationStatusDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes only the body, with no separate id. The plain form returns nothing, so a caller
        /// that wants a result object must use one of the WithHttpInfo variants.
        /// </summary>
        void PostParticipationStatusDescriptor (RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        ApiResponse<Object> PostParticipationStatusDescriptorWithHttpInfo (RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        /// <summary>
        /// The id and the body are passed separately, and nothing in this signature ties them
        /// together. Callers must keep them consistent themselves, and ifMatch comes last so it can
        /// be omitted.
        /// </summary>
        void PutParticipationStatusDescriptor (string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutParticipationStatusDescriptorWithHttpInfo (string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members mirror the synchronous ones above one for one, with identical
        /// parameter lists and defaults, so a change to one form's signature needs the same change
        /// in its three siblings.
        /// </summary>
        System.Threading.Tasks.Task DeleteParticipationStatusDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// The suffix order is AsyncWithHttpInfo, not WithHttpInfoAsync. Searches and new members
        /// should follow this naming, which is shared by all four interfaces.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteParticipationStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexParticipationStatusDescriptor>> DeletesParticipationStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexParticipationStatusDescriptor>>> DeletesParticipationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexParticipationStatusDescriptor>>> GetParticipationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostParticipationStatusDescriptorAsync (RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostParticipationStatusDescriptorAsyncWithHttpInfo (RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        System.Threading.Tasks.Task PutParticipationStatusDescriptorAsync (string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutParticipationStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
    }

    /// <summary>
    /// Same 24-member contract as the participation-status interface, typed to
    /// RalvoBexPerformanceBaseConversionDescriptor. It is a separate type with no shared generic
    /// base, so a signature change here does not reach the other interfaces.
    /// </summary>
    public interface IPerformanceBaseConversionDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        void DeletePerformanceBaseConversionDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeletePerformanceBaseConversionDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Deleted-record listing for this descriptor type. Like the others, it takes only offset,
        /// limit, minChangeVersion and maxChangeVersion, all nullable.
        /// </summary>
        List<RalvoBexPerformanceBaseConversionDescriptor> DeletesPerformanceBaseConversionDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexPerformanceBaseConversionDescriptor>> DeletesPerformanceBaseConversionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The sixth parameter, performanceBaseConversionDescriptorId, is an int? filter. It is not
        /// the string id taken by the by-id, put and delete members.
        /// </summary>
        List<RalvoBexPerformanceBaseConversionDescriptor> GetPerformanceBaseConversionDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? performanceBaseConversionDescriptorId = null);
        ApiResponse<List<RalvoBexPerformanceBaseConversionDescriptor>> GetPerformanceBaseConversionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? performanceBaseConversionDescriptorId = null);
        /// <summary>
        /// Single read by string id with an optional ifNoneMatch. The WithHttpInfo form below wraps
        /// the same descriptor type in ApiResponse.
        /// </summary>
        RalvoBexPerformanceBaseConversionDescriptor GetPerformanceBaseConversionDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexPerformanceBaseConversionDescriptor> GetPerformanceBaseConversionDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostPerformanceBaseConversionDescriptor (RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor);
        ApiResponse<Object> PostPerformanceBaseConversionDescriptorWithHttpInfo (RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor);
        /// <summary>
        /// Replaces by string id with a full body. ifMatch defaults to null, so a two-argument call
        /// compiles.
        /// </summary>
        void PutPerformanceBaseConversionDescriptor (string id, RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPerformanceBaseConversionDescriptorWithHttpInfo (string id, RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor, string ifMatch = null);
        /// <summary>
        /// Asynchronous delete. The plain async form returns a bare Task; only the WithHttpInfo
        /// variant yields a Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeletePerformanceBaseConversionDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePerformanceBaseConversionDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexPerformanceBaseConversionDescriptor>> DeletesPerformanceBaseConversionDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPerformanceBaseConversionDescriptor>>> DeletesPerformanceBaseConversionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexPerformanceBaseConversionDescriptor>> GetPerformanceBaseConversionDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? performanceBaseConversionDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPerformanceBaseConversionDescriptor>>> GetPerformanceBaseConversionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? performanceBaseConversionDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexPerformanceBaseConversionDescriptor> GetPerformanceBaseConversionDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPerformanceBaseConversionDescriptor>> GetPerformanceBaseConversionDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostPerformanceBaseConversionDescriptorAsync (RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPerformanceBaseConversionDescriptorAsyncWithHttpInfo (RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor);
        System.Threading.Tasks.Task PutPerformanceBaseConversionDescriptorAsync (string id, RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPerformanceBaseConversionDescriptorAsyncWithHttpInfo (string id, RalvoBexPerformanceBaseConversionDescriptor performanceBaseConversionDescriptor, string ifMatch = null);
    }

    /// <summary>
    /// Same 24-member contract again, typed to RalvoBexPerformanceLevelDescriptor, with the same
    /// defaults and parameter order as the interfaces above it.
    /// </summary>
    public interface IPerformanceLevelDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Delete by string id. The void form gives back nothing, while its WithHttpInfo sibling
        /// returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeletePerformanceLevelDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeletePerformanceLevelDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        List<RalvoBexPerformanceLevelDescriptor> DeletesPerformanceLevelDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexPerformanceLevelDescriptor>> DeletesPerformanceLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Six optional parameters, ending with the int? performanceLevelDescriptorId filter.
        /// totalCount is a bool? in fifth position, so a positional int there does not compile.
        /// </summary>
        List<RalvoBexPerformanceLevelDescriptor> GetPerformanceLevelDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? performanceLevelDescriptorId = null);
        ApiResponse<List<RalvoBexPerformanceLevelDescriptor>> GetPerformanceLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? performanceLevelDescriptorId = null);
        RalvoBexPerformanceLevelDescriptor GetPerformanceLevelDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexPerformanceLevelDescriptor> GetPerformanceLevelDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostPerformanceLevelDescriptor (RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor);
        ApiResponse<Object> PostPerformanceLevelDescriptorWithHttpInfo (RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor);
        /// <summary>
        /// The body type matches the return type of the by-id read, so a descriptor that was read
        /// can be passed straight back here with its string id.
        /// </summary>
        void PutPerformanceLevelDescriptor (string id, RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPerformanceLevelDescriptorWithHttpInfo (string id, RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeletePerformanceLevelDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePerformanceLevelDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The async deleted-record listing resolves to the same List type as the synchronous form.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPerformanceLevelDescriptor>> DeletesPerformanceLevelDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPerformanceLevelDescriptor>>> DeletesPerformanceLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexPerformanceLevelDescriptor>> GetPerformanceLevelDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? performanceLevelDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPerformanceLevelDescriptor>>> GetPerformanceLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? performanceLevelDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexPerformanceLevelDescriptor> GetPerformanceLevelDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPerformanceLevelDescriptor>> GetPerformanceLevelDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostPerformanceLevelDescriptorAsync (RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPerformanceLevelDescriptorAsyncWithHttpInfo (RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor);
        System.Threading.Tasks.Task PutPerformanceLevelDescriptorAsync (string id, RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPerformanceLevelDescriptorAsyncWithHttpInfo (string id, RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor, string ifMatch = null);
    }

    /// <summary>
    /// Same 24-member contract, typed to RalvoBexPersonalInformationVerificationDescriptor, and the
    /// last of the four interfaces in this namespace.
    /// </summary>
    public interface IPersonalInformationVerificationDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        void DeletePersonalInformationVerificationDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeletePersonalInformationVerificationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes the four nullable paging and version parameters, with no id filter and no
        /// totalCount flag.
        /// </summary>
        List<RalvoBexPersonalInformationVerificationDescriptor> DeletesPersonalInformationVerificationDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexPersonalInformationVerificationDescriptor>> DeletesPersonalInformationVerificationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The final filter parameter is personalInformationVerificationDescriptorId, an int?.
        /// Leaving it null places no value in that position.
        /// </summary>
        List<RalvoBexPersonalInformationVerificationDescriptor> GetPersonalInformationVerificationDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? personalInformationVerificationDescriptorId = null);
        ApiResponse<List<RalvoBexPersonalInformationVerificationDescriptor>> GetPersonalInformationVerificationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? personalInformationVerificationDescriptorId = null);
        RalvoBexPersonalInformationVerificationDescriptor GetPersonalInformationVerificationDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexPersonalInformationVerificationDescriptor> GetPersonalInformationVerificationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostPersonalInformationVerificationDescriptor (RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);
        ApiResponse<Object> PostPersonalInformationVerificationDescriptorWithHttpInfo (RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);
        /// <summary>
        /// Replace by string id with the body. ifMatch is optional and trails the two required
        /// arguments.
        /// </summary>
        void PutPersonalInformationVerificationDescriptor (string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutPersonalInformationVerificationDescriptorWithHttpInfo (string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeletePersonalInformationVerificationDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePersonalInformationVerificationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexPersonalInformationVerificationDescriptor>> DeletesPersonalInformationVerificationDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPersonalInformationVerificationDescriptor>>> DeletesPersonalInformationVerificationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Async list read with the same six-parameter order as the synchronous form, so named
        /// arguments carry over unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPersonalInformationVerificationDescriptor>> GetPersonalInformationVerificationDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? personalInformationVerificationDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPersonalInformationVerificationDescriptor>>> GetPersonalInformationVerificationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? personalInformationVerificationDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexPersonalInformationVerificationDescriptor> GetPersonalInformationVerificationDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPersonalInformationVerificationDescriptor>> GetPersonalInformationVerificationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostPersonalInformationVerificationDescriptorAsync (RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPersonalInformationVerificationDescriptorAsyncWithHttpInfo (RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);
        System.Threading.Tasks.Task PutPersonalInformationVerificationDescriptorAsync (string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);
        /// <summary>
        /// The last member of the last interface. It is the async WithHttpInfo replace, resolving
        /// to Task&lt;ApiResponse&lt;Object&gt;&gt; like the async WithHttpInfo replace in the
        /// other three interfaces.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPersonalInformationVerificationDescriptorAsyncWithHttpInfo (string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);
    }
}
