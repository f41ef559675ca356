/*
 * Declares the client contract for program type descriptor resources as seven operations, each in
 * four shapes: blocking, blocking with an ApiResponse wrapper, Task-based, and Task-based with the
 * wrapper. The plain shapes give back only the payload, or nothing for delete, post and put. The
 * WithHttpInfo shapes return the same payload inside ApiResponse<T>. The three feed-style reads
 * share one paging and change-version parameter set, while the single-item calls take a string id.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// A call made through this interface type uses the null defaults declared here, not any
    /// defaults an implementing class declares, so keep the two in step. A member added here must
    /// also be added to every implementing class.
    /// </summary>
    public interface IProgramTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The void form and the ApiResponse&lt;Object&gt; form take identical arguments, so a
        /// caller switches between them only by whether it wants the wrapper back.
        /// </summary>
        void DeleteProgramTypeDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteProgramTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deleted-item feed, whose parameters match the list read apart from the descriptor id
        /// filter. Every filter is nullable, so an omitted value is distinct from zero or false:
        /// offset = null is not the same argument as offset = 0.
        /// </summary>
        List<TrackedChangesRalvoBexProgramTypeDescriptorDelete> DeletesProgramTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexProgramTypeDescriptorDelete>> DeletesProgramTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// programTypeDescriptorId is an int? filter, unlike the string id used by the single-item
        /// calls, so a value for one cannot be passed to the other without conversion.
        /// </summary>
        List<RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are both optional and default to null.
        /// </summary>
        RalvoBexProgramTypeDescriptor GetProgramTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The key-change feed has exactly the same parameter list as the deleted-item feed, so one
        /// set of offset, limit and change-version values can be passed to both.
        /// </summary>
        List<TrackedChangesRalvoBexProgramTypeDescriptorKeyChange> KeyChangesProgramTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexProgramTypeDescriptorKeyChange>> KeyChangesProgramTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the body, with no id and no ifMatch. Put, by contrast, takes the id as
        /// a separate argument besides the body.
        /// </summary>
        void PostProgramTypeDescriptor(RalvoBexProgramTypeDescriptor programTypeDescriptor);

        ApiResponse<Object> PostProgramTypeDescriptorWithHttpInfo(RalvoBexProgramTypeDescriptor programTypeDescriptor);
        void PutProgramTypeDescriptor(string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);

        ApiResponse<Object> PutProgramTypeDescriptorWithHttpInfo(string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members mirror the blocking ones one for one, with the same parameter lists
        /// and defaults. Void operations become Task, and value-returning ones become
        /// Task&lt;T&gt;.
        /// </summary>
        Task DeleteProgramTypeDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteProgramTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexProgramTypeDescriptorDelete>> DeletesProgramTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexProgramTypeDescriptorDelete>>> DeletesProgramTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<List<RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexProgramTypeDescriptor>>> GetProgramTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexProgramTypeDescriptor> GetProgramTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexProgramTypeDescriptor>> GetProgramTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexProgramTypeDescriptorKeyChange>> KeyChangesProgramTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexProgramTypeDescriptorKeyChange>>> KeyChangesProgramTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostProgramTypeDescriptorAsync(RalvoBexProgramTypeDescriptor programTypeDescriptor);

        Task<ApiResponse<Object>> PostProgramTypeDescriptorAsyncWithHttpInfo(RalvoBexProgramTypeDescriptor programTypeDescriptor);
        /// <summary>
        /// The argument order is id, body, ifMatch. id and ifMatch are both strings, so swapping
        /// their positions here would still compile against existing positional calls while binding
        /// the values the wrong way round.
        /// </summary>
        Task PutProgramTypeDescriptorAsync(string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutProgramTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexProgramTypeDescriptor programTypeDescriptor, string ifMatch = null);
    }
}
