/*
 * Declares the contract for working with RalvoBexProgramSponsorDescriptor records. The operations
 * are: delete one by id, list tracked deletions, list records, fetch one by id, list key changes,
 * create, and replace by id. Each operation comes in four forms: a blocking call returning the
 * payload, a blocking WithHttpInfo call returning it wrapped in ApiResponse, and a Task-returning
 * async twin of each. The interface holds no state and imposes no call order. Any implementer must
 * supply all twenty-eight members, so adding one here breaks every implementing class.
 */
using System;
using System.Collections.Generic;

using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites {
    /// <summary>
    /// Extends IApiAccessor, so an implementation must satisfy that interface's members as well as
    /// the twenty-eight declared below.
    /// </summary>
    public interface IProgramSponsorDescriptorsApi : IApiAccessor {
        /// <summary>
        /// ifMatch defaults to null, so a caller may pass only the id. The void return gives the
        /// caller nothing back; response data is reachable only through the WithHttpInfo form on
        /// the next line.
        /// </summary>
        void DeleteProgramSponsorDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt;, so the body comes back untyped. Object resolves
        /// through the using System directive above.
        /// </summary>
        ApiResponse<Object> DeleteProgramSponsorDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Every parameter is nullable and defaults to null. A call such as
        /// DeletesProgramSponsorDescriptors(limit: 10) sets only limit and leaves the other five
        /// null. The change-version bounds are long? while offset and limit are int?.
        /// </summary>
        List<TrackedChangesRalvoBexProgramSponsorDescriptorDelete> DeletesProgramSponsorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramSponsorDescriptorDelete>> DeletesProgramSponsorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same parameters as the Deletes list plus programSponsorDescriptorId, an int?
        /// placed just before snapshotIdentifier. Positional callers copying a Deletes call must
        /// account for that extra slot, so named arguments keep snapshotIdentifier from landing in
        /// the wrong parameter.
        /// </summary>
        List<RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is a string, while the list filter programSponsorDescriptorId is an int?, so a
        /// value used for one cannot be passed to the other without conversion.
        /// </summary>
        RalvoBexProgramSponsorDescriptor GetProgramSponsorDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameter list as the Deletes list; only the element type of the returned list
        /// differs.
        /// </summary>
        List<TrackedChangesRalvoBexProgramSponsorDescriptorKeyChange> KeyChangesProgramSponsorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexProgramSponsorDescriptorKeyChange>> KeyChangesProgramSponsorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id or ifMatch argument. That differs from Put
        /// below, which takes the id separately from the body.
        /// </summary>
        void PostProgramSponsorDescriptor (RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        ApiResponse<Object> PostProgramSponsorDescriptorWithHttpInfo (RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        /// <summary>
        /// The id comes first and the model second. ifMatch is last and optional, so
        /// PutProgramSponsorDescriptor(id, model) compiles with ifMatch left null.
        /// </summary>
        void PutProgramSponsorDescriptor(string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        ApiResponse<Object> PutProgramSponsorDescriptorWithHttpInfo (string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members mirror the blocking ones member for member, with identical parameters
        /// and defaults. A bare Task carries no payload, so the AsyncWithHttpInfo form on the next
        /// line is the awaitable way to obtain the ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramSponsorDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramSponsorDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramSponsorDescriptorDelete>> DeletesProgramSponsorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramSponsorDescriptorDelete>>> DeletesProgramSponsorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramSponsorDescriptor>>> GetProgramSponsorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexProgramSponsorDescriptorKeyChange>> KeyChangesProgramSponsorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexProgramSponsorDescriptorKeyChange>>> KeyChangesProgramSponsorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProgramSponsorDescriptorAsync(RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramSponsorDescriptorAsyncWithHttpInfo (RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        System.Threading.Tasks.Task PutProgramSponsorDescriptorAsync(string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramSponsorDescriptorAsyncWithHttpInfo (string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
    }  
}
