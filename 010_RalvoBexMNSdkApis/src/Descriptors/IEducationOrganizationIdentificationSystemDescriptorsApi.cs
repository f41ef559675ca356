/*
 * Declares the client contract for one descriptor resource, covering seven operations on it:
 * delete by id, a deletion list, a record list, a fetch by id, a key-change list, create and
 * replace. Each operation appears four times. There is a plain call returning the payload or
 * nothing, and a WithHttpInfo call returning that payload wrapped in ApiResponse. Both of those
 * also have awaitable Task forms. The interface extends IApiAccessor, so a holder of this type can
 * also reach that interface's members. Every optional argument defaults to null, so an unset
 * filter reaches the implementation as null and not as zero or an empty string.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEducationOrganizationIdentificationSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the record's string id plus an optional ifMatch that stays null when omitted. With
        /// a void return, the caller gets nothing back on success, and the WithHttpInfo form below
        /// is needed to see the response.
        /// </summary>
        void DeleteEducationOrganizationIdentificationSystemDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same arguments and defaults as the void delete, but the caller receives an
        /// ApiResponse&lt;Object&gt; instead of nothing.
        /// </summary>
        ApiResponse<Object> DeleteEducationOrganizationIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The offset and limit arguments are int?, the two change-version bounds are long? and
        /// totalCount is bool?. All of them default to null, so a call with no arguments sets none
        /// of them. Elements are TrackedChanges…Delete entries, a separate type from the descriptor
        /// model.
        /// </summary>
        List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete> DeletesEducationOrganizationIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same six inputs as the plain deletion list, in the same order. The list comes back
        /// inside ApiResponse and not bare.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete>> DeletesEducationOrganizationIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the six tracked-change inputs plus an int? descriptor id filter that sits before
        /// snapshotIdentifier. For example, passing (0, 25, null, null, true, 7) puts 7 into the id
        /// filter and leaves snapshotIdentifier null. Named arguments keep values from sliding into
        /// the wrong slot.
        /// </summary>
        List<RalvoBexEducationOrganizationIdentificationSystemDescriptor> GetEducationOrganizationIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Argument list identical to the plain record list, including the int? id filter in sixth
        /// position. The resulting list arrives wrapped in ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexEducationOrganizationIdentificationSystemDescriptor>> GetEducationOrganizationIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keyed by a string id, while the list filter above is an int?. Because the types differ,
        /// the compiler rejects passing one where the other is expected. The ifNoneMatch and
        /// snapshotIdentifier arguments are optional and default to null.
        /// </summary>
        RalvoBexEducationOrganizationIdentificationSystemDescriptor GetEducationOrganizationIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationOrganizationIdentificationSystemDescriptor> GetEducationOrganizationIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameter list as the deletion list, but its elements are
        /// TrackedChanges…KeyChange entries. A caller switching between the two calls must change
        /// the element type it stores.
        /// </summary>
        List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange> KeyChangesEducationOrganizationIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange>> KeyChangesEducationOrganizationIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model: no id argument and no ifMatch, unlike the replace call
        /// below.
        /// </summary>
        void PostEducationOrganizationIdentificationSystemDescriptor(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);
        ApiResponse<Object> PostEducationOrganizationIdentificationSystemDescriptorWithHttpInfo(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);
        /// <summary>
        /// The argument order is id, then model, then the optional ifMatch. The id travels
        /// separately from the model object, so the two are independent arguments.
        /// </summary>
        void PutEducationOrganizationIdentificationSystemDescriptor(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// Same three arguments as the void replace, returning ApiResponse&lt;Object&gt; in place
        /// of nothing.
        /// </summary>
        ApiResponse<Object> PutEducationOrganizationIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// From here, each Task method keeps the parameters and null defaults of its synchronous
        /// twin. A plain Task form completes with no value wherever the synchronous form is void.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationOrganizationIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationOrganizationIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete>> DeletesEducationOrganizationIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete>>> DeletesEducationOrganizationIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaitable record list keeps the int? id filter in sixth position, so the positional
        /// trap of the synchronous form applies after await too.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationIdentificationSystemDescriptor>> GetEducationOrganizationIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationIdentificationSystemDescriptor>>> GetEducationOrganizationIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationIdentificationSystemDescriptor> GetEducationOrganizationIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationIdentificationSystemDescriptor>> GetEducationOrganizationIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange>> KeyChangesEducationOrganizationIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange>>> KeyChangesEducationOrganizationIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationOrganizationIdentificationSystemDescriptorAsync(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationOrganizationIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);
        /// <summary>
        /// The awaitable replace keeps the id, model, ifMatch order of the synchronous version.
        /// </summary>
        System.Threading.Tasks.Task PutEducationOrganizationIdentificationSystemDescriptorAsync(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationOrganizationIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
