/*
 * Declares the same eight-operation client contract as IProgramCostDescriptorsApi, applied to
 * restraint category descriptors. Each operation has four forms: plain synchronous, synchronous
 * wrapped in ApiResponse, and async Task versions of both, so there are 32 methods in total. Read
 * operations return descriptor lists, single descriptors, TrackedChanges delete or key-change
 * records, or an InlineResponse200 partitions result. Writes (delete, post, put) return nothing in
 * their plain form and ApiResponse<Object> when wrapped. Every optional parameter is nullable and
 * defaults to null, so callers name only the filters they need.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v7.Models.Descriptors;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.v7.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class answers to that contract as well as the
    /// methods listed here.
    /// </summary>
    public interface IRestraintCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the required string id and an optional ifMatch. Because it returns void, callers
        /// that want the response object should use the WithHttpInfo variant.
        /// </summary>
        void DeleteRestraintCategoryDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Same arguments as the plain delete; the result is ApiResponse&lt;Object&gt; because no
        /// typed body comes back.
        /// </summary>
        ApiResponse< Object > DeleteRestraintCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Lists deleted restraint category records. It supports offset/limit paging and a min/max
        /// change-version pair, plus totalCount and useSnapshot, but has no pageToken or per-field
        /// filters.
        /// </summary>
        List<TrackedChangesEdfixcrdcRestraintCategoryDescriptorDelete> DeletesRestraintCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse< List<TrackedChangesEdfixcrdcRestraintCategoryDescriptorDelete> > DeletesRestraintCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Accepts both offset/limit and pageToken/pageSize paging, the change-version pair,
        /// totalCount, and a filter for each descriptor field. _namespace carries an underscore
        /// because namespace is a C# keyword.
        /// </summary>
        List<EdfixcrdcRestraintCategoryDescriptor> GetRestraintCategoryDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse< List<EdfixcrdcRestraintCategoryDescriptor> > GetRestraintCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Fetches one descriptor by its required id. ifNoneMatch and useSnapshot are optional and
        /// default to null.
        /// </summary>
        EdfixcrdcRestraintCategoryDescriptor GetRestraintCategoryDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Same arguments as the plain fetch; the descriptor arrives inside
        /// ApiResponse&lt;EdfixcrdcRestraintCategoryDescriptor&gt; instead of bare.
        /// </summary>
        ApiResponse< EdfixcrdcRestraintCategoryDescriptor > GetRestraintCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Replaces the paging parameters with a single number argument and keeps the list call's
        /// field filters. The result is InlineResponse200, not descriptor objects.
        /// </summary>
        InlineResponse200 GetRestraintCategoryDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse< InlineResponse200 > GetRestraintCategoryDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Parameter list matches DeletesRestraintCategoryDescriptors exactly; only the element
        /// type (KeyChange instead of Delete) differs.
        /// </summary>
        List<TrackedChangesEdfixcrdcRestraintCategoryDescriptorKeyChange> KeyChangesRestraintCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse< List<TrackedChangesEdfixcrdcRestraintCategoryDescriptorKeyChange> > KeyChangesRestraintCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Creates a record from the whole descriptor. There is no id or ifMatch argument, in
        /// contrast to the put method below.
        /// </summary>
        void PostRestraintCategoryDescriptor (EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor);

        ApiResponse< Object > PostRestraintCategoryDescriptorWithHttpInfo (EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor);

        /// <summary>
        /// Replaces a record. Both id and the descriptor body are required, and ifMatch is
        /// optional.
        /// </summary>
        void PutRestraintCategoryDescriptor (string id, EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor, string ifMatch = null);

        ApiResponse< Object > PutRestraintCategoryDescriptorWithHttpInfo (string id, EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// Each method from here to the end repeats a synchronous method above with the same
        /// parameters and defaults. Task stands in for void and Task&lt;T&gt; for a returned T.
        /// </summary>
        System.Threading.Tasks.Task DeleteRestraintCategoryDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task< ApiResponse< Object > > DeleteRestraintCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        System.Threading.Tasks.Task< List<TrackedChangesEdfixcrdcRestraintCategoryDescriptorDelete> > DeletesRestraintCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task< ApiResponse< List<TrackedChangesEdfixcrdcRestraintCategoryDescriptorDelete> > > DeletesRestraintCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Async list call with the same paging pairs and field filters as the synchronous one, so
        /// named-argument calls move between them unchanged.
        /// </summary>
        System.Threading.Tasks.Task< List<EdfixcrdcRestraintCategoryDescriptor> > GetRestraintCategoryDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse< List<EdfixcrdcRestraintCategoryDescriptor> > > GetRestraintCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task< EdfixcrdcRestraintCategoryDescriptor > GetRestraintCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse< EdfixcrdcRestraintCategoryDescriptor > > GetRestraintCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Async partitions call, still taking number rather than offset or page-token arguments.
        /// </summary>
        System.Threading.Tasks.Task< InlineResponse200 > GetRestraintCategoryDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse< InlineResponse200 > > GetRestraintCategoryDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task< List<TrackedChangesEdfixcrdcRestraintCategoryDescriptorKeyChange> > KeyChangesRestraintCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task< ApiResponse< List<TrackedChangesEdfixcrdcRestraintCategoryDescriptorKeyChange> > > KeyChangesRestraintCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Async create: takes only the descriptor, and the Task completes with no value.
        /// </summary>
        System.Threading.Tasks.Task PostRestraintCategoryDescriptorAsync (EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor);

        System.Threading.Tasks.Task< ApiResponse< Object > > PostRestraintCategoryDescriptorAsyncWithHttpInfo (EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor);

        System.Threading.Tasks.Task PutRestraintCategoryDescriptorAsync (string id, EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// Async wrapped replace: same id, body and optional ifMatch as the synchronous put,
        /// returning Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse< Object > > PutRestraintCategoryDescriptorAsyncWithHttpInfo (string id, EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor, string ifMatch = null);
    }

}
