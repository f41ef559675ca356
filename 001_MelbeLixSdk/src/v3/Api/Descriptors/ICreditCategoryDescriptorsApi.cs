/*
 * Declares the client contract for credit category descriptors: six operations, each offered in
 * four forms. The forms are a plain synchronous call, a synchronous WithHttpInfo call that returns
 * an ApiResponse wrapper instead, and Task-returning asynchronous versions of both. Single-item
 * calls address a descriptor by a string id. Collection calls take nullable int paging and
 * change-version bounds that default to null, so a caller passes only the ones it needs. Every
 * model in the signatures is RalvoBexCreditCategoryDescriptor, and an implementer must meet both
 * these members and whatever IApiAccessor requires.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public interface ICreditCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so a caller that needs more than completion uses the WithHttpInfo form on
        /// the next line, which hands back an ApiResponse&lt;Object&gt;. The ifMatch argument is
        /// optional and stays null unless supplied.
        /// </summary>
        void DeleteCreditCategoryDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteCreditCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Although named Deletes, this returns a list of descriptors rather than void. It shares
        /// the four paging and change-version bounds of the Get list call, but not totalCount or
        /// the descriptor id filter.
        /// </summary>
        List<RalvoBexCreditCategoryDescriptor> DeletesCreditCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexCreditCategoryDescriptor>> DeletesCreditCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The two extra filters come last: totalCount as bool? and creditCategoryDescriptorId as
        /// int?. The id here is an int, unlike the string id of the single-item calls. Because they
        /// come last, a positional caller passing only paging values never has to fill them in.
        /// </summary>
        List<RalvoBexCreditCategoryDescriptor> GetCreditCategoryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? creditCategoryDescriptorId = null);
        ApiResponse<List<RalvoBexCreditCategoryDescriptor>> GetCreditCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? creditCategoryDescriptorId = null);
        /// <summary>
        /// Takes an optional ifNoneMatch string, where the delete and put calls take ifMatch
        /// instead.
        /// </summary>
        RalvoBexCreditCategoryDescriptor GetCreditCategoryDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexCreditCategoryDescriptor> GetCreditCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post needs only the model, with no id or ifMatch. Put, below, needs both the id and the
        /// model.
        /// </summary>
        void PostCreditCategoryDescriptor(RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        ApiResponse<Object> PostCreditCategoryDescriptorWithHttpInfo(RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        void PutCreditCategoryDescriptor(string id, RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCreditCategoryDescriptorWithHttpInfo(string id, RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Every asynchronous member mirrors its synchronous counterpart parameter for parameter.
        /// Task replaces void, and Task&lt;T&gt; replaces each returned T, for example
        /// Task&lt;List&lt;RalvoBexCreditCategoryDescriptor&gt;&gt; for the list calls.
        /// </summary>
        System.Threading.Tasks.Task DeleteCreditCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCreditCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexCreditCategoryDescriptor>> DeletesCreditCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCreditCategoryDescriptor>>> DeletesCreditCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexCreditCategoryDescriptor>> GetCreditCategoryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? creditCategoryDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCreditCategoryDescriptor>>> GetCreditCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? creditCategoryDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexCreditCategoryDescriptor> GetCreditCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCreditCategoryDescriptor>> GetCreditCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostCreditCategoryDescriptorAsync(RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCreditCategoryDescriptorAsyncWithHttpInfo(RalvoBexCreditCategoryDescriptor creditCategoryDescriptor);
        System.Threading.Tasks.Task PutCreditCategoryDescriptorAsync(string id, RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCreditCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexCreditCategoryDescriptor creditCategoryDescriptor, string ifMatch = null);
    }
}
