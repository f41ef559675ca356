/*
 * Declares the client contract for magnet special program emphasis school descriptors as seven
 * operations named Delete by id, Deletes, Get, Get by id, KeyChanges, Post and Put. Each operation
 * comes in four shapes. A plain form returns the bare result or nothing, and a WithHttpInfo form
 * returns the same result wrapped in ApiResponse. Each of these two has an Async twin that returns
 * a Task. The 28 members declare no shared state or call order of their own, and any state an
 * implementation keeps is reached through IApiAccessor, which this interface extends.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Implementations must supply all 28 members. Changing one operation's parameters means
    /// editing four signatures (plain, WithHttpInfo, Async and AsyncWithHttpInfo) and every
    /// implementer, which otherwise no longer compiles.
    /// </summary>
    public interface IMagnetSpecialProgramEmphasisSchoolDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string here and in every by-id, Put and Delete member. The list filter on
        /// Get takes an int? instead, so the two are distinct parameters and cannot be passed for
        /// one another.
        /// </summary>
        void DeleteMagnetSpecialProgramEmphasisSchoolDescriptorById (string id, string ifMatch= null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; where the plain form returns void, so a caller that
        /// needs the response wrapper has to use this variant.
        /// </summary>
        ApiResponse<Object> DeleteMagnetSpecialProgramEmphasisSchoolDescriptorByIdWithHttpInfo (string id, string ifMatch= null);
        /// <summary>
        /// Defaults such as offset = null are bound at the call site from the static type. A call
        /// made through this interface therefore uses these null defaults even if an implementing
        /// class declares different ones.
        /// </summary>
        List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorDelete> DeletesMagnetSpecialProgramEmphasisSchoolDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorDelete>> DeletesMagnetSpecialProgramEmphasisSchoolDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Get takes seven optional parameters, against six on Deletes and KeyChanges, with the
        /// int? filter placed before snapshotIdentifier. A positional call copied from those
        /// methods would put the string into the int? slot and fail to compile, so named arguments
        /// (for example limit: 25) keep calls correct.
        /// </summary>
        List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor> GetMagnetSpecialProgramEmphasisSchoolDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Get by id takes ifNoneMatch, where Delete and Put take ifMatch. Both are optional
        /// strings that a caller may leave out.
        /// </summary>
        RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor GetMagnetSpecialProgramEmphasisSchoolDescriptorsById (string id, string ifNoneMatch= null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor> GetMagnetSpecialProgramEmphasisSchoolDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch= null, string snapshotIdentifier = null);
        /// <summary>
        /// KeyChanges has exactly the parameter list of Deletes, but its list elements are the
        /// KeyChange tracked-change type rather than the Delete one.
        /// </summary>
        List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorKeyChange> KeyChangesMagnetSpecialProgramEmphasisSchoolDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorKeyChange>> KeyChangesMagnetSpecialProgramEmphasisSchoolDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model, with no separate id or ifMatch argument.
        /// </summary>
        void PostMagnetSpecialProgramEmphasisSchoolDescriptor (RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        ApiResponse<Object> PostMagnetSpecialProgramEmphasisSchoolDescriptorWithHttpInfo (RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        /// <summary>
        /// Put takes the id, the model and ifMatch as separate arguments, so the id string is
        /// passed independently of whatever the model carries.
        /// </summary>
        void PutMagnetSpecialProgramEmphasisSchoolDescriptor (string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch= null);
        ApiResponse<Object> PutMagnetSpecialProgramEmphasisSchoolDescriptorWithHttpInfo (string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch= null);

        /// <summary>
        /// Each Async member mirrors the synchronous member of the same base name with identical
        /// parameters. It returns Task where that member returns void, and Task&lt;T&gt; where it
        /// returns T.
        /// </summary>
        System.Threading.Tasks.Task DeleteMagnetSpecialProgramEmphasisSchoolDescriptorByIdAsync (string id, string ifMatch= null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteMagnetSpecialProgramEmphasisSchoolDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch= null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorDelete>> DeletesMagnetSpecialProgramEmphasisSchoolDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorDelete>>> DeletesMagnetSpecialProgramEmphasisSchoolDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor> GetMagnetSpecialProgramEmphasisSchoolDescriptorsByIdAsync (string id, string ifNoneMatch= null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch= null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorKeyChange>> KeyChangesMagnetSpecialProgramEmphasisSchoolDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorKeyChange>>> KeyChangesMagnetSpecialProgramEmphasisSchoolDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostMagnetSpecialProgramEmphasisSchoolDescriptorAsync (RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostMagnetSpecialProgramEmphasisSchoolDescriptorAsyncWithHttpInfo (RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        System.Threading.Tasks.Task PutMagnetSpecialProgramEmphasisSchoolDescriptorAsync (string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch= null);
        /// <summary>
        /// This is the last of 14 asynchronous members, matching the 14 synchronous ones one for
        /// one in both directions.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutMagnetSpecialProgramEmphasisSchoolDescriptorAsyncWithHttpInfo (string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch= null);

    }
}
