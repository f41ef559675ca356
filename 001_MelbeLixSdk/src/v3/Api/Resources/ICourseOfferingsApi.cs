/*
 * Declares the client contract for course offering records. The operations are deleting one by id,
 * listing deletions, a filtered list query, reading one by id, posting and putting. Every
 * operation is offered in four forms: synchronous, synchronous WithHttpInfo, Async, and
 * AsyncWithHttpInfo. The WithHttpInfo forms return ApiResponse<T> around the plain result, or
 * ApiResponse<Object> for operations whose plain form has no result. Optional arguments default to
 * null, so only the id and entity arguments must be supplied.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using MelbeLix.Sdk.Client;

using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Any class implementing this must provide all 24 members with these exact signatures,
    /// including the default values, plus what IApiAccessor declares.
    /// </summary>
    public interface ICourseOfferingsApi : IApiAccessor
    {

        void DeleteCourseOfferingById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteCourseOfferingByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns a list of RalvoBexCourseOffering and accepts only offset, limit and the
        /// change-version range.
        /// </summary>
        System.Collections.Generic.List<RalvoBexCourseOffering> DeletesCourseOfferings(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<System.Collections.Generic.List<RalvoBexCourseOffering>> DeletesCourseOfferingsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// This is the longest argument list in the interface, fourteen in all: the five shared
        /// paging and count arguments, then nine filters. For example, GetCourseOfferings(schoolId:
        /// 100, localCourseCode: "ALG1") leaves the other twelve null. Because several neighbouring
        /// arguments share the types string or int?, named arguments guard against filling the
        /// wrong one.
        /// </summary>
        System.Collections.Generic.List<RalvoBexCourseOffering> GetCourseOfferings(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null);

        ApiResponse<System.Collections.Generic.List<RalvoBexCourseOffering>> GetCourseOfferingsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null);

        /// <summary>
        /// Returns a single RalvoBexCourseOffering; unlike the list query, the id here is required
        /// and ifNoneMatch is optional.
        /// </summary>
        RalvoBexCourseOffering GetCourseOfferingsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexCourseOffering> GetCourseOfferingsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Takes only the entity and returns nothing, whereas PutCourseOffering also needs the id
        /// and accepts an optional ifMatch.
        /// </summary>
        void PostCourseOffering(RalvoBexCourseOffering courseOffering);

        ApiResponse<Object> PostCourseOfferingWithHttpInfo(RalvoBexCourseOffering courseOffering);

        void PutCourseOffering(string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);

        ApiResponse<Object> PutCourseOfferingWithHttpInfo(string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);

        System.Threading.Tasks.Task DeleteCourseOfferingByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCourseOfferingByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexCourseOffering>> DeletesCourseOfferingsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexCourseOffering>>> DeletesCourseOfferingsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Mirrors GetCourseOfferings argument for argument, so the two list queries and their
        /// WithHttpInfo variants must change together.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexCourseOffering>> GetCourseOfferingsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null);

        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexCourseOffering>>> GetCourseOfferingsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string courseCode = null, int? educationOrganizationId = null, string id = null, int? instructionalTimePlanned = null, string localCourseTitle = null);

        System.Threading.Tasks.Task<RalvoBexCourseOffering> GetCourseOfferingsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexCourseOffering>> GetCourseOfferingsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostCourseOfferingAsync(RalvoBexCourseOffering courseOffering);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostCourseOfferingAsyncWithHttpInfo(RalvoBexCourseOffering courseOffering);

        /// <summary>
        /// Like the synchronous put, requires both id and entity; the returned Task carries no
        /// result, so a caller needing the ApiResponse uses PutCourseOfferingAsyncWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task PutCourseOfferingAsync(string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutCourseOfferingAsyncWithHttpInfo(string id, RalvoBexCourseOffering courseOffering, string ifMatch = null);

    }

}
