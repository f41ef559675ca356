#pragma warning disable 1591
using System.Collections.Generic;

using DormeRel.Sdk.Client;

using DormeRel.Sdk.v3.Models.Descriptors;


namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for credit type descriptors. The three interfaces after it repeat this member set
    /// with only the resource name, model type and filter parameter name changed, so a signature
    /// change made here leaves them unchanged unless it is made there too.
    /// </summary>
    public interface ICreditTypeDescriptorsApi : IApiAccessor
    {
        
        /// <summary>
        /// Takes the resource id as a string plus an optional ifMatch string that defaults to null,
        /// so callers may omit it. The void return gives the caller no status; the WithHttpInfo
        /// twin is the way to see the response.
        /// </summary>
        void DeleteCreditTypeDescriptorById(string id, string ifMatch = null);

        
        /// <summary>
        /// Same inputs as the plain delete, but it returns ApiResponse&lt;object&gt;. There is no
        /// typed body for a delete, which is why the type argument is object rather than a model.
        /// </summary>
        ApiResponse<object> DeleteCreditTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        
        /// <summary>
        /// Despite the "Deletes" prefix this is a query, not a removal: it returns a
        /// List&lt;DeletedResource&gt;. The paging values (offset, limit), the change-version range
        /// (minChangeVersion, maxChangeVersion) and snapshotIdentifier are all nullable with null
        /// defaults, so any subset may be given. Unlike the main list call it has no totalCount
        /// flag and no descriptor-id filter.
        /// </summary>
        List<DeletedResource> DeletesCreditTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// Each WithHttpInfo variant repeats its plain method's parameter list exactly and in the
        /// same order, so positional calls carry over between the two unchanged. Keeping that holds
        /// only if any new parameter is added to both.
        /// </summary>
        ApiResponse<List<DeletedResource>> DeletesCreditTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// Lists descriptor models. Besides the paging and change-version filters it shares with
        /// the deleted-entries query, it takes a nullable totalCount flag and an int?
        /// creditTypeDescriptorId filter. That numeric id is a different type from the string id
        /// taken by the by-id, delete and put calls.
        /// </summary>
        List<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// C# compiles default parameter values into each call site, so changing a default here
        /// does not reach callers until they are recompiled. Inserting a parameter before
        /// snapshotIdentifier can also rebind positional arguments of matching type.
        /// </summary>
        ApiResponse<List<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// Fetches one model by its string id; the name keeps the plural "Descriptors" even though
        /// a single RalvoBexCreditTypeDescriptor is returned. ifNoneMatch and snapshotIdentifier
        /// are optional and default to null.
        /// </summary>
        RalvoBexCreditTypeDescriptor GetCreditTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// Returns the typed model inside ApiResponse&lt;RalvoBexCreditTypeDescriptor&gt;, so a
        /// caller gets the model and the response wrapper together, which the plain form does not
        /// provide.
        /// </summary>
        ApiResponse<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// Create takes only the model and no separate id, whereas Put takes the id apart from the
        /// body. Because it returns nothing, a caller that needs response details must use
        /// PostCreditTypeDescriptorWithHttpInfo.
        /// </summary>
        void PostCreditTypeDescriptor(RalvoBexCreditTypeDescriptor creditTypeDescriptor);

        
        ApiResponse<object> PostCreditTypeDescriptorWithHttpInfo(RalvoBexCreditTypeDescriptor creditTypeDescriptor);

        
        /// <summary>
        /// Parameter order is id, model, then the optional ifMatch last. The two required values
        /// can therefore be passed positionally and ifMatch left out.
        /// </summary>
        void PutCreditTypeDescriptor(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);

        
        ApiResponse<object> PutCreditTypeDescriptorWithHttpInfo(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);

        #region Asynchronous Operations
        
        /// <summary>
        /// Every async member mirrors a synchronous one with identical parameters: void operations
        /// become a plain Task and value-returning ones become Task&lt;T&gt;. None of them takes a
        /// CancellationToken, so this contract offers callers no way to cancel a call.
        /// </summary>
        System.Threading.Tasks.Task DeleteCreditTypeDescriptorByIdAsync(string id, string ifMatch = null);

        
        /// <summary>
        /// In async names "Async" comes before "WithHttpInfo", as in
        /// DeleteCreditTypeDescriptorByIdAsyncWithHttpInfo. Lookups by name, including reflection
        /// or mocking by name, must use exactly this order.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCreditTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        
        /// <summary>
        /// Async form of the deleted-entries query. It yields the same List&lt;DeletedResource&gt;
        /// as the synchronous call and accepts the same five optional filters.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesCreditTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// All seven parameters are optional here too, so GetCreditTypeDescriptorsAsync() with no
        /// arguments is a valid call that leaves every filter null.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCreditTypeDescriptor>>> GetCreditTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? creditTypeDescriptorId = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task PostCreditTypeDescriptorAsync(RalvoBexCreditTypeDescriptor creditTypeDescriptor);

        
        /// <summary>
        /// Yields ApiResponse&lt;object&gt; once awaited, the async counterpart of
        /// PostCreditTypeDescriptorWithHttpInfo. It still has no typed body because the plain
        /// create returns nothing.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PostCreditTypeDescriptorAsyncWithHttpInfo(RalvoBexCreditTypeDescriptor creditTypeDescriptor);

        
        System.Threading.Tasks.Task PutCreditTypeDescriptorAsync(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);

        
        /// <summary>
        /// Parameter order id, model, ifMatch matches PutCreditTypeDescriptor exactly, so
        /// positional calls move between the sync and async forms without change.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutCreditTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }

    /// <summary>
    /// Same contract as the credit type interface, for the career and technical program area
    /// descriptors. Note that the model type here is WiCteProgramAreaDescriptor, while the sibling
    /// interfaces use RalvoBex-prefixed types.
    /// </summary>
    public interface ICteProgramAreaDescriptorsApi : IApiAccessor
    {
        
        void DeleteCteProgramAreaDescriptorById(string id, string ifMatch = null);

        
        ApiResponse<object> DeleteCteProgramAreaDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        
        /// <summary>
        /// Returns the same DeletedResource element type as the other three interfaces. Code that
        /// handles deleted entries can thus be shared across resources even though the live models
        /// differ.
        /// </summary>
        List<DeletedResource> DeletesCteProgramAreaDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        ApiResponse<List<DeletedResource>> DeletesCteProgramAreaDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// The filter here is cteProgramAreaDescriptorId (int?), in the same position as
        /// creditTypeDescriptorId. Positional calls line up across all four interfaces, but named
        /// arguments must use this interface's own name.
        /// </summary>
        List<WiCteProgramAreaDescriptor> GetCteProgramAreaDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramAreaDescriptorId = null, string snapshotIdentifier = null);

        
        ApiResponse<List<WiCteProgramAreaDescriptor>> GetCteProgramAreaDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramAreaDescriptorId = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// Same by-id shape as the credit type call: a string id plus optional ifNoneMatch and
        /// snapshotIdentifier, returning one WiCteProgramAreaDescriptor.
        /// </summary>
        WiCteProgramAreaDescriptor GetCteProgramAreaDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        ApiResponse<WiCteProgramAreaDescriptor> GetCteProgramAreaDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// The body parameter is named cteProgramAreaDescriptor, so callers that pass it by name
        /// must use that spelling.
        /// </summary>
        void PostCteProgramAreaDescriptor(WiCteProgramAreaDescriptor cteProgramAreaDescriptor);

        
        ApiResponse<object> PostCteProgramAreaDescriptorWithHttpInfo(WiCteProgramAreaDescriptor cteProgramAreaDescriptor);

        
        void PutCteProgramAreaDescriptor(string id, WiCteProgramAreaDescriptor cteProgramAreaDescriptor, string ifMatch = null);

        
        ApiResponse<object> PutCteProgramAreaDescriptorWithHttpInfo(string id, WiCteProgramAreaDescriptor cteProgramAreaDescriptor, string ifMatch = null);

        #region Asynchronous Operations
        
        System.Threading.Tasks.Task DeleteCteProgramAreaDescriptorByIdAsync(string id, string ifMatch = null);

        
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCteProgramAreaDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesCteProgramAreaDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesCteProgramAreaDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// Task&lt;List&lt;WiCteProgramAreaDescriptor&gt;&gt;; the parameter list matches
        /// GetCteProgramAreaDescriptors exactly, including the trailing snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<List<WiCteProgramAreaDescriptor>> GetCteProgramAreaDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramAreaDescriptorId = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<List<WiCteProgramAreaDescriptor>>> GetCteProgramAreaDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramAreaDescriptorId = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<WiCteProgramAreaDescriptor> GetCteProgramAreaDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<WiCteProgramAreaDescriptor>> GetCteProgramAreaDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task PostCteProgramAreaDescriptorAsync(WiCteProgramAreaDescriptor cteProgramAreaDescriptor);

        
        System.Threading.Tasks.Task<ApiResponse<object>> PostCteProgramAreaDescriptorAsyncWithHttpInfo(WiCteProgramAreaDescriptor cteProgramAreaDescriptor);

        
        /// <summary>
        /// Parameter order id, model, ifMatch matches the synchronous PutCteProgramAreaDescriptor.
        /// </summary>
        System.Threading.Tasks.Task PutCteProgramAreaDescriptorAsync(string id, WiCteProgramAreaDescriptor cteProgramAreaDescriptor, string ifMatch = null);

        
        System.Threading.Tasks.Task<ApiResponse<object>> PutCteProgramAreaDescriptorAsyncWithHttpInfo(string id, WiCteProgramAreaDescriptor cteProgramAreaDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }

    /// <summary>
    /// Contract for CTE program service descriptors. The interface name and the model
    /// RalvoBexCteProgramServiceDescriptor spell "Cte", but every method name spells "CTE" in
    /// capitals. Lookups by method name are case-sensitive and must use the capitalised form.
    /// </summary>
    public interface ICteProgramServiceDescriptorsApi : IApiAccessor
    {
        
        void DeleteCTEProgramServiceDescriptorById(string id, string ifMatch = null);

        
        ApiResponse<object> DeleteCTEProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        
        /// <summary>
        /// Deleted-entries query with the same five optional filters and the same
        /// List&lt;DeletedResource&gt; result as its siblings. Only the capitalised "CTE" in the
        /// name differs.
        /// </summary>
        List<DeletedResource> DeletesCTEProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        ApiResponse<List<DeletedResource>> DeletesCTEProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// The filter parameter cteProgramServiceDescriptorId keeps lower-case "cte" even though
        /// the method name uses "CTE"; named arguments follow the parameter spelling.
        /// </summary>
        List<RalvoBexCteProgramServiceDescriptor> GetCTEProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        
        ApiResponse<List<RalvoBexCteProgramServiceDescriptor>> GetCTEProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        
        RalvoBexCteProgramServiceDescriptor GetCTEProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        ApiResponse<RalvoBexCteProgramServiceDescriptor> GetCTEProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// Create takes only the model, and its void return means response details come only from
        /// PostCTEProgramServiceDescriptorWithHttpInfo.
        /// </summary>
        void PostCTEProgramServiceDescriptor(RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor);

        
        ApiResponse<object> PostCTEProgramServiceDescriptorWithHttpInfo(RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor);

        
        void PutCTEProgramServiceDescriptor(string id, RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor, string ifMatch = null);

        
        ApiResponse<object> PutCTEProgramServiceDescriptorWithHttpInfo(string id, RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor, string ifMatch = null);

        #region Asynchronous Operations
        
        System.Threading.Tasks.Task DeleteCTEProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);

        
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCTEProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesCTEProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesCTEProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// Async list returning Task&lt;List&lt;RalvoBexCteProgramServiceDescriptor&gt;&gt;, with
        /// the same seven optional parameters in the same order as the synchronous form.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexCteProgramServiceDescriptor>> GetCTEProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCteProgramServiceDescriptor>>> GetCTEProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cteProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<RalvoBexCteProgramServiceDescriptor> GetCTEProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCteProgramServiceDescriptor>> GetCTEProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task PostCTEProgramServiceDescriptorAsync(RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor);

        
        System.Threading.Tasks.Task<ApiResponse<object>> PostCTEProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor);

        
        /// <summary>
        /// Async replace with the usual id, model, ifMatch order; it returns a plain Task because
        /// the synchronous form is void.
        /// </summary>
        System.Threading.Tasks.Task PutCTEProgramServiceDescriptorAsync(string id, RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor, string ifMatch = null);

        
        System.Threading.Tasks.Task<ApiResponse<object>> PutCTEProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexCteProgramServiceDescriptor cteProgramServiceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }

    /// <summary>
    /// Contract for curriculum-used descriptors. It has the same 24 members, built on
    /// RalvoBexCurriculumUsedDescriptor, with curriculumUsedDescriptorId as the list filter.
    /// </summary>
    public interface ICurriculumUsedDescriptorsApi : IApiAccessor
    {
        
        void DeleteCurriculumUsedDescriptorById(string id, string ifMatch = null);

        
        ApiResponse<object> DeleteCurriculumUsedDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        
        List<DeletedResource> DeletesCurriculumUsedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        ApiResponse<List<DeletedResource>> DeletesCurriculumUsedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// The int? curriculumUsedDescriptorId filter sits between totalCount and
        /// snapshotIdentifier, the same slot the other interfaces use for their descriptor-id
        /// filters.
        /// </summary>
        List<RalvoBexCurriculumUsedDescriptor> GetCurriculumUsedDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? curriculumUsedDescriptorId = null, string snapshotIdentifier = null);

        
        ApiResponse<List<RalvoBexCurriculumUsedDescriptor>> GetCurriculumUsedDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? curriculumUsedDescriptorId = null, string snapshotIdentifier = null);

        
        RalvoBexCurriculumUsedDescriptor GetCurriculumUsedDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        ApiResponse<RalvoBexCurriculumUsedDescriptor> GetCurriculumUsedDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        void PostCurriculumUsedDescriptor(RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor);

        
        ApiResponse<object> PostCurriculumUsedDescriptorWithHttpInfo(RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor);

        
        /// <summary>
        /// Replace by string id with an optional trailing ifMatch, matching the put shape of the
        /// other three interfaces.
        /// </summary>
        void PutCurriculumUsedDescriptor(string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null);

        
        ApiResponse<object> PutCurriculumUsedDescriptorWithHttpInfo(string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null);

        #region Asynchronous Operations
        
        System.Threading.Tasks.Task DeleteCurriculumUsedDescriptorByIdAsync(string id, string ifMatch = null);

        
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteCurriculumUsedDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesCurriculumUsedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesCurriculumUsedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        
        /// <summary>
        /// All parameters are optional, so a bare call returns the list with every filter left
        /// null.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexCurriculumUsedDescriptor>> GetCurriculumUsedDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? curriculumUsedDescriptorId = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCurriculumUsedDescriptor>>> GetCurriculumUsedDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? curriculumUsedDescriptorId = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<RalvoBexCurriculumUsedDescriptor> GetCurriculumUsedDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCurriculumUsedDescriptor>> GetCurriculumUsedDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        
        System.Threading.Tasks.Task PostCurriculumUsedDescriptorAsync(RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor);

        
        System.Threading.Tasks.Task<ApiResponse<object>> PostCurriculumUsedDescriptorAsyncWithHttpInfo(RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor);

        
        System.Threading.Tasks.Task PutCurriculumUsedDescriptorAsync(string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null);

        
        /// <summary>
        /// Last async member: it returns Task&lt;ApiResponse&lt;object&gt;&gt; with the same id,
        /// model, ifMatch order as PutCurriculumUsedDescriptorWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutCurriculumUsedDescriptorAsyncWithHttpInfo(string id, RalvoBexCurriculumUsedDescriptor curriculumUsedDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
#pragma warning restore 1591
