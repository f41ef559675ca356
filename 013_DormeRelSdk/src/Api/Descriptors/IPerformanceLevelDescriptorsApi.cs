/*
 * Declares what a client object offers for RalvoBexPerformanceLevelDescriptor items. The eight
 * operations are delete by id, list tracked deletes, list with filters, get by id, get partitions,
 * list key changes, create, and replace. Each operation appears in four forms that share one
 * parameter list and the same defaults: a blocking call, a blocking call returning an ApiResponse
 * wrapper, a Task, and a Task of that wrapper. The interface holds no state and requires no call
 * order; its members are added to whatever IApiAccessor requires.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// An implementing class must provide all 32 members here plus the inherited ones. Adding a
    /// member, even one whose parameters all have defaults, stops every existing implementer from
    /// compiling until it adds that member too.
    /// </summary>
    public interface IPerformanceLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The plain form returns void, so a caller that needs the ApiResponse&lt;Object&gt; result
        /// must call the WithHttpInfo form below. ifMatch defaults to null, so passing only the id
        /// is a valid call.
        /// </summary>
        void DeletePerformanceLevelDescriptorById(string id, string ifMatch = null);
    
        ApiResponse<Object> DeletePerformanceLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
    
        /// <summary>
        /// Paging here uses only offset and limit: there is no pageToken or pageSize and no field
        /// filter. The change-version bounds are long, so values above int.MaxValue can be passed.
        /// </summary>
        List<TrackedChangesRalvoBexPerformanceLevelDescriptorDelete> DeletesPerformanceLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        ApiResponse<List<TrackedChangesRalvoBexPerformanceLevelDescriptorDelete>> DeletesPerformanceLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        /// <summary>
        /// Both paging pairs (offset/limit and pageToken/pageSize), the change-version bounds, and
        /// one filter per descriptor field appear together. _namespace keeps its underscore because
        /// namespace is a reserved C# keyword. A call such as GetPerformanceLevelDescriptors(limit:
        /// 25, codeValue: "A") leaves the other thirteen arguments at null.
        /// </summary>
        List<RalvoBexPerformanceLevelDescriptor> GetPerformanceLevelDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        ApiResponse<List<RalvoBexPerformanceLevelDescriptor>> GetPerformanceLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        /// <summary>
        /// Takes ifNoneMatch, whereas the delete and replace members take ifMatch. It returns one
        /// descriptor rather than a list.
        /// </summary>
        RalvoBexPerformanceLevelDescriptor GetPerformanceLevelDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
    
        ApiResponse<RalvoBexPerformanceLevelDescriptor> GetPerformanceLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
    
        /// <summary>
        /// Keeps the field filters, change-version bounds and useSnapshot of the list query. It
        /// drops all four paging arguments and totalCount, takes an int? number instead, and
        /// returns InlineResponse200.
        /// </summary>
        InlineResponse200 GetPerformanceLevelDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        ApiResponse<InlineResponse200> GetPerformanceLevelDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        /// <summary>
        /// The parameter list matches the tracked-deletes query exactly; only the element type of
        /// the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexPerformanceLevelDescriptorKeyChange> KeyChangesPerformanceLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        ApiResponse<List<TrackedChangesRalvoBexPerformanceLevelDescriptorKeyChange>> KeyChangesPerformanceLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        /// <summary>
        /// Takes just the descriptor body, with no id and no ifMatch argument.
        /// </summary>
        void PostPerformanceLevelDescriptor(RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor);
    
        ApiResponse<Object> PostPerformanceLevelDescriptorWithHttpInfo(RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor);
    
        /// <summary>
        /// The id comes before the body and ifMatch comes last. Every form of this operation,
        /// blocking or Task-based, keeps that order.
        /// </summary>
        void PutPerformanceLevelDescriptor(string id, RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor, string ifMatch = null);
    
        ApiResponse<Object> PutPerformanceLevelDescriptorWithHttpInfo(string id, RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor, string ifMatch = null);
    
        /// <summary>
        /// The eight operations repeat from here as Task-returning members with the same
        /// parameters. In the wrapped forms Async comes before WithHttpInfo, so names must be
        /// written in that order when calling or implementing them.
        /// </summary>
        Task DeletePerformanceLevelDescriptorByIdAsync(string id, string ifMatch = null);
    
        Task<ApiResponse<Object>> DeletePerformanceLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
    
        Task<List<TrackedChangesRalvoBexPerformanceLevelDescriptorDelete>> DeletesPerformanceLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        Task<ApiResponse<List<TrackedChangesRalvoBexPerformanceLevelDescriptorDelete>>> DeletesPerformanceLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        Task<List<RalvoBexPerformanceLevelDescriptor>> GetPerformanceLevelDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        /// <summary>
        /// C# takes optional-parameter defaults from the type named at the call site. Calls made
        /// through this interface therefore get these null defaults even if an implementing class
        /// declares other values.
        /// </summary>
        Task<ApiResponse<List<RalvoBexPerformanceLevelDescriptor>>> GetPerformanceLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        Task<RalvoBexPerformanceLevelDescriptor> GetPerformanceLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
    
        Task<ApiResponse<RalvoBexPerformanceLevelDescriptor>> GetPerformanceLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
    
        Task<InlineResponse200> GetPerformanceLevelDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        Task<ApiResponse<InlineResponse200>> GetPerformanceLevelDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
    
        Task<List<TrackedChangesRalvoBexPerformanceLevelDescriptorKeyChange>> KeyChangesPerformanceLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        Task<ApiResponse<List<TrackedChangesRalvoBexPerformanceLevelDescriptorKeyChange>>> KeyChangesPerformanceLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
    
        Task PostPerformanceLevelDescriptorAsync(RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor);
    
        Task<ApiResponse<Object>> PostPerformanceLevelDescriptorAsyncWithHttpInfo(RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor);
    
        Task PutPerformanceLevelDescriptorAsync(string id, RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor, string ifMatch = null);
    
        /// <summary>
        /// This is the last of the 32 members. Changing a parameter here without changing its
        /// blocking counterpart would make the two forms of the replace operation disagree.
        /// </summary>
        Task<ApiResponse<Object>> PutPerformanceLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexPerformanceLevelDescriptor performanceLevelDescriptor, string ifMatch = null);
    }
}
