/*
 * Declares the client calls for grade point average type descriptors: listing with paging and
 * change-version filters, fetch by id, post, put and delete, and two tracked-change listings for
 * deletions and key changes. Each operation is offered blocking and Task-based, and each of those
 * comes plain and as a WithHttpInfo variant whose result is wrapped in ApiResponse. Nothing here
 * holds state or requires an order of calls. Every argument after the required id or body is
 * optional and defaults to null.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Any class implementing this must also implement IApiAccessor and all twenty-eight members
    /// below. None has a default body, so a partial implementation does not compile.
    /// </summary>
    public interface IGradePointAverageTypeDescriptorsApi : IApiAccessor
    {

        /// <summary>
        /// The required id is a string. ifMatch may be left null, and the signature offers no way
        /// to signal whether anything was removed.
        /// </summary>
        void DeleteGradePointAverageTypeDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// The WithHttpInfo form is the way to get a result object back from a delete, typed as
        /// ApiResponse&lt;Object&gt; since there is no descriptor payload.
        /// </summary>
        ApiResponse<Object> DeleteGradePointAverageTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// For example, passing minChangeVersion: 100 and maxChangeVersion: 200 sends two 64-bit
        /// values. The signature does not reject a maximum below the minimum or a negative bound.
        /// </summary>
        List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorDelete> DeletesGradePointAverageTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorDelete>> DeletesGradePointAverageTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// gradePointAverageTypeDescriptorId is an int? filter available only on this listing. The
        /// deletion and key-change listings have no such argument.
        /// </summary>
        List<RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns the list inside ApiResponse, with the same seven optional arguments and defaults
        /// as the plain listing above.
        /// </summary>
        ApiResponse<List<RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Accepts ifNoneMatch and snapshotIdentifier, both optional. Calling with just an id
        /// passes null for both.
        /// </summary>
        RalvoBexGradePointAverageTypeDescriptor GetGradePointAverageTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Key-change entries are a distinct type,
        /// TrackedChangesRalvoBexGradePointAverageTypeDescriptorKeyChange, not descriptor objects,
        /// so callers cannot treat the result as a list of descriptors.
        /// </summary>
        List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorKeyChange> KeyChangesGradePointAverageTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorKeyChange>> KeyChangesGradePointAverageTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Only the body is passed, so the signature gives the caller no id to send and no
        /// precondition string.
        /// </summary>
        void PostGradePointAverageTypeDescriptor (RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);

        ApiResponse<Object> PostGradePointAverageTypeDescriptorWithHttpInfo (RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);

        /// <summary>
        /// id and the body are separate arguments, and nothing in the signature requires them to
        /// agree. ifMatch is the only optional one.
        /// </summary>
        void PutGradePointAverageTypeDescriptor (string id, RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);

        ApiResponse<Object> PutGradePointAverageTypeDescriptorWithHttpInfo (string id, RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Task forms mirror the sync arguments one for one. Void operations map to a plain Task,
        /// so completion is the only outcome a caller receives.
        /// </summary>
        System.Threading.Tasks.Task DeleteGradePointAverageTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGradePointAverageTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorDelete>> DeletesGradePointAverageTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorDelete>>> DeletesGradePointAverageTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradePointAverageTypeDescriptor>>> GetGradePointAverageTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradePointAverageTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexGradePointAverageTypeDescriptor> GetGradePointAverageTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGradePointAverageTypeDescriptor>> GetGradePointAverageTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// None of these async members accepts a CancellationToken, so cancellation cannot be
        /// requested through this interface.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorKeyChange>> KeyChangesGradePointAverageTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradePointAverageTypeDescriptorKeyChange>>> KeyChangesGradePointAverageTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostGradePointAverageTypeDescriptorAsync (RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostGradePointAverageTypeDescriptorAsyncWithHttpInfo (RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor);
        /// <summary>
        /// Like its sync counterpart, this put takes id, body and an optional ifMatch. Its
        /// WithHttpInfo sibling returns Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutGradePointAverageTypeDescriptorAsync (string id, RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutGradePointAverageTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexGradePointAverageTypeDescriptor gradePointAverageTypeDescriptor, string ifMatch = null);
    }
}
