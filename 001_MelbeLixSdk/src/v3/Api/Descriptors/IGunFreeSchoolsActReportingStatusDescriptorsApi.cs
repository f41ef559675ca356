/*
 * Lays out the client operations for RalvoBexGunFreeSchoolsActReportingStatusDescriptor records.
 * It covers removing one record by id, listing deletions, listing or fetching records, creating a
 * record, and replacing one. Every operation has four variants: blocking or Task-returning, each
 * with a bare-result form and a WithHttpInfo form returning ApiResponse. That yields twenty-four
 * members alongside whatever IApiAccessor contributes. No state is shared between members and no
 * call sequence is required. Implementers must cover all of them, so any added or altered member
 * changes what each implementation has to provide.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Choose a WithHttpInfo member when the ApiResponse wrapper is wanted instead of only the
    /// model. Operations with no returned model use ApiResponse&lt;Object&gt; there, and void or a
    /// plain Task in their other forms.
    /// </summary>
    public interface IGunFreeSchoolsActReportingStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes by the string id. The ifMatch argument is optional and null unless supplied, so
        /// a call with only an id passes null for it. The Task-returning forms here accept no
        /// cancellation token.
        /// </summary>
        void DeleteGunFreeSchoolsActReportingStatusDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteGunFreeSchoolsActReportingStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteGunFreeSchoolsActReportingStatusDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGunFreeSchoolsActReportingStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of these descriptors. The result is shaped by offset and limit for paging
        /// and by minChangeVersion and maxChangeVersion for a change range. All four are nullable
        /// ints that default to null, so omitting one passes null rather than a number.
        /// </summary>
        List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor> DeletesGunFreeSchoolsActReportingStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> DeletesGunFreeSchoolsActReportingStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> DeletesGunFreeSchoolsActReportingStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>>> DeletesGunFreeSchoolsActReportingStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Starts with the same four nullable filters as the Deletes group, then adds a nullable
        /// bool totalCount and a nullable int gunFreeSchoolsActReportingStatusDescriptorId. That
        /// filter is an int, whereas the by-id, delete and put members take the record's id as a
        /// string, so the two are not interchangeable types.
        /// </summary>
        List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor> GetGunFreeSchoolsActReportingStatusDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gunFreeSchoolsActReportingStatusDescriptorId = null);
        ApiResponse<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> GetGunFreeSchoolsActReportingStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gunFreeSchoolsActReportingStatusDescriptorId = null);
        System.Threading.Tasks.Task<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> GetGunFreeSchoolsActReportingStatusDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gunFreeSchoolsActReportingStatusDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>>> GetGunFreeSchoolsActReportingStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? gunFreeSchoolsActReportingStatusDescriptorId = null);
        /// <summary>
        /// Returns a single descriptor instead of a list, chosen by the string id. The optional
        /// ifNoneMatch string defaults to null.
        /// </summary>
        RalvoBexGunFreeSchoolsActReportingStatusDescriptor GetGunFreeSchoolsActReportingStatusDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexGunFreeSchoolsActReportingStatusDescriptor> GetGunFreeSchoolsActReportingStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<RalvoBexGunFreeSchoolsActReportingStatusDescriptor> GetGunFreeSchoolsActReportingStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> GetGunFreeSchoolsActReportingStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Creation takes the model only, with no id and no ifMatch. The plain and Async variants
        /// return nothing, while the WithHttpInfo variants return ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostGunFreeSchoolsActReportingStatusDescriptor (RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);
        ApiResponse<Object> PostGunFreeSchoolsActReportingStatusDescriptorWithHttpInfo (RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);
        System.Threading.Tasks.Task PostGunFreeSchoolsActReportingStatusDescriptorAsync (RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostGunFreeSchoolsActReportingStatusDescriptorAsyncWithHttpInfo (RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);
        /// <summary>
        /// Replacement takes the string id, the full model, and an optional ifMatch that defaults
        /// to null. This id, body, ifMatch order is the same in all four variants, so callers can
        /// swap between them without reordering arguments.
        /// </summary>
        void PutGunFreeSchoolsActReportingStatusDescriptor (string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutGunFreeSchoolsActReportingStatusDescriptorWithHttpInfo (string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutGunFreeSchoolsActReportingStatusDescriptorAsync (string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutGunFreeSchoolsActReportingStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);
    }
}
