/*
 * Declares the client contract for program cost descriptors: create, replace, delete by id, read
 * one record or a page, and read two change feeds. EdfixcrdcProgramCostDescriptor goes in on Post
 * and Put and comes back from the reads, while the feeds return TrackedChanges record lists.
 * Nothing here keeps state or fixes an order of calls.
 */
using System;
using System.Collections.Generic;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Same shape as the program characteristic contract, but for the program cost code list, whose
    /// model and tracked-change types use the Edfixcrdc prefix instead of RalvoBex. Keep all four
    /// forms of each call in step when a parameter changes.
    /// </summary>
    public interface IProgramCostDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// This form returns nothing, so a caller that needs the ApiResponse must use the
        /// WithHttpInfo sibling or its Task counterpart.
        /// </summary>
        void DeleteProgramCostDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteProgramCostDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesEdfixcrdcProgramCostDescriptorDelete records, which are a
        /// different type from the one the list read returns.
        /// </summary>
        List<TrackedChangesEdfixcrdcProgramCostDescriptorDelete> DeletesProgramCostDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesEdfixcrdcProgramCostDescriptorDelete>> DeletesProgramCostDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is bool? rather than bool, so null, true and false are three distinct values
        /// a caller can pass; the extra programCostDescriptorId filter is int?, like offset and
        /// limit.
        /// </summary>
        List<EdfixcrdcProgramCostDescriptor> GetProgramCostDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCostDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<EdfixcrdcProgramCostDescriptor>> GetProgramCostDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCostDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The string id here and the int? programCostDescriptorId filter are separate parameters
        /// of different types, and the caller must convert between them.
        /// </summary>
        EdfixcrdcProgramCostDescriptor GetProgramCostDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<EdfixcrdcProgramCostDescriptor> GetProgramCostDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its six arguments, in the same order, with the deletes feed, so a call to one can
        /// target the other by changing only the method name and the result type.
        /// </summary>
        List<TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange> KeyChangesProgramCostDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange>> KeyChangesProgramCostDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has no id or ifMatch argument, so the model is its only input.
        /// </summary>
        void PostProgramCostDescriptor(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        ApiResponse<Object> PostProgramCostDescriptorWithHttpInfo(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        /// <summary>
        /// The argument order is id, model, ifMatch; because ifMatch is optional and last,
        /// two-argument calls keep compiling if it is left out.
        /// </summary>
        void PutProgramCostDescriptor(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);
        ApiResponse<Object> PutProgramCostDescriptorWithHttpInfo(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task forms start here and repeat the fourteen blocking members above, in the same
        /// order and with the same arguments.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramCostDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramCostDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesEdfixcrdcProgramCostDescriptorDelete>> DeletesProgramCostDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesEdfixcrdcProgramCostDescriptorDelete>>> DeletesProgramCostDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<EdfixcrdcProgramCostDescriptor>> GetProgramCostDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCostDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields an ApiResponse that wraps the same list type
        /// GetProgramCostDescriptorsAsync returns directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcProgramCostDescriptor>>> GetProgramCostDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCostDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<EdfixcrdcProgramCostDescriptor> GetProgramCostDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<EdfixcrdcProgramCostDescriptor>> GetProgramCostDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange>> KeyChangesProgramCostDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange>>> KeyChangesProgramCostDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Completes without a value; only its WithHttpInfo sibling yields an
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostProgramCostDescriptorAsync(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramCostDescriptorAsyncWithHttpInfo(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        System.Threading.Tasks.Task PutProgramCostDescriptorAsync(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramCostDescriptorAsyncWithHttpInfo(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);
    }
}
