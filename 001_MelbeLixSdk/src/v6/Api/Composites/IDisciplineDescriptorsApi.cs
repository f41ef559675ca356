/*
 * Declares what a discipline descriptor client must provide: seven operations, each in four forms.
 * The operations are delete, get and put by id, a post taking a RalvoBexDisciplineDescriptor, a
 * filtered list getter, and two listings of TrackedChanges delete and key-change records. Each
 * operation comes as a synchronous method and as a Task-returning method. Each of those has a
 * plain form and a WithHttpInfo form, which returns NorlaNix.Client.ApiResponse around the same
 * payload, or around Object when the plain form is void. The base IApiAccessor comes through the
 * REST alias for MelbeLix.Sdk.Client, while every model and response type is written fully
 * qualified under NorlaNix, so both namespaces must resolve.
 */
using System;
using System.Threading.Tasks;
using REST = MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Any implementing class must supply all 28 members, so adding a member here breaks every
    /// existing implementation until it gains the new method too.
    /// </summary>
    public interface IDisciplineDescriptorsApi : REST.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Only id is required. ifMatch defaults to null, so omitting it and passing null
        /// explicitly look the same to the implementation.
        /// </summary>
        void DeleteDisciplineDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void form, but returns an ApiResponse&lt;Object&gt;, so the
        /// caller can inspect the response wrapper instead of getting nothing back.
        /// </summary>
        NorlaNix.Client.ApiResponse<Object> DeleteDisciplineDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked delete records rather than descriptor models. All six parameters are
        /// nullable with null defaults. C# copies default values into each call site at compile
        /// time, so changing a default here only reaches callers once they are recompiled.
        /// </summary>
        System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineDescriptorDelete> DeletesDisciplineDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineDescriptorDelete>> DeletesDisciplineDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the two change listings, this getter adds disciplineDescriptorId, an int? filter,
        /// just before snapshotIdentifier. A positional caller passing snapshotIdentifier must
        /// therefore fill six arguments ahead of it, and named arguments avoid miscounting.
        /// </summary>
        System.Collections.Generic.List<NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor> GetDisciplineDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);
        NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up by a string id, whereas the list filter takes an int? descriptor id, so the two
        /// identifiers are not interchangeable types.
        /// </summary>
        NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor GetDisciplineDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        NorlaNix.Client.ApiResponse<NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor> GetDisciplineDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has exactly the parameter list of DeletesDisciplineDescriptors and differs only in the
        /// returned record type, so paging code written for one fits the other.
        /// </summary>
        System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineDescriptorKeyChange> KeyChangesDisciplineDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineDescriptorKeyChange>> KeyChangesDisciplineDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostDisciplineDescriptor (NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor disciplineDescriptor);
        NorlaNix.Client.ApiResponse<Object> PostDisciplineDescriptorWithHttpInfo (NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor disciplineDescriptor);
        /// <summary>
        /// Both id and the model are required and have no defaults. The model type is shared with
        /// the post and get methods, so changing it touches all of them.
        /// </summary>
        void PutDisciplineDescriptor (string id, NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
        NorlaNix.Client.ApiResponse<Object> PutDisciplineDescriptorWithHttpInfo (string id, NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// The async region mirrors the synchronous one member for member with identical parameter
        /// lists. A void operation becomes a non-generic Task, and a returned T becomes
        /// Task&lt;T&gt;.
        /// </summary>
        Task DeleteDisciplineDescriptorByIdAsync (string id, string ifMatch = null);
        Task<NorlaNix.Client.ApiResponse<Object>> DeleteDisciplineDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineDescriptorDelete>> DeletesDisciplineDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineDescriptorDelete>>> DeletesDisciplineDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);
        Task<NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor>>> GetDisciplineDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? disciplineDescriptorId = null, string snapshotIdentifier = null);
        Task<NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor> GetDisciplineDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<NorlaNix.Client.ApiResponse<NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor>> GetDisciplineDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineDescriptorKeyChange>> KeyChangesDisciplineDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<NorlaNix.Client.ApiResponse<System.Collections.Generic.List<NorlaNix.v6.Models.Composites.TrackedChangesRalvoBexDisciplineDescriptorKeyChange>>> KeyChangesDisciplineDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostDisciplineDescriptorAsync (NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor disciplineDescriptor);
        Task<NorlaNix.Client.ApiResponse<Object>> PostDisciplineDescriptorAsyncWithHttpInfo (NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor disciplineDescriptor);
        Task PutDisciplineDescriptorAsync (string id, NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
        /// <summary>
        /// Like every async wrapper form here, the name puts Async before WithHttpInfo. The
        /// Object-typed ApiResponse arrives only after the Task is awaited.
        /// </summary>
        Task<NorlaNix.Client.ApiResponse<Object>> PutDisciplineDescriptorAsyncWithHttpInfo (string id, NorlaNix.v6.Models.Composites.RalvoBexDisciplineDescriptor disciplineDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
