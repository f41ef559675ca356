/*
 * Declares the client contract for institution telephone number type descriptor resources,
 * covering six operations: delete one by id, a list-returning Deletes query, a filtered list
 * query, fetch one by id, create and replace. Each operation appears four times, synchronous or
 * Task-returning, and each of those either returns the payload directly or, through the
 * WithHttpInfo variant, an ApiResponse wrapping that same payload type, giving 24 members. The
 * interface itself holds no state and fixes no order of calls. Implementers must also satisfy
 * IApiAccessor.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// A class implementing this must supply all 24 members plus those inherited from IApiAccessor,
    /// so adding a member here stops every existing implementation from compiling until it is
    /// written.
    /// </summary>
    public interface IInstitutionTelephoneNumberTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, and ifMatch defaults to null so callers may leave it out; the overload
        /// below is the one to use when the ApiResponse wrapper is wanted.
        /// </summary>
        void DeleteInstitutionTelephoneNumberTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteInstitutionTelephoneNumberTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns the same element type as the list query below but accepts only offset, limit and
        /// the two change-version bounds, with no totalCount flag and no numeric id filter.
        /// </summary>
        List<RalvoBexInstitutionTelephoneNumberTypeDescriptor> DeletesInstitutionTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> DeletesInstitutionTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All six filters are nullable and default to null; the descriptor id filter here is an
        /// int?, while the by-id methods take the id as a string.
        /// </summary>
        List<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? institutionTelephoneNumberTypeDescriptorId = null);
        ApiResponse<List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? institutionTelephoneNumberTypeDescriptorId = null);
        /// <summary>
        /// Takes ifNoneMatch, whereas the Delete and Put methods take ifMatch instead.
        /// </summary>
        RalvoBexInstitutionTelephoneNumberTypeDescriptor GetInstitutionTelephoneNumberTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Takes only the model and no id, unlike Put; the plain form returns nothing.
        /// </summary>
        void PostInstitutionTelephoneNumberTypeDescriptor(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        ApiResponse<Object> PostInstitutionTelephoneNumberTypeDescriptorWithHttpInfo(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        /// <summary>
        /// Optional-parameter defaults declared here are the ones used for any call made through
        /// this interface type, whatever defaults an implementing class declares.
        /// </summary>
        void PutInstitutionTelephoneNumberTypeDescriptor(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutInstitutionTelephoneNumberTypeDescriptorWithHttpInfo(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning half repeats the twelve synchronous members with identical parameters
        /// and defaults, so a change to one half should be mirrored in the other.
        /// </summary>
        Task DeleteInstitutionTelephoneNumberTypeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteInstitutionTelephoneNumberTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> DeletesInstitutionTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>>> DeletesInstitutionTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? institutionTelephoneNumberTypeDescriptorId = null);
        Task<ApiResponse<List<RalvoBexInstitutionTelephoneNumberTypeDescriptor>>> GetInstitutionTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? institutionTelephoneNumberTypeDescriptorId = null);
        Task<RalvoBexInstitutionTelephoneNumberTypeDescriptor> GetInstitutionTelephoneNumberTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexInstitutionTelephoneNumberTypeDescriptor>> GetInstitutionTelephoneNumberTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostInstitutionTelephoneNumberTypeDescriptorAsync(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        Task<ApiResponse<Object>> PostInstitutionTelephoneNumberTypeDescriptorAsyncWithHttpInfo(RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor);
        Task PutInstitutionTelephoneNumberTypeDescriptorAsync(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutInstitutionTelephoneNumberTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexInstitutionTelephoneNumberTypeDescriptor institutionTelephoneNumberTypeDescriptor, string ifMatch = null);
    }
}
