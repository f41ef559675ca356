/*
 * Declares the client contract for RalvoBexPersonalInformationVerificationDescriptor items. Its
 * eight operations are remove by id, list tracked deletes, filtered list, single get, partitions,
 * key changes, create and replace, and each has blocking, blocking-with-ApiResponse, Task and
 * Task-with-ApiResponse forms sharing identical parameters. Member for member, it has the same
 * shape and parameter lists as IPerformanceLevelDescriptorsApi, so a change made to one interface
 * would have to be repeated here to keep the two alike. It declares no fields and no required call
 * order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Every implementing class must define all 32 members listed here as well as those of
    /// IApiAccessor. Renaming or adding a member breaks each implementer at compile time.
    /// </summary>
    public interface IPersonalInformationVerificationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Nothing comes back from this form. The ApiResponse&lt;Object&gt; on the next member is
        /// the only result a caller of this delete operation can inspect.
        /// </summary>
        void DeletePersonalInformationVerificationDescriptorById(string id, string ifMatch = null);
    
        ApiResponse<Object> DeletePersonalInformationVerificationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
    
        /// <summary>
        /// Only offset and limit page this list; it has no pageToken, no pageSize and no field
        /// filters. minChangeVersion and maxChangeVersion are long?, while the paging values are
        /// int?.
        /// </summary>
        List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete> DeletesPersonalInformationVerificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        ApiResponse<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete>> DeletesPersonalInformationVerificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        /// <summary>
        /// This is the widest parameter list in the interface, at fifteen arguments, all nullable
        /// with null defaults. Because they all share the defaulted tail, named arguments are the
        /// practical way to set a later one; for example, passing shortDescription alone still
        /// leaves offset, limit and every other argument null. _namespace is spelled with an
        /// underscore since namespace is a C# keyword.
        /// </summary>
        List<RalvoBexPersonalInformationVerificationDescriptor> GetPersonalInformationVerificationDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        ApiResponse<List<RalvoBexPersonalInformationVerificationDescriptor>> GetPersonalInformationVerificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        /// <summary>
        /// Pairs the id with ifNoneMatch and useSnapshot and returns a single descriptor. The
        /// remove and replace members use ifMatch instead.
        /// </summary>
        RalvoBexPersonalInformationVerificationDescriptor GetPersonalInformationVerificationDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
    
        ApiResponse<RalvoBexPersonalInformationVerificationDescriptor> GetPersonalInformationVerificationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
    
        /// <summary>
        /// Reuses the filters and change-version bounds of the list query but accepts none of its
        /// paging or totalCount arguments. It adds int? number instead and returns
        /// InlineResponse200 rather than descriptors.
        /// </summary>
        InlineResponse200 GetPersonalInformationVerificationDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        ApiResponse<InlineResponse200> GetPersonalInformationVerificationDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        /// <summary>
        /// Parameters match the tracked-deletes query one for one, with
        /// TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange as the list
        /// element type.
        /// </summary>
        List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange> KeyChangesPersonalInformationVerificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        ApiResponse<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange>> KeyChangesPersonalInformationVerificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        /// <summary>
        /// Accepts only the descriptor object; there is no separate id or ifMatch as there is for
        /// replace.
        /// </summary>
        void PostPersonalInformationVerificationDescriptor(RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);
    
        ApiResponse<Object> PostPersonalInformationVerificationDescriptorWithHttpInfo(RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);
    
        /// <summary>
        /// The explicit id precedes the body and the optional ifMatch follows it. Positional
        /// callers must keep this order, since two arguments are strings.
        /// </summary>
        void PutPersonalInformationVerificationDescriptor(string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);
    
        ApiResponse<Object> PutPersonalInformationVerificationDescriptorWithHttpInfo(string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);
    
        /// <summary>
        /// From here each operation is declared again returning Task or Task&lt;T&gt;, with the
        /// same parameters and defaults as its blocking form. In the wrapped names Async precedes
        /// WithHttpInfo.
        /// </summary>
        Task DeletePersonalInformationVerificationDescriptorByIdAsync(string id, string ifMatch = null);
    
        Task<ApiResponse<Object>> DeletePersonalInformationVerificationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    
        Task<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete>> DeletesPersonalInformationVerificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        Task<ApiResponse<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorDelete>>> DeletesPersonalInformationVerificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        /// <summary>
        /// Like its blocking form, this takes fifteen optional arguments. Because defaults bind
        /// where the call is compiled, callers using this interface type always get null here
        /// regardless of an implementer's own defaults.
        /// </summary>
        Task<List<RalvoBexPersonalInformationVerificationDescriptor>> GetPersonalInformationVerificationDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        Task<ApiResponse<List<RalvoBexPersonalInformationVerificationDescriptor>>> GetPersonalInformationVerificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        Task<RalvoBexPersonalInformationVerificationDescriptor> GetPersonalInformationVerificationDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
    
        Task<ApiResponse<RalvoBexPersonalInformationVerificationDescriptor>> GetPersonalInformationVerificationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
    
        /// <summary>
        /// This awaitable partitions call resolves to InlineResponse200 and, like the blocking one,
        /// has no offset, limit, pageToken, pageSize or totalCount.
        /// </summary>
        Task<InlineResponse200> GetPersonalInformationVerificationDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        Task<ApiResponse<InlineResponse200>> GetPersonalInformationVerificationDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        Task<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange>> KeyChangesPersonalInformationVerificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        Task<ApiResponse<List<TrackedChangesRalvoBexPersonalInformationVerificationDescriptorKeyChange>>> KeyChangesPersonalInformationVerificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        /// <summary>
        /// Awaiting this Task gives no value. The AsyncWithHttpInfo form below yields
        /// Task&lt;ApiResponse&lt;Object&gt;&gt; for callers that need a result.
        /// </summary>
        Task PostPersonalInformationVerificationDescriptorAsync(RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);
    
        Task<ApiResponse<Object>> PostPersonalInformationVerificationDescriptorAsyncWithHttpInfo(RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor);
    
        Task PutPersonalInformationVerificationDescriptorAsync(string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);
    
        /// <summary>
        /// This is the last member. Its arguments match the blocking replace form in the same
        /// order: id, body, optional ifMatch.
        /// </summary>
        Task<ApiResponse<Object>> PutPersonalInformationVerificationDescriptorAsyncWithHttpInfo(string id, RalvoBexPersonalInformationVerificationDescriptor personalInformationVerificationDescriptor, string ifMatch = null);
    }
}
