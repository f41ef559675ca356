/*
 * Declares the contract for working with RalvoBexEmploymentStatusDescriptor records through six
 * operations: delete by id, list deleted entries, list entries, fetch by id, create, and replace
 * by id. Each operation appears four times: a blocking call, a blocking call ending in
 * WithHttpInfo that returns an ApiResponse wrapper, and Task-returning versions of both, so 24
 * methods share the same parameter lists. Every optional parameter defaults to null. The interface
 * extends IApiAccessor, so an implementer must satisfy that contract as well.
 */
using System.Collections.Generic;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    using MelbeLix.Sdk.v3.Models.Descriptors;

    public interface IEmploymentStatusDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The id is a string, unlike the int? employmentStatusDescriptorId filter on the list
        /// query, so a numeric identifier cannot be passed here without conversion; ifMatch may be
        /// left at null.
        /// </summary>
        void DeleteEmploymentStatusDescriptorById(string id, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<object> DeleteEmploymentStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes only offset, limit and the two change-version bounds, without the totalCount or id
        /// filter of the list query below. All four are nullable, so passing 0 is a different call
        /// from omitting the value with null.
        /// </summary>
        List<RalvoBexEmploymentStatusDescriptor> DeletesEmploymentStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEmploymentStatusDescriptor>> DeletesEmploymentStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        List<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null);

        /// <summary>
        /// Pairs the id with ifNoneMatch, whereas the delete and replace calls pair it with
        /// ifMatch.
        /// </summary>
        RalvoBexEmploymentStatusDescriptor GetEmploymentStatusDescriptorsById(string id, string ifNoneMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes only the model, with no id or precondition argument, and returns nothing.
        /// Code that needs anything from the response must call the WithHttpInfo form instead.
        /// </summary>
        void PostEmploymentStatusDescriptor(RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);

        MelbeLix.Sdk.Client.ApiResponse<object> PostEmploymentStatusDescriptorWithHttpInfo(RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);

        void PutEmploymentStatusDescriptor(string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<object> PutEmploymentStatusDescriptorWithHttpInfo(string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// The async members mirror the blocking ones above one for one, with identical parameters
        /// and defaults. The void members become a plain Task, and the others become a Task of the
        /// same result type.
        /// </summary>
        System.Threading.Tasks.Task DeleteEmploymentStatusDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteEmploymentStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexEmploymentStatusDescriptor>> DeletesEmploymentStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEmploymentStatusDescriptor>>> DeletesEmploymentStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<List<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEmploymentStatusDescriptor>>> GetEmploymentStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? employmentStatusDescriptorId = null);

        System.Threading.Tasks.Task<RalvoBexEmploymentStatusDescriptor> GetEmploymentStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexEmploymentStatusDescriptor>> GetEmploymentStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostEmploymentStatusDescriptorAsync(RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostEmploymentStatusDescriptorAsyncWithHttpInfo(RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor);

        System.Threading.Tasks.Task PutEmploymentStatusDescriptorAsync(string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutEmploymentStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexEmploymentStatusDescriptor employmentStatusDescriptor, string ifMatch = null);
    }
}
