/*
 * Declares the client contract for school type descriptors, with the same seven operations and
 * four forms per operation as the sibling descriptor interfaces; only the names and the
 * RalvoBexSchoolTypeDescriptor model and tracked change types differ. Only ids and models are
 * required arguments, and every other parameter defaults to null, so the three list reads can be
 * called with no arguments at all. The list reads share offset, limit, the change version range,
 * totalCount and snapshotIdentifier, and the descriptor list alone adds an int?
 * schoolTypeDescriptorId filter.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    public interface ISchoolTypeDescriptorsApi : IApiAccessor
    {
        void DeleteSchoolTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSchoolTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns tracked change delete records rather than descriptors. offset and limit are
        /// int?, while the change version bounds are long?, so only the bounds accept values beyond
        /// the int range.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexSchoolTypeDescriptorDelete> DeletesSchoolTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSchoolTypeDescriptorDelete>> DeletesSchoolTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// schoolTypeDescriptorId is the sixth parameter and snapshotIdentifier the seventh. A
        /// positional call such as GetSchoolTypeDescriptors(0, 25) sets only offset to 0 and limit
        /// to 25, and leaves the filter and snapshot null.
        /// </summary>
        List<Models.Descriptors.RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch here, like ifMatch on Delete and Put, is a plain optional string. The
        /// signature gives it no further meaning, so how it is used is settled by the implementing
        /// class.
        /// </summary>
        Models.Descriptors.RalvoBexSchoolTypeDescriptor GetSchoolTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<Models.Descriptors.RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexSchoolTypeDescriptorKeyChange records, not descriptors. It
        /// takes the same six parameters as DeletesSchoolTypeDescriptors, in the same order.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexSchoolTypeDescriptorKeyChange> KeyChangesSchoolTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSchoolTypeDescriptorKeyChange>> KeyChangesSchoolTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        void PostSchoolTypeDescriptor(Models.Descriptors.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        ApiResponse<Object> PostSchoolTypeDescriptorWithHttpInfo(Models.Descriptors.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        /// <summary>
        /// The signature carries the string id apart from the model, so a caller supplies both,
        /// with the id first and the optional ifMatch last.
        /// </summary>
        void PutSchoolTypeDescriptor(string id, Models.Descriptors.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSchoolTypeDescriptorWithHttpInfo(string id, Models.Descriptors.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each sync member is repeated as a Task-returning form with identical
        /// parameters. The plain Task forms carry no result, and only the WithHttpInfo forms expose
        /// an ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSchoolTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesRalvoBexSchoolTypeDescriptorDelete>> DeletesSchoolTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSchoolTypeDescriptorDelete>>> DeletesSchoolTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.RalvoBexSchoolTypeDescriptor>>> GetSchoolTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Models.Descriptors.RalvoBexSchoolTypeDescriptor> GetSchoolTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<Models.Descriptors.RalvoBexSchoolTypeDescriptor>> GetSchoolTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesRalvoBexSchoolTypeDescriptorKeyChange>> KeyChangesSchoolTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSchoolTypeDescriptorKeyChange>>> KeyChangesSchoolTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSchoolTypeDescriptorAsync(Models.Descriptors.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSchoolTypeDescriptorAsyncWithHttpInfo(Models.Descriptors.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor);
        System.Threading.Tasks.Task PutSchoolTypeDescriptorAsync(string id, Models.Descriptors.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSchoolTypeDescriptorAsyncWithHttpInfo(string id, Models.Descriptors.RalvoBexSchoolTypeDescriptor schoolTypeDescriptor, string ifMatch = null);
    }
}
