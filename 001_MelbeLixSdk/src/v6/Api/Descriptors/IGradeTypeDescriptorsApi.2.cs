/*
 * Declares the client contract for grade type descriptor objects (RalvoBexGradeTypeDescriptor):
 * delete, get, post and put of a single object, plus paged lists of descriptors, of delete entries
 * and of key-change entries. Each operation comes in four shapes: a plain synchronous call, a
 * synchronous WithHttpInfo call that returns the same payload wrapped in ApiResponse, and
 * Task-returning async versions of both. Nothing in the contract links one call to another, so no
 * call order is imposed on callers. Every query argument is nullable and defaults to null, so a
 * caller passes only what it needs.
 */
using System.Collections.Generic;

using Newtonsoft.Json.Linq;
using RestSharp;
using MelbeLix.Sdk.v6.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class must satisfy both contracts. Adding or
    /// changing any member here breaks every implementation until it is updated to match.
    /// </summary>
    public interface IGradeTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        
        
        #region Synchronous Operations
        
        
        /// <summary>
        /// Returns nothing. A caller that needs the wrapped response must use the WithHttpInfo form
        /// below. The id is a string here, while the list getter filters by an int? id.
        /// </summary>
        void DeleteGradeTypeDescriptorById(string id, string ifMatch = null);
        
        
        /// <summary>
        /// Takes the same arguments as the plain delete. The payload type is object because the
        /// plain form has no result to carry.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteGradeTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        
        /// <summary>
        /// offset and limit are int? and the change-version bounds are long?, so an omitted
        /// argument arrives as null rather than 0. This lets an implementation tell "not given"
        /// from an explicit zero. Default values are compiled into each call site, so changing one
        /// here takes effect only after callers are rebuilt.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexGradeTypeDescriptorDelete> DeletesGradeTypeDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>> DeletesGradeTypeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Takes the six arguments shared with the delete and key-change lists plus
        /// gradeTypeDescriptorId, which sits before snapshotIdentifier. A positional call that sets
        /// a snapshot must fill that slot, for example GetGradeTypeDescriptors(0, 25, null, null,
        /// true, null, "s"); named arguments avoid this.
        /// </summary>
        System.Collections.Generic.List<RalvoBexGradeTypeDescriptor> GetGradeTypeDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gradeTypeDescriptorId = default, string snapshotIdentifier = null);
        
        
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexGradeTypeDescriptor>> GetGradeTypeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gradeTypeDescriptorId = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Both trailing strings are optional. A call with only id passes null for ifNoneMatch and
        /// snapshotIdentifier.
        /// </summary>
        RalvoBexGradeTypeDescriptor GetGradeTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexGradeTypeDescriptor> GetGradeTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Has the same parameter list as DeletesGradeTypeDescriptors; only the element type of the
        /// returned list differs.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange> KeyChangesGradeTypeDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>> KeyChangesGradeTypeDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Takes only the body object: no id and no optional arguments, unlike
        /// PutGradeTypeDescriptor.
        /// </summary>
        void PostGradeTypeDescriptor(RalvoBexGradeTypeDescriptor gradeTypeDescriptor);
        
        
        MelbeLix.Sdk.Client.ApiResponse<object> PostGradeTypeDescriptorWithHttpInfo(RalvoBexGradeTypeDescriptor gradeTypeDescriptor);
        
        
        /// <summary>
        /// The id is passed apart from the body object. ifMatch is optional and is null when
        /// omitted.
        /// </summary>
        void PutGradeTypeDescriptor(string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null);
        
        
        MelbeLix.Sdk.Client.ApiResponse<object> PutGradeTypeDescriptorWithHttpInfo(string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null);

        #endregion Synchronous Operations
        #region Asynchronous Operations
        
        
        /// <summary>
        /// Each async member matches its synchronous namesake argument for argument. A bare Task
        /// here corresponds to void above.
        /// </summary>
        System.Threading.Tasks.Task DeleteGradeTypeDescriptorByIdAsync(string id, string ifMatch = null);
        
        
        /// <summary>
        /// Async comes before WithHttpInfo in these names, so the wrapped async form of a method is
        /// its name plus AsyncWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteGradeTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>> DeletesGradeTypeDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradeTypeDescriptorDelete>>> DeletesGradeTypeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Keeps gradeTypeDescriptorId in the same position as the synchronous list getter, so
        /// positional calls can be switched between the two forms without reordering.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexGradeTypeDescriptor>> GetGradeTypeDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gradeTypeDescriptorId = default, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexGradeTypeDescriptor>>> GetGradeTypeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gradeTypeDescriptorId = default, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<RalvoBexGradeTypeDescriptor> GetGradeTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexGradeTypeDescriptor>> GetGradeTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>> KeyChangesGradeTypeDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexGradeTypeDescriptorKeyChange>>> KeyChangesGradeTypeDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        
        
        /// <summary>
        /// Like the synchronous post, this takes only the body object and yields no result beyond
        /// task completion.
        /// </summary>
        System.Threading.Tasks.Task PostGradeTypeDescriptorAsync(RalvoBexGradeTypeDescriptor gradeTypeDescriptor);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostGradeTypeDescriptorAsyncWithHttpInfo(RalvoBexGradeTypeDescriptor gradeTypeDescriptor);
        
        
        System.Threading.Tasks.Task PutGradeTypeDescriptorAsync(string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null);
        
        
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutGradeTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexGradeTypeDescriptor gradeTypeDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
