/*
 * Declares the client contract for one descriptor resource. It covers eight operations: delete by
 * id, list deleted records, list with filters, fetch by id, partitions, list key changes, create
 * and replace. Each operation appears in four forms: a plain synchronous call, a synchronous
 * WithHttpInfo call that wraps the same result in ApiResponse, and Task-returning async versions
 * of both. Delete, post and put return nothing in their plain form, so their wrapped forms are
 * typed ApiResponse<Object>. Every filter and paging parameter is nullable with a null default, so
 * callers can pass any subset by name.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v7.Models.Descriptors;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.v7.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must meet that contract as well as the 32 methods
    /// declared here.
    /// </summary>
    public interface IProgramCostDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; ifMatch defaults to null when omitted. The return type is void, so
        /// a caller that needs the response itself must use the WithHttpInfo form.
        /// </summary>
        void DeleteProgramCostDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Takes the same arguments as the plain delete and returns ApiResponse&lt;Object&gt;,
        /// because a delete produces no typed payload.
        /// </summary>
        ApiResponse< Object > DeleteProgramCostDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Returns deleted records as TrackedChangesEdfixcrdcProgramCostDescriptorDelete items.
        /// Paging is offset and limit only, with no pageToken or pageSize, and there are no
        /// per-field filters, unlike GetProgramCostDescriptors.
        /// </summary>
        List<TrackedChangesEdfixcrdcProgramCostDescriptorDelete> DeletesProgramCostDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse< List<TrackedChangesEdfixcrdcProgramCostDescriptorDelete> > DeletesProgramCostDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Has the widest parameter list in the interface. It accepts two paging styles side by
        /// side (offset/limit and pageToken/pageSize), the change-version pair, totalCount, and one
        /// filter per descriptor field. The leading underscore on _namespace is needed because
        /// namespace is a reserved C# keyword.
        /// </summary>
        List<EdfixcrdcProgramCostDescriptor> GetProgramCostDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse< List<EdfixcrdcProgramCostDescriptor> > GetProgramCostDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Returns a single descriptor rather than a list. id is required, while ifNoneMatch and
        /// useSnapshot may be left null.
        /// </summary>
        EdfixcrdcProgramCostDescriptor GetProgramCostDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse< EdfixcrdcProgramCostDescriptor > GetProgramCostDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes number in place of any offset, limit or token parameter, but otherwise uses the
        /// same field filters as the list call. It returns an InlineResponse200 rather than
        /// descriptor objects.
        /// </summary>
        InlineResponse200 GetProgramCostDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse< InlineResponse200 > GetProgramCostDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Has exactly the same parameters as DeletesProgramCostDescriptors; only the element type
        /// of the returned list differs.
        /// </summary>
        List<TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange> KeyChangesProgramCostDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse< List<TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange> > KeyChangesProgramCostDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Takes the full descriptor and nothing else. Unlike the put method, it has no id or
        /// ifMatch argument.
        /// </summary>
        void PostProgramCostDescriptor (EdfixcrdcProgramCostDescriptor programCostDescriptor);

        ApiResponse< Object > PostProgramCostDescriptorWithHttpInfo (EdfixcrdcProgramCostDescriptor programCostDescriptor);

        /// <summary>
        /// Needs both the id and the full descriptor body, with ifMatch optional. The plain form
        /// returns nothing.
        /// </summary>
        void PutProgramCostDescriptor (string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);

        ApiResponse< Object > PutProgramCostDescriptorWithHttpInfo (string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);

        /// <summary>
        /// From here on, each method repeats a synchronous one above with identical parameters and
        /// defaults. It returns Task where the synchronous form is void, and Task&lt;T&gt; where it
        /// returns T.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramCostDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task< ApiResponse< Object > > DeleteProgramCostDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        System.Threading.Tasks.Task< List<TrackedChangesEdfixcrdcProgramCostDescriptorDelete> > DeletesProgramCostDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task< ApiResponse< List<TrackedChangesEdfixcrdcProgramCostDescriptorDelete> > > DeletesProgramCostDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Has the same two paging styles and field filters as the synchronous list call, so the
        /// same named arguments work in both.
        /// </summary>
        System.Threading.Tasks.Task< List<EdfixcrdcProgramCostDescriptor> > GetProgramCostDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse< List<EdfixcrdcProgramCostDescriptor> > > GetProgramCostDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task< EdfixcrdcProgramCostDescriptor > GetProgramCostDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse< EdfixcrdcProgramCostDescriptor > > GetProgramCostDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Async partitions call; like its synchronous form, it pages by number rather than offset
        /// or token.
        /// </summary>
        System.Threading.Tasks.Task< InlineResponse200 > GetProgramCostDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task<ApiResponse< InlineResponse200 > > GetProgramCostDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task< List<TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange> > KeyChangesProgramCostDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task< ApiResponse< List<TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange> > > KeyChangesProgramCostDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        System.Threading.Tasks.Task PostProgramCostDescriptorAsync (EdfixcrdcProgramCostDescriptor programCostDescriptor);

        System.Threading.Tasks.Task< ApiResponse< Object > > PostProgramCostDescriptorAsyncWithHttpInfo (EdfixcrdcProgramCostDescriptor programCostDescriptor);

        /// <summary>
        /// Async replace: id and descriptor are required, ifMatch is optional, and the Task carries
        /// no result value.
        /// </summary>
        System.Threading.Tasks.Task PutProgramCostDescriptorAsync (string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse< Object > > PutProgramCostDescriptorAsyncWithHttpInfo (string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);
    }

}
