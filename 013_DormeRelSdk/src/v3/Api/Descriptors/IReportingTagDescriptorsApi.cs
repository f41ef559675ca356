/*
 * Describes client operations on reporting tag descriptors: delete by key, read the
 * deleted-entries listing, list or fetch items, post a new one and put a replacement. Apart from
 * the key and the body, every parameter is nullable or a string with a null default, so callers
 * can leave out any filter. The form of the key differs by call: by-id methods take it as a
 * string, while the list filter reportingTagDescriptorId is an int?. Void plain methods correspond
 * to ApiResponse<object> in their wrapped forms, and the members of IApiAccessor are inherited.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for reporting tag descriptors. The payload type is
    /// RalvoBexXFinanceReportingTagDescriptor, not a type named after the interface. Each operation
    /// has sync and async forms, each with a WithHttpInfo variant.
    /// </summary>
    public interface IReportingTagDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        
        
        /// <summary>
        /// Only id is required; if no ifMatch is passed, it stays null.
        /// </summary>
        void DeleteReportingTagDescriptorById (string id, string ifMatch = null);

        
        
        
        
        ApiResponse<object> DeleteReportingTagDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

                
        
        
        
        /// <summary>
        /// Takes five optional filters, all null by default. offset and limit are int? while the
        /// change-version bounds are long?, so a bound may exceed int.MaxValue.
        /// </summary>
        List<DeletedResource> DeletesReportingTagDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

                
        
        
        
        ApiResponse<List<DeletedResource>> DeletesReportingTagDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        
        
        
        /// <summary>
        /// Has the same first four filters as the deletes listing, plus totalCount (bool?, with
        /// three states) and the int? key filter; snapshotIdentifier stays last.
        /// </summary>
        List<RalvoBexXFinanceReportingTagDescriptor> GetReportingTagDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reportingTagDescriptorId = null, string snapshotIdentifier = null);

                
        
        
        
        ApiResponse<List<RalvoBexXFinanceReportingTagDescriptor>> GetReportingTagDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reportingTagDescriptorId = null, string snapshotIdentifier = null);

        
        
        
        
        /// <summary>
        /// Returns one item. ifNoneMatch and snapshotIdentifier both default to null, and to skip
        /// the first while setting the second, the caller must name the argument.
        /// </summary>
        RalvoBexXFinanceReportingTagDescriptor GetReportingTagDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

                
        
        
        
        ApiResponse<RalvoBexXFinanceReportingTagDescriptor> GetReportingTagDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        
        
        
        /// <summary>
        /// Creation takes the model alone, with no id or condition argument.
        /// </summary>
        void PostReportingTagDescriptor (RalvoBexXFinanceReportingTagDescriptor reportingTagDescriptor);

                
        
        
        
        ApiResponse<object> PostReportingTagDescriptorWithHttpInfo (RalvoBexXFinanceReportingTagDescriptor reportingTagDescriptor);

        
        
        
        
        
        
        /// <summary>
        /// Replacement takes the key and the model separately, and the signature does not require
        /// them to match; ifMatch is optional.
        /// </summary>
        void PutReportingTagDescriptor (string id, RalvoBexXFinanceReportingTagDescriptor reportingTagDescriptor, string ifMatch = null);

                
        
        
        
        
        
        
        /// <summary>
        /// The wrapped form of Put takes identical arguments and returns ApiResponse&lt;object&gt;,
        /// since the plain form returns nothing.
        /// </summary>
        ApiResponse<object> PutReportingTagDescriptorWithHttpInfo (string id, RalvoBexXFinanceReportingTagDescriptor reportingTagDescriptor, string ifMatch = null);

        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// The async counterparts follow in the same order as the synchronous region and with the
        /// same defaults.
        /// </summary>
        Task DeleteReportingTagDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteReportingTagDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesReportingTagDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesReportingTagDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<List<RalvoBexXFinanceReportingTagDescriptor>> GetReportingTagDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reportingTagDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexXFinanceReportingTagDescriptor>>> GetReportingTagDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? reportingTagDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexXFinanceReportingTagDescriptor> GetReportingTagDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexXFinanceReportingTagDescriptor>> GetReportingTagDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task PostReportingTagDescriptorAsync (RalvoBexXFinanceReportingTagDescriptor reportingTagDescriptor);

        Task<ApiResponse<object>> PostReportingTagDescriptorAsyncWithHttpInfo (RalvoBexXFinanceReportingTagDescriptor reportingTagDescriptor);

        Task PutReportingTagDescriptorAsync (string id, RalvoBexXFinanceReportingTagDescriptor reportingTagDescriptor, string ifMatch = null);

        /// <summary>
        /// The names put Async before WithHttpInfo, and the Task wraps the ApiResponse rather than
        /// the other way round.
        /// </summary>
        Task<ApiResponse<object>> PutReportingTagDescriptorAsyncWithHttpInfo (string id, RalvoBexXFinanceReportingTagDescriptor reportingTagDescriptor, string ifMatch = null);

        #endregion Asynchronous Operations
    }
}
