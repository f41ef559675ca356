/*
 * Declares client method sets for four code lists. Each interface has 24 members: six operations
 * (a delete by id, a bulk Deletes query, a list Get, a get by id, a Post and a Put), and each
 * operation comes in four forms. Within an operation, all four forms take identical arguments. The
 * WithHttpInfo forms wrap the plain result in ApiResponse, and void operations map to
 * ApiResponse<Object>. The interfaces only fix signatures and all extend IApiAccessor, so every
 * implementation must meet that contract too, and every caller is bound by the parameter order
 * shown here.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Client contract for the restraint category code list. Every operation comes in four forms: a
    /// plain synchronous call, a synchronous call returning ApiResponse, and asynchronous versions
    /// of both. Unlike the other three contracts in this file, its model type is
    /// EdfixcrdcRestraintCategoryDescriptor rather than a RalvoBex-prefixed type. Code that handles
    /// all four lists generically cannot assume one shared naming pattern for the models.
    /// </summary>
    public interface IRestraintCategoryDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Addresses one record by a string id, while the list Get below filters by an int?
        /// restraintCategoryDescriptorId, so the key used here differs in type from that filter.
        /// ifMatch defaults to null, so leaving it out and passing null explicitly reach the
        /// implementation as the same value.
        /// </summary>
        void DeleteRestraintCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// For a void operation the WithHttpInfo form returns ApiResponse&lt;Object&gt;. The Object
        /// type argument names no model, so callers work with the wrapper itself rather than a
        /// typed body.
        /// </summary>
        ApiResponse<Object> DeleteRestraintCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes four filters, with no totalCount and no id filter. All four are int? defaulting to
        /// null. A positional call such as DeletesRestraintCategoryDescriptors(100, 50) sets offset
        /// 100 and limit 50 and leaves both change-version bounds null. Passing 0 is a real value,
        /// distinct from the null an omitted argument supplies.
        /// </summary>
        List<EdfixcrdcRestraintCategoryDescriptor> DeletesRestraintCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<EdfixcrdcRestraintCategoryDescriptor>> DeletesRestraintCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The first four parameters match the Deletes query in name and order, so those arguments
        /// carry over between the two calls. totalCount and the id filter exist only here.
        /// totalCount sits fifth, so setting it alone needs a named argument, e.g. totalCount:
        /// true, or four explicit nulls before it.
        /// </summary>
        List<EdfixcrdcRestraintCategoryDescriptor> GetRestraintCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintCategoryDescriptorId = null);
        /// <summary>
        /// Returns the same list type as the plain form, but inside ApiResponse. Switching a call
        /// site from one form to the other changes its result type, and code that indexes into the
        /// list must then go through the wrapper.
        /// </summary>
        ApiResponse<List<EdfixcrdcRestraintCategoryDescriptor>> GetRestraintCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintCategoryDescriptorId = null);
        /// <summary>
        /// This is the only one of the six operations whose optional string is ifNoneMatch rather
        /// than ifMatch. Code that forwards one conditional value across operations must map it to
        /// the right parameter name. The result is a single model, not a list.
        /// </summary>
        EdfixcrdcRestraintCategoryDescriptor GetRestraintCategoryDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<EdfixcrdcRestraintCategoryDescriptor> GetRestraintCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the model, with no id and no optional string. It is the one operation of
        /// the six with no optional parameters, so every call must supply the model.
        /// </summary>
        void PostRestraintCategoryDescriptor(EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor);
        ApiResponse<Object> PostRestraintCategoryDescriptorWithHttpInfo(EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor);
        /// <summary>
        /// Put takes the id and the model as separate arguments. Nothing in the signature ties the
        /// two together, so any agreement between the id and identifiers inside the model is left
        /// to the caller and the implementation.
        /// </summary>
        void PutRestraintCategoryDescriptor(string id, EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutRestraintCategoryDescriptorWithHttpInfo(string id, EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous forms repeat the synchronous argument lists exactly. Their names put
        /// Async before WithHttpInfo, so a search for a name ending in WithHttpInfoAsync finds
        /// nothing. The plain delete returns a non-generic Task, so awaiting it yields no value.
        /// </summary>
        System.Threading.Tasks.Task DeleteRestraintCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteRestraintCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Awaiting this yields the same List type the synchronous Deletes query returns, so
        /// results from both forms can be handled by the same code.
        /// </summary>
        System.Threading.Tasks.Task<List<EdfixcrdcRestraintCategoryDescriptor>> DeletesRestraintCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcRestraintCategoryDescriptor>>> DeletesRestraintCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The six optional filters appear in the same order as in the synchronous list Get, so a
        /// positional call moves between the two forms without reordering.
        /// </summary>
        System.Threading.Tasks.Task<List<EdfixcrdcRestraintCategoryDescriptor>> GetRestraintCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintCategoryDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcRestraintCategoryDescriptor>>> GetRestraintCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintCategoryDescriptorId = null);
        /// <summary>
        /// Awaiting this yields a single model, matching the synchronous get by id. ifNoneMatch is
        /// again the optional string here, not ifMatch.
        /// </summary>
        System.Threading.Tasks.Task<EdfixcrdcRestraintCategoryDescriptor> GetRestraintCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<EdfixcrdcRestraintCategoryDescriptor>> GetRestraintCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostRestraintCategoryDescriptorAsync(EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostRestraintCategoryDescriptorAsyncWithHttpInfo(EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor);
        /// <summary>
        /// Same id, model and ifMatch order as the synchronous Put. Only the return type changes,
        /// to a non-generic Task.
        /// </summary>
        System.Threading.Tasks.Task PutRestraintCategoryDescriptorAsync(string id, EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutRestraintCategoryDescriptorAsyncWithHttpInfo(string id, EdfixcrdcRestraintCategoryDescriptor restraintCategoryDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }

    /// <summary>
    /// Client contract for the restraint event reason code list. It has the same twelve operations,
    /// argument rules and header handling as the restraint category contract, using
    /// RalvoBexRestraintEventReasonDescriptor as the model.
    /// </summary>
    public interface IRestraintEventReasonDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Every member name embeds the code-list name, so one class could implement several of
        /// these interfaces without a signature clash. For example,
        /// DeleteRestraintEventReasonDescriptorById and DeleteRestraintCategoryDescriptorById can
        /// coexist on one type.
        /// </summary>
        void DeleteRestraintEventReasonDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteRestraintEventReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The bulk Deletes query returns the same model type as the list Get, so one handler can
        /// process results from either call.
        /// </summary>
        List<RalvoBexRestraintEventReasonDescriptor> DeletesRestraintEventReasonDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexRestraintEventReasonDescriptor>> DeletesRestraintEventReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The id filter here is named restraintEventReasonDescriptorId. Because the name changes
        /// per interface, a call that sets it by name cannot be copied to another interface
        /// unchanged, though a positional call keeps the same slot.
        /// </summary>
        List<RalvoBexRestraintEventReasonDescriptor> GetRestraintEventReasonDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintEventReasonDescriptorId = null);
        ApiResponse<List<RalvoBexRestraintEventReasonDescriptor>> GetRestraintEventReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintEventReasonDescriptorId = null);
        /// <summary>
        /// Uses the same string id as the delete and Put of this interface. That key is distinct in
        /// type from the int? filter on the list Get.
        /// </summary>
        RalvoBexRestraintEventReasonDescriptor GetRestraintEventReasonDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexRestraintEventReasonDescriptor> GetRestraintEventReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostRestraintEventReasonDescriptor(RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor);
        ApiResponse<Object> PostRestraintEventReasonDescriptorWithHttpInfo(RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor);
        /// <summary>
        /// As with the other Put methods, the id comes first and the model second, followed by the
        /// optional ifMatch defaulting to null.
        /// </summary>
        void PutRestraintEventReasonDescriptor(string id, RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor, string ifMatch = null);
        ApiResponse<Object> PutRestraintEventReasonDescriptorWithHttpInfo(string id, RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        System.Threading.Tasks.Task DeleteRestraintEventReasonDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteRestraintEventReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexRestraintEventReasonDescriptor>> DeletesRestraintEventReasonDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRestraintEventReasonDescriptor>>> DeletesRestraintEventReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexRestraintEventReasonDescriptor>> GetRestraintEventReasonDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintEventReasonDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRestraintEventReasonDescriptor>>> GetRestraintEventReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? restraintEventReasonDescriptorId = null);
        /// <summary>
        /// Mirrors the synchronous get by id. The async form adds no argument beyond the id and
        /// ifNoneMatch.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexRestraintEventReasonDescriptor> GetRestraintEventReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexRestraintEventReasonDescriptor>> GetRestraintEventReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostRestraintEventReasonDescriptorAsync(RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostRestraintEventReasonDescriptorAsyncWithHttpInfo(RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor);
        System.Threading.Tasks.Task PutRestraintEventReasonDescriptorAsync(string id, RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutRestraintEventReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexRestraintEventReasonDescriptor restraintEventReasonDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }

    /// <summary>
    /// Client contract for the result datatype type code list. It follows the same pattern as the
    /// other contracts, using RalvoBexResultDatatypeTypeDescriptor as the model.
    /// </summary>
    public interface IResultDatatypeTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Same shapes as the two interfaces above, with only the model type and the embedded name
        /// changed. Any change to one interface's signature would need matching changes here to
        /// keep all four aligned.
        /// </summary>
        void DeleteResultDatatypeTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteResultDatatypeTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<RalvoBexResultDatatypeTypeDescriptor> DeletesResultDatatypeTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexResultDatatypeTypeDescriptor>> DeletesResultDatatypeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The id filter here is named resultDatatypeTypeDescriptorId and still sits sixth. It is
        /// the only parameter whose name differs from the list Get of the other interfaces.
        /// </summary>
        List<RalvoBexResultDatatypeTypeDescriptor> GetResultDatatypeTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null);
        ApiResponse<List<RalvoBexResultDatatypeTypeDescriptor>> GetResultDatatypeTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null);
        RalvoBexResultDatatypeTypeDescriptor GetResultDatatypeTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexResultDatatypeTypeDescriptor> GetResultDatatypeTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the model. Unlike Put, there is no id argument and no ifMatch.
        /// </summary>
        void PostResultDatatypeTypeDescriptor(RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        ApiResponse<Object> PostResultDatatypeTypeDescriptorWithHttpInfo(RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        void PutResultDatatypeTypeDescriptor(string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutResultDatatypeTypeDescriptorWithHttpInfo(string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        /// <summary>
        /// Async delete by id. It returns a Task with no result and keeps the id and ifMatch order
        /// of the synchronous form.
        /// </summary>
        System.Threading.Tasks.Task DeleteResultDatatypeTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteResultDatatypeTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexResultDatatypeTypeDescriptor>> DeletesResultDatatypeTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexResultDatatypeTypeDescriptor>>> DeletesResultDatatypeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexResultDatatypeTypeDescriptor>> GetResultDatatypeTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexResultDatatypeTypeDescriptor>>> GetResultDatatypeTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? resultDatatypeTypeDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexResultDatatypeTypeDescriptor> GetResultDatatypeTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexResultDatatypeTypeDescriptor>> GetResultDatatypeTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostResultDatatypeTypeDescriptorAsync(RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostResultDatatypeTypeDescriptorAsyncWithHttpInfo(RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor);
        System.Threading.Tasks.Task PutResultDatatypeTypeDescriptorAsync(string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutResultDatatypeTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexResultDatatypeTypeDescriptor resultDatatypeTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }

    /// <summary>
    /// Client contract for the retest indicator code list. It follows the same pattern as the other
    /// contracts, using RalvoBexRetestIndicatorDescriptor as the model.
    /// </summary>
    public interface IRetestIndicatorDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The fourth interface repeats the pattern. Its members are distinguished from the others
        /// only by the RetestIndicator name segment and the model type.
        /// </summary>
        void DeleteRetestIndicatorDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteRetestIndicatorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<RalvoBexRetestIndicatorDescriptor> DeletesRetestIndicatorDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexRetestIndicatorDescriptor>> DeletesRetestIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The id filter is named retestIndicatorDescriptorId. Omitting every argument passes null
        /// for all six filters.
        /// </summary>
        List<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null);
        ApiResponse<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null);
        RalvoBexRetestIndicatorDescriptor GetRetestIndicatorDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostRetestIndicatorDescriptor(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        ApiResponse<Object> PostRetestIndicatorDescriptorWithHttpInfo(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        /// <summary>
        /// Put with id, model and optional ifMatch, in the same order used by all four interfaces.
        /// </summary>
        void PutRetestIndicatorDescriptor(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        ApiResponse<Object> PutRetestIndicatorDescriptorWithHttpInfo(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations
        System.Threading.Tasks.Task DeleteRetestIndicatorDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteRetestIndicatorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexRetestIndicatorDescriptor>> DeletesRetestIndicatorDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRetestIndicatorDescriptor>>> DeletesRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexRetestIndicatorDescriptor>>> GetRetestIndicatorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? retestIndicatorDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexRetestIndicatorDescriptor> GetRetestIndicatorDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexRetestIndicatorDescriptor>> GetRetestIndicatorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostRetestIndicatorDescriptorAsync(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostRetestIndicatorDescriptorAsyncWithHttpInfo(RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor);
        System.Threading.Tasks.Task PutRetestIndicatorDescriptorAsync(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        /// <summary>
        /// The last member: the WithHttpInfo async Put. Awaiting it yields
        /// ApiResponse&lt;Object&gt;, the same wrapper the synchronous WithHttpInfo Put returns
        /// directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutRetestIndicatorDescriptorAsyncWithHttpInfo(string id, RalvoBexRetestIndicatorDescriptor retestIndicatorDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
