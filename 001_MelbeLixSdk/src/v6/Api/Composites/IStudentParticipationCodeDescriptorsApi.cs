/*
 * Declares the client contract for one composite model type, imported through the CompositeModels
 * alias. Every operation comes as a pair. The plain form returns the model, a list, or nothing,
 * and the WithHttpInfo form returns ApiResponse of that payload, or of object where the plain form
 * returns nothing. The asynchronous region mirrors the synchronous one member for member, using
 * Task or Task<T> in place of the direct return. The list calls share one set of optional,
 * nullable paging and change-version arguments.
 */
using MelbeLix.Sdk.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CompositeModels = MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// An implementer must supply all 28 members, 14 synchronous and 14 asynchronous, along with
    /// whatever IApiAccessor itself declares.
    /// </summary>
    public interface IStudentParticipationCodeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The id is required, while ifMatch defaults to null and may be omitted. A call made
        /// through this interface type uses the defaults declared here, even if an implementing
        /// class declares different ones.
        /// </summary>
        void DeleteStudentParticipationCodeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Object and object name the same type, so this return matches the
        /// ApiResponse&lt;object&gt; of the other WithHttpInfo members that have no body.
        /// </summary>
        ApiResponse<Object> DeleteStudentParticipationCodeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every argument is optional. default(int?), default(long?) and default(bool?) are all
        /// null, so a bare call passes six nulls. In positional calls, snapshotIdentifier is the
        /// sixth argument here.
        /// </summary>
        List<CompositeModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorDelete> DeletesStudentParticipationCodeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<CompositeModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorDelete>> DeletesStudentParticipationCodeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same arguments as the deletes list, plus studentParticipationCodeDescriptorId
        /// inserted before snapshotIdentifier, which therefore moves to seventh place. Passing
        /// trailing arguments by name keeps calls correct if parameters are added or reordered.
        /// </summary>
        List<CompositeModels.RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentParticipationCodeDescriptorId = default(int?), string snapshotIdentifier = null);
        ApiResponse<List<CompositeModels.RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentParticipationCodeDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Returns one model rather than a list. The id is required, and ifNoneMatch and
        /// snapshotIdentifier default to null.
        /// </summary>
        CompositeModels.RalvoBexStudentParticipationCodeDescriptor GetStudentParticipationCodeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<CompositeModels.RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same six parameters, in the same order, as
        /// DeletesStudentParticipationCodeDescriptors. Only the element type of the returned list
        /// differs.
        /// </summary>
        List<CompositeModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorKeyChange> KeyChangesStudentParticipationCodeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        ApiResponse<List<CompositeModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorKeyChange>> KeyChangesStudentParticipationCodeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Takes the whole model and returns nothing. Put, by contrast, takes the id separately
        /// before the model, plus an optional ifMatch. A caller needing more than completion uses
        /// the WithHttpInfo variant.
        /// </summary>
        void PostStudentParticipationCodeDescriptor(CompositeModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        ApiResponse<object> PostStudentParticipationCodeDescriptorWithHttpInfo(CompositeModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        void PutStudentParticipationCodeDescriptor(string id, CompositeModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        ApiResponse<object> PutStudentParticipationCodeDescriptorWithHttpInfo(string id, CompositeModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each asynchronous member keeps the parameters and defaults of its synchronous
        /// counterpart. A void operation becomes Task and a returned T becomes Task&lt;T&gt;, and
        /// the name suffix places Async before WithHttpInfo.
        /// </summary>
        Task DeleteStudentParticipationCodeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentParticipationCodeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<CompositeModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorDelete>> DeletesStudentParticipationCodeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task<ApiResponse<List<CompositeModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorDelete>>> DeletesStudentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting yields the list. studentParticipationCodeDescriptorId is the only filter in
        /// this file beyond the paging and change-version arguments.
        /// </summary>
        Task<List<CompositeModels.RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentParticipationCodeDescriptorId = default(int?), string snapshotIdentifier = null);
        Task<ApiResponse<List<CompositeModels.RalvoBexStudentParticipationCodeDescriptor>>> GetStudentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentParticipationCodeDescriptorId = default(int?), string snapshotIdentifier = null);
        Task<CompositeModels.RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<CompositeModels.RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<CompositeModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorKeyChange>> KeyChangesStudentParticipationCodeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task<ApiResponse<List<CompositeModels.TrackedChangesRalvoBexStudentParticipationCodeDescriptorKeyChange>>> KeyChangesStudentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), string snapshotIdentifier = null);
        Task PostStudentParticipationCodeDescriptorAsync(CompositeModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        Task<ApiResponse<object>> PostStudentParticipationCodeDescriptorAsyncWithHttpInfo(CompositeModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        /// <summary>
        /// Optional-parameter defaults are compiled into each call site, so a changed ifMatch
        /// default reaches callers only after they are rebuilt.
        /// </summary>
        Task PutStudentParticipationCodeDescriptorAsync(string id, CompositeModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentParticipationCodeDescriptorAsyncWithHttpInfo(string id, CompositeModels.RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
