/*
 * Declares the client contract for visa descriptors: seven operations, each as a synchronous call,
 * a WithHttpInfo variant returning ApiResponse<T>, and Task-based async forms of both. Reads cover
 * a list, a single record by string id, and two queries returning the
 * TrackedChangesRalvoBexVisaDescriptorDelete and TrackedChangesRalvoBexVisaDescriptorKeyChange
 * models; writes cover post, put and delete. All paging values, filters, ifMatch and ifNoneMatch
 * are nullable and default to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Polly;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Contract for visa codes. It has the same operation set as the other descriptor contracts,
    /// with RalvoBexVisaDescriptor as the body type.
    /// </summary>
    public interface IVisaDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Removal is addressed by a string id with an optional ifMatch; no body is passed.
        /// </summary>
        void DeleteVisaDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteVisaDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Both change-version bounds are long? and sit next to each other, so a positional call
        /// with them reversed still compiles; naming the arguments guards against that.
        /// </summary>
        List<TrackedChangesRalvoBexVisaDescriptorDelete> DeletesVisaDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorDelete>> DeletesVisaDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// visaDescriptorId is the sixth parameter, so a positional call that sets
        /// snapshotIdentifier must also fill it. For example, GetVisaDescriptors(0, 25, null, null,
        /// false, null, "s") passes null there, which is the same as leaving it out.
        /// </summary>
        List<RalvoBexVisaDescriptor> GetVisaDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? visaDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexVisaDescriptor>> GetVisaDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? visaDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The plain form returns the RalvoBexVisaDescriptor itself; the WithHttpInfo form below
        /// returns it inside ApiResponse&lt;RalvoBexVisaDescriptor&gt;.
        /// </summary>
        RalvoBexVisaDescriptor GetVisaDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexVisaDescriptor> GetVisaDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six optional parameters as DeletesVisaDescriptors, with the KeyChange
        /// tracked-changes model as the element type.
        /// </summary>
        List<TrackedChangesRalvoBexVisaDescriptorKeyChange> KeyChangesVisaDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>> KeyChangesVisaDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes the body only, while Put below also takes the string id and an optional
        /// ifMatch.
        /// </summary>
        void PostVisaDescriptor (RalvoBexVisaDescriptor visaDescriptor);

        ApiResponse<Object> PostVisaDescriptorWithHttpInfo (RalvoBexVisaDescriptor visaDescriptor);
        /// <summary>
        /// Because ifMatch comes last and defaults to null, PutVisaDescriptor(id, body) is a
        /// complete call.
        /// </summary>
        void PutVisaDescriptor (string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);

        ApiResponse<Object> PutVisaDescriptorWithHttpInfo (string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The async half starts here and repeats the synchronous signatures with an Async suffix
        /// and Task-based return types.
        /// </summary>
        System.Threading.Tasks.Task DeleteVisaDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteVisaDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexVisaDescriptorDelete>> DeletesVisaDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorDelete>>> DeletesVisaDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexVisaDescriptor>> GetVisaDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? visaDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexVisaDescriptor>>> GetVisaDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? visaDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexVisaDescriptor> GetVisaDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexVisaDescriptor>> GetVisaDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>> KeyChangesVisaDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexVisaDescriptorKeyChange>>> KeyChangesVisaDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostVisaDescriptorAsync (RalvoBexVisaDescriptor visaDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostVisaDescriptorAsyncWithHttpInfo (RalvoBexVisaDescriptor visaDescriptor);
        /// <summary>
        /// Its WithHttpInfo counterpart below returns Task&lt;ApiResponse&lt;Object&gt;&gt;, giving
        /// an awaiting caller a value where this form gives none.
        /// </summary>
        System.Threading.Tasks.Task PutVisaDescriptorAsync (string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutVisaDescriptorAsyncWithHttpInfo (string id, RalvoBexVisaDescriptor visaDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
