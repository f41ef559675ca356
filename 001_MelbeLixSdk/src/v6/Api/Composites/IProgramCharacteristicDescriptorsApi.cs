/*
 * Declares the client contract for a collection of RalvoBexProgramCharacteristicDescriptor
 * records. It covers deleting one record by id, listing tracked deletions, listing records,
 * reading one record by id, listing key changes, creating a record and replacing one. Every
 * operation appears in four forms: a blocking call, a blocking call whose name ends in
 * WithHttpInfo and returns an ApiResponse wrapper, and the same two as Task-returning Async
 * methods. A change to one form must be repeated in the other three. Every optional parameter
 * defaults to null, so callers pass only the values they need.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must also provide every member that interface
    /// declares. Code that holds an IApiAccessor reference can be given an instance of this
    /// interface.
    /// </summary>
    public interface IProgramCharacteristicDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing and takes the id as a string, while the list read's
        /// programCharacteristicDescriptorId filter is an int?, so the two ways of naming a record
        /// are not interchangeable without conversion.
        /// </summary>
        void DeleteProgramCharacteristicDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same arguments as the call above, but returns ApiResponse&lt;Object&gt;, the wrapper
        /// that every void operation in this interface uses in its WithHttpInfo form.
        /// </summary>
        ApiResponse<Object> DeleteProgramCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete records.
        /// Its six nullable parameters match, in name, type and order, those of the key-change
        /// query, so code that builds one argument set can pass it to both.
        /// </summary>
        List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete> DeletesProgramCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete>> DeletesProgramCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the deletion query's first five parameters, then
        /// programCharacteristicDescriptorId, then snapshotIdentifier. Because all seven are
        /// optional, a positional call that sets only snapshotIdentifier must fill all six slots
        /// before it, so named arguments avoid misplaced values.
        /// </summary>
        List<RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Reads a single record by its string id; ifNoneMatch and snapshotIdentifier are both
        /// optional and default to null.
        /// </summary>
        RalvoBexProgramCharacteristicDescriptor GetProgramCharacteristicDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange> KeyChangesProgramCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange>> KeyChangesProgramCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the record and returns nothing. Put below also takes the target id and
        /// the same optional ifMatch parameter that the delete call accepts.
        /// </summary>
        void PostProgramCharacteristicDescriptor(RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        ApiResponse<Object> PostProgramCharacteristicDescriptorWithHttpInfo(RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        void PutProgramCharacteristicDescriptor(string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
        ApiResponse<Object> PutProgramCharacteristicDescriptorWithHttpInfo(string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async methods repeat the blocking ones above with identical parameters and defaults,
        /// returning Task in place of void and Task&lt;T&gt; in place of T.
        /// </summary>
        Task DeleteProgramCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteProgramCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete>> DeletesProgramCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorDelete>>> DeletesProgramCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexProgramCharacteristicDescriptor>>> GetProgramCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexProgramCharacteristicDescriptor> GetProgramCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexProgramCharacteristicDescriptor>> GetProgramCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange>> KeyChangesProgramCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexProgramCharacteristicDescriptorKeyChange>>> KeyChangesProgramCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostProgramCharacteristicDescriptorAsync(RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        Task<ApiResponse<Object>> PostProgramCharacteristicDescriptorAsyncWithHttpInfo(RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor);
        Task PutProgramCharacteristicDescriptorAsync(string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutProgramCharacteristicDescriptorAsyncWithHttpInfo(string id, RalvoBexProgramCharacteristicDescriptor programCharacteristicDescriptor, string ifMatch = null);
    }
}
