/*
 * Declares the calls available for credit type descriptors: delete one by id, list deletions, list
 * records, fetch one by id, create, and update. Each of these six operations has four forms:
 * synchronous or Task-returning, and plain or WithHttpInfo. The plain forms return only the
 * result, or nothing at all. The WithHttpInfo forms wrap the same result in ApiResponse. Every
 * optional argument defaults to null, so callers pass only what they need. No state is declared,
 * so an implementation must provide all 24 members with these exact names and parameter orders.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Because this extends IApiAccessor, an implementation must meet that interface's members as
    /// well as the operations listed here.
    /// </summary>
    public interface ICreditTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        /// <summary>
        /// A record is addressed by a string id here, while the list query filters by an int?
        /// creditTypeDescriptorId; the two parameters have different types and are not
        /// interchangeable.
        /// </summary>
        void DeleteCreditTypeDescriptorById(string id, string ifMatch = null);
        
        /// <summary>
        /// The type argument is Object because the plain form returns void, so this wrapper carries
        /// no typed body.
        /// </summary>
        ApiResponse<Object> DeleteCreditTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        
        /// <summary>
        /// Paging uses int? values, while the change-version bounds are long?; a window such as
        /// 1000 to 2000 is passed as two separate long values.
        /// </summary>
        List<DeletedResource> DeletesCreditTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        ApiResponse<List<DeletedResource>> DeletesCreditTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Takes the same paging, change-version and snapshot arguments as the deletions query,
        /// plus totalCount and a descriptor id filter, and returns full descriptor models rather
        /// than DeletedResource entries.
        /// </summary>
        List<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null, string snapshotIdentifier = null);
        
        ApiResponse<List<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Single reads take ifNoneMatch, while delete and update take ifMatch; all of them are
        /// optional strings.
        /// </summary>
        RalvoBexCreditTypeDescriptor GetCreditTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        ApiResponse<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        /// <summary>
        /// Create takes only the model, with no id and no ifMatch, unlike the update call below.
        /// </summary>
        void PostCreditTypeDescriptor(RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        
        ApiResponse<Object> PostCreditTypeDescriptorWithHttpInfo(RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        
        /// <summary>
        /// The id comes first, the model second and ifMatch last, so positional callers depend on
        /// this order.
        /// </summary>
        void PutCreditTypeDescriptor(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
        
        ApiResponse<Object> PutCreditTypeDescriptorWithHttpInfo(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
        
        #endregion Synchronous Operations
        #region Asynchronous Operations
        
        /// <summary>
        /// Each async member mirrors its synchronous twin argument for argument, returning Task or
        /// Task&lt;T&gt; where the twin returns void or T.
        /// </summary>
        System.Threading.Tasks.Task DeleteCreditTypeDescriptorByIdAsync(string id, string ifMatch = null);
        
        /// <summary>
        /// The suffix order is Async followed by WithHttpInfo, and implementations must match it
        /// exactly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCreditTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesCreditTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<List<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCreditTypeDescriptor>>> GetCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostCreditTypeDescriptorAsync(RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCreditTypeDescriptorAsyncWithHttpInfo(RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        
        System.Threading.Tasks.Task PutCreditTypeDescriptorAsync(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
        
        /// <summary>
        /// This is the async counterpart of PutCreditTypeDescriptorWithHttpInfo and takes the same
        /// three arguments in the same order.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCreditTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
