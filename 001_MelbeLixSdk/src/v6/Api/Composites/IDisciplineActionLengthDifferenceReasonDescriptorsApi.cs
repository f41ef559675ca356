/*
 * Defines the calls for reading and changing DisciplineActionLengthDifferenceReasonDescriptor
 * resources: delete by id, list tracked deletions, query a list, fetch by id, list key changes,
 * create, and replace. Each operation comes in four forms: a blocking call that returns only the
 * payload or nothing, a blocking WithHttpInfo call that returns an ApiResponse wrapper, and a
 * Task-returning async twin of each. Callers typed against this interface depend on all four
 * forms, so a parameter added to one form has to be added to the other three. No shared state or
 * call order is set here, and every optional parameter defaults to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;


namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation has to meet that contract as well as the
    /// descriptor operations below.
    /// </summary>
    public interface IDisciplineActionLengthDifferenceReasonDescriptorsApi : IApiAccessor
    {

        /// <summary>
        /// The void form gives the caller no status or headers; use the WithHttpInfo form below
        /// when those are needed. The ifMatch argument is optional and defaults to null.
        /// </summary>
        void DeleteDisciplineActionLengthDifferenceReasonDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; rather than a typed body because deleting yields no
        /// model, and the wrapper is what carries the response details.
        /// </summary>
        ApiResponse<Object> DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The async forms take the same arguments in the same order as their blocking twins, so a
        /// call can switch between them without reordering arguments.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineActionLengthDifferenceReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Offset and limit are both int?, and minChangeVersion and maxChangeVersion are both
        /// long?, so swapping two of them in a positional call still compiles; named arguments
        /// avoid that mistake.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete> DeletesDisciplineActionLengthDifferenceReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorDelete>>> DeletesDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The descriptor filter here is an int? key, while the by-id lookup below takes a string
        /// id; the two are different parameters and should not be mixed up. The snapshotIdentifier
        /// argument sits last, after the filters.
        /// </summary>
        List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>>> GetDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineActionLengthDifferenceReasonDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes a required string id, plus an optional ifNoneMatch and snapshotIdentifier, and
        /// returns a single model rather than a list.
        /// </summary>
        RalvoBexDisciplineActionLengthDifferenceReasonDescriptor GetDisciplineActionLengthDifferenceReasonDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineActionLengthDifferenceReasonDescriptor>> GetDisciplineActionLengthDifferenceReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same paging and change-version arguments as the deletes listing, but its items
        /// are KeyChange records instead of Delete records.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange> KeyChangesDisciplineActionLengthDifferenceReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>> KeyChangesDisciplineActionLengthDifferenceReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>> KeyChangesDisciplineActionLengthDifferenceReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineActionLengthDifferenceReasonDescriptorKeyChange>>> KeyChangesDisciplineActionLengthDifferenceReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates a resource from the body alone; unlike Put, it takes no id and no ifMatch
        /// argument.
        /// </summary>
        void PostDisciplineActionLengthDifferenceReasonDescriptor(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);

        ApiResponse<Object> PostDisciplineActionLengthDifferenceReasonDescriptorWithHttpInfo(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);

        System.Threading.Tasks.Task PostDisciplineActionLengthDifferenceReasonDescriptorAsync(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineActionLengthDifferenceReasonDescriptorAsyncWithHttpInfo(RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor);

        /// <summary>
        /// The id comes first, then the body, then the optional ifMatch, which defaults to null.
        /// This order is the same in all four Put forms.
        /// </summary>
        void PutDisciplineActionLengthDifferenceReasonDescriptor(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);

        ApiResponse<Object> PutDisciplineActionLengthDifferenceReasonDescriptorWithHttpInfo(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task PutDisciplineActionLengthDifferenceReasonDescriptorAsync(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineActionLengthDifferenceReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexDisciplineActionLengthDifferenceReasonDescriptor disciplineActionLengthDifferenceReasonDescriptor, string ifMatch = null);

    }
}
