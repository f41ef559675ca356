/*
 * Declares the client contract for a third descriptor resource, again as seven operations each
 * offered in four forms. Read operations return the descriptor model, a list of it, or lists of
 * tracked-change records for deletions and key changes. Write operations return nothing, or an
 * ApiResponse<Object> in their WithHttpInfo form. Reads accept optional paging, change-version
 * bounds, a count flag and a snapshot identifier, while writes accept an id and an optional
 * ifMatch where they target an existing item.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Implementers must provide every member below plus whatever IApiAccessor requires. Callers
    /// holding this interface type get the null defaults shown here for every optional argument
    /// they omit.
    /// </summary>
    public interface IGunFreeSchoolsActReportingStatusDescriptorsApi : IApiAccessor
    {
         /// <summary>
         /// Only id is required. Leaving ifMatch null is allowed by the signature, so a caller does
         /// not have to supply it to delete.
         /// </summary>
         void DeleteGunFreeSchoolsActReportingStatusDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteGunFreeSchoolsActReportingStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Both the list of deletions and the list of key changes use tracked-change wrapper types
        /// named after this descriptor, so their results cannot be assigned to the list type
        /// returned by GetGunFreeSchoolsActReportingStatusDescriptors.
        /// </summary>
        List<TrackedChangesRalvoBexGunFreeSchoolsActReportingStatusDescriptorDelete> DeletesGunFreeSchoolsActReportingStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexGunFreeSchoolsActReportingStatusDescriptorDelete>> DeletesGunFreeSchoolsActReportingStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The extra gunFreeSchoolsActReportingStatusDescriptorId filter is an int? and sits sixth,
        /// just before snapshotIdentifier. Positional calls that include a snapshot must pass it
        /// seventh.
        /// </summary>
        List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor> GetGunFreeSchoolsActReportingStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gunFreeSchoolsActReportingStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> GetGunFreeSchoolsActReportingStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gunFreeSchoolsActReportingStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model, not a list, and takes its id as a string. Its optional
        /// ifNoneMatch comes before snapshotIdentifier, so a positional caller wanting only a
        /// snapshot must pass null for ifNoneMatch first.
        /// </summary>
        RalvoBexGunFreeSchoolsActReportingStatusDescriptor GetGunFreeSchoolsActReportingStatusDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexGunFreeSchoolsActReportingStatusDescriptor> GetGunFreeSchoolsActReportingStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six optional arguments as the deletion listing and, unlike the full
        /// listing, has no descriptor-id filter.
        /// </summary>
        List<TrackedChangesRalvoBexGunFreeSchoolsActReportingStatusDescriptorKeyChange> KeyChangesGunFreeSchoolsActReportingStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexGunFreeSchoolsActReportingStatusDescriptorKeyChange>> KeyChangesGunFreeSchoolsActReportingStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// There is no id parameter; the only input is the model instance.
        /// </summary>
        void PostGunFreeSchoolsActReportingStatusDescriptor (RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);
        ApiResponse<Object> PostGunFreeSchoolsActReportingStatusDescriptorWithHttpInfo (RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);
        void PutGunFreeSchoolsActReportingStatusDescriptor (string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutGunFreeSchoolsActReportingStatusDescriptorWithHttpInfo (string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);
         /// <summary>
         /// This async delete keeps the same two parameters as the blocking form, returns a plain
         /// Task, and has no cancellation argument.
         /// </summary>
         System.Threading.Tasks.Task DeleteGunFreeSchoolsActReportingStatusDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGunFreeSchoolsActReportingStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGunFreeSchoolsActReportingStatusDescriptorDelete>> DeletesGunFreeSchoolsActReportingStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGunFreeSchoolsActReportingStatusDescriptorDelete>>> DeletesGunFreeSchoolsActReportingStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async list retrieval keeps the int? filter in the same sixth position as the blocking
        /// version, so argument lists can be moved between the two unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> GetGunFreeSchoolsActReportingStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gunFreeSchoolsActReportingStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>>> GetGunFreeSchoolsActReportingStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gunFreeSchoolsActReportingStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexGunFreeSchoolsActReportingStatusDescriptor> GetGunFreeSchoolsActReportingStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> GetGunFreeSchoolsActReportingStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Both async tracked-change listings return Task&lt;List&lt;...&gt;&gt; of their own
        /// record types. Their AsyncWithHttpInfo twins wrap that same list in ApiResponse inside
        /// the Task.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGunFreeSchoolsActReportingStatusDescriptorKeyChange>> KeyChangesGunFreeSchoolsActReportingStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGunFreeSchoolsActReportingStatusDescriptorKeyChange>>> KeyChangesGunFreeSchoolsActReportingStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostGunFreeSchoolsActReportingStatusDescriptorAsync (RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostGunFreeSchoolsActReportingStatusDescriptorAsyncWithHttpInfo (RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);
        System.Threading.Tasks.Task PutGunFreeSchoolsActReportingStatusDescriptorAsync (string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutGunFreeSchoolsActReportingStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);
    }
}
