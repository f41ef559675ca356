/*
 * Declares the blocking and Task-returning calls a client exposes for RalvoBexDisciplineDescriptor
 * records. These cover removing, listing, fetching, creating and replacing records, plus two read
 * calls that return tracked-change records instead of the records themselves. Each operation has a
 * plain method and a WithHttpInfo twin that returns ApiResponse of the same payload, with Object
 * used where the plain form returns nothing. Each of those two also has an Async counterpart that
 * returns a Task. Every optional parameter defaults to null, so a caller passes only what it
 * needs.
 */
using Polly;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Seven operations, each in plain, WithHttpInfo, Async and AsyncWithHttpInfo forms, give the
    /// 28 members below. An implementer must supply all of them as well as whatever IApiAccessor
    /// requires.
    /// </summary>
    public interface IDisciplineDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the two calls that act on an existing record by id, this delete and the Put further
        /// down, take ifMatch. Neither takes snapshotIdentifier, which appears only on the read
        /// calls.
        /// </summary>
        void DeleteDisciplineDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteDisciplineDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Deletes and KeyChanges share the same six parameters and offer no record filters. They
        /// differ only in element type, TrackedChangesRalvoBexDisciplineDescriptorDelete versus the
        /// KeyChange type, and neither returns RalvoBexDisciplineDescriptor itself.
        /// </summary>
        List<TrackedChangesRalvoBexDisciplineDescriptorDelete> DeletesDisciplineDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineDescriptorDelete>> DeletesDisciplineDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// disciplineDescriptorId is an int? filter, while the ById calls take a string id, so the
        /// two identifiers are not interchangeable at the type level. The parameters are
        /// positional, so a caller who wants only snapshotIdentifier must pass the six before it or
        /// use a named argument. Inserting a parameter ahead of it would shift existing positional
        /// calls.
        /// </summary>
        List<RalvoBexDisciplineDescriptor> GetDisciplineDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch is offered on this single-record read only; none of the list reads has it.
        /// </summary>
        RalvoBexDisciplineDescriptor GetDisciplineDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexDisciplineDescriptor> GetDisciplineDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexDisciplineDescriptorKeyChange> KeyChangesDisciplineDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexDisciplineDescriptorKeyChange>> KeyChangesDisciplineDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model, with no id or ifMatch. Put takes the id as a separate string,
        /// so nothing in its signature ties that id to the model's contents.
        /// </summary>
        void PostDisciplineDescriptor (RalvoBexDisciplineDescriptor disciplineDescriptor);
        ApiResponse<Object> PostDisciplineDescriptorWithHttpInfo (RalvoBexDisciplineDescriptor disciplineDescriptor);
        void PutDisciplineDescriptor (string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
        ApiResponse<Object> PutDisciplineDescriptorWithHttpInfo (string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
        /// <summary>
        /// In C#, the default values applied are those of the type a call is made through. Code
        /// calling via this interface therefore gets these null defaults whatever the implementing
        /// class declares.
        /// </summary>
        System.Threading.Tasks.Task DeleteDisciplineDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteDisciplineDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineDescriptorDelete>> DeletesDisciplineDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineDescriptorDelete>>> DeletesDisciplineDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexDisciplineDescriptor>>> GetDisciplineDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexDisciplineDescriptor> GetDisciplineDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexDisciplineDescriptorKeyChange>> KeyChangesDisciplineDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexDisciplineDescriptorKeyChange>>> KeyChangesDisciplineDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostDisciplineDescriptorAsync (RalvoBexDisciplineDescriptor disciplineDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostDisciplineDescriptorAsyncWithHttpInfo (RalvoBexDisciplineDescriptor disciplineDescriptor);
        System.Threading.Tasks.Task PutDisciplineDescriptorAsync (string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutDisciplineDescriptorAsyncWithHttpInfo (string id, RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
    }
}
