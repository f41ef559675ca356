using DormeRel.Sdk.Client;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using RestSharp;
using DormeRel.Sdk.v6.Models.Descriptors;

namespace DormeRel.Sdk.v6.Api.Descriptors
{
/// <summary>
/// Each method comes in four forms: sync, sync with full response, async, and async with full
/// response. The plain forms return only Data, and the WithHttpInfo forms also expose the status
/// code and headers.
/// </summary>
public class EvaluationDelayReasonDescriptorsApi : IEvaluationDelayReasonDescriptorsApi, IApiAccessor
{
/// <summary>
/// The initial value returns null, which means "no error", so a request never throws from here
/// until a constructor replaces it. Both constructors always do.
/// </summary>
ExceptionFactory _exceptionFactory = (name, response) => null;

public EvaluationDelayReasonDescriptorsApi(String basePath)
{
// A new Configuration is created per instance. Headers and tokens set on Configuration.Default are
// not shared with this instance.
this.Configuration = new Configuration { BasePath = basePath };

ExceptionFactory = Configuration.DefaultExceptionFactory;
}

/// <summary>
/// When no configuration is given, the shared Configuration.Default is used. Changes made through
/// this instance then affect every other user of the default.
/// </summary>
public EvaluationDelayReasonDescriptorsApi(Configuration configuration = null)
{
if (configuration == null)
    this.Configuration = Configuration.Default;
else
    this.Configuration = configuration;

ExceptionFactory = Configuration.DefaultExceptionFactory;
}

public String GetBasePath()
{
return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
}
[Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
public void SetBasePath(String basePath)
{
// do nothing
}

public Configuration Configuration { get; set; }

public ExceptionFactory ExceptionFactory
{
get
{
// A multicast delegate would run every handler but return only the last one's exception, so the
// getter refuses it. Each API method reads this property, so the InvalidOperationException
// surfaces on the first call, not when the delegate is assigned.
if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
{
throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
}
return _exceptionFactory;
}
set { _exceptionFactory = value; }
}

[Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
public IDictionary<String, String> DefaultHeader()
{
// This returns a read-only view over the live dictionary, not a copy. Later AddDefaultHeader calls
// show up in it.
return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
}

[Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
public void AddDefaultHeader(string key, string value)
{
// This writes to the configuration, so every instance sharing that Configuration sends the header
// too.
this.Configuration.AddDefaultHeader(key, value);
}

/// <summary>
/// Deletes an existing Evaluation Delay Reason Descriptor resource using its identifier.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">A resource identifier that indicates the Resource to delete.</param>
/// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
public void DeleteEvaluationDelayReasonDescriptorById(string id, string ifMatch = null)
{
     DeleteEvaluationDelayReasonDescriptorByIdWithHttpInfo(id, ifMatch);
}

/// <summary>
/// Deletes an existing Evaluation Delay Reason Descriptor resource using its identifier.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">A resource identifier that indicates the Resource to delete.</param>
/// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
/// <returns>ApiResponse of Object(void)</returns>
public ApiResponse<Object> DeleteEvaluationDelayReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null)
{Object bodyParams = null;
var fileParams = new Dictionary<String, FileParameter>();
// verify the required parameter 'id' is set
if (id == null)
throw new ApiException(400, "Missing required parameter 'id' when calling EvaluationDelayReasonDescriptorsApi->DeleteEvaluationDelayReasonDescriptorById");
// The {id} placeholder is filled from pathParams when the request is sent. The key "id" added
// below must match this placeholder exactly.
var path_ = "/ralvobex-xspecial-education-eligibility/evaluationDelayReasonDescriptors/{id}";
var pathParams = new Dictionary<String, String>();
// The header dictionary is a fresh copy of Configuration.DefaultHeader, so headers added for this
// call never leak into the shared configuration. Because later steps use Add, a default header
// already named Accept or If-Match makes this call throw ArgumentException instead of replacing
// it.
var queryParams = new List<KeyValuePair<String, String>>();var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);var formParams = new Dictionary<String, String>();

// to determine the Content-Type header
String[] httpContentTypes = new String[] {
        "application/json"
};
String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

// to determine the Accept header
String[] httpHeaderAccepts = new String[] {
        "application/json"
};
String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
if (httpHeaderAccept != null)
    headerParams.Add("Accept", httpHeaderAccept);if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
// The server rejects the delete if the resource's current ETag differs from this value. When
// ifMatch is null the header is omitted and the delete is unconditional.
if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

// bearer authentication required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


// make the HTTP request
IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
    Method.DELETE, queryParams, bodyParams, headerParams, formParams, fileParams,
    pathParams, httpContentType);
// The status code is captured before the factory runs, so the numeric value is available in the
// returned response even for codes the factory ignores.
int statusCode = (int) response.StatusCode;

// The factory decides which responses count as failures. A null result means success, and the
// method then goes on to read headers and the body. A null factory skips the check, so error
// responses come back as ordinary ApiResponse values.
if (ExceptionFactory != null)
{
    Exception exception = ExceptionFactory("DeleteEvaluationDelayReasonDescriptorById", response);
    if (exception != null) throw exception;
}

        // A delete has no payload, so Data is always null. Callers get only the status code and
        // the headers.
        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
        }

/// <summary>
/// Deletes an existing Evaluation Delay Reason Descriptor resource using its identifier.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">A resource identifier that indicates the Resource to delete.</param>
/// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
/// <returns>Task of void</returns>
public async System.Threading.Tasks.Task DeleteEvaluationDelayReasonDescriptorByIdAsync(string id, string ifMatch = null)
{
     // This awaits the full-response variant and discards it, so exceptions from the factory still
     // propagate to the caller.
     await DeleteEvaluationDelayReasonDescriptorByIdAsyncWithHttpInfo(id, ifMatch);
}

/// <summary>
/// Deletes an existing Evaluation Delay Reason Descriptor resource using its identifier.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">A resource identifier that indicates the Resource to delete.</param>
/// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
/// <returns>Task of ApiResponse</returns>
public async System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEvaluationDelayReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null)
{Object bodyParams = null;
var fileParams = new Dictionary<String, FileParameter>();
// verify the required parameter 'id' is set
if (id == null)
throw new ApiException(400, "Missing required parameter 'id' when calling EvaluationDelayReasonDescriptorsApi->DeleteEvaluationDelayReasonDescriptorById");
var path_ = "/ralvobex-xspecial-education-eligibility/evaluationDelayReasonDescriptors/{id}";
var pathParams = new Dictionary<String, String>();
var queryParams = new List<KeyValuePair<String, String>>();var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);var formParams = new Dictionary<String, String>();

// to determine the Content-Type header
String[] httpContentTypes = new String[] {
        "application/json"
};
String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

// to determine the Accept header
String[] httpHeaderAccepts = new String[] {
        "application/json"
};
String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
if (httpHeaderAccept != null)
    headerParams.Add("Accept", httpHeaderAccept);if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

// bearer authentication required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


// make the HTTP request
IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
    Method.DELETE, queryParams, bodyParams, headerParams, formParams, fileParams,
    pathParams, httpContentType);
int statusCode = (int) response.StatusCode;

if (ExceptionFactory != null)
{
    Exception exception = ExceptionFactory("DeleteEvaluationDelayReasonDescriptorById", response);
    if (exception != null) throw exception;
}

        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
        }

/// <summary>
/// Allows for the retrieval of &#39;pending delete&#39; tracked changes for the resource model.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
/// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete&gt;</returns>
public List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete> DeletesEvaluationDelayReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
{
     // Only Data is returned. Total-Count, when requested, is in the response headers and is
     // reachable only through the WithHttpInfo form.
     ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>> localVarResponse = DeletesEvaluationDelayReasonDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
     return localVarResponse.Data;}

/// <summary>
/// Allows for the retrieval of &#39;pending delete&#39; tracked changes for the resource model.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
/// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete&gt;</returns>
public ApiResponse< List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete> > DeletesEvaluationDelayReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
{Object bodyParams = null;
var fileParams = new Dictionary<String, FileParameter>();
// This is a separate route from the collection. It returns deletion records, not live resources,
// and takes the same paging and change-version filters.
var path_ = "/ralvobex-xspecial-education-eligibility/evaluationDelayReasonDescriptors/deletes";
var pathParams = new Dictionary<String, String>();
var queryParams = new List<KeyValuePair<String, String>>();var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);var formParams = new Dictionary<String, String>();

// to determine the Content-Type header
String[] httpContentTypes = new String[] {
        "application/json"
};
String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

// to determine the Accept header
String[] httpHeaderAccepts = new String[] {
        "application/json"
};
String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
if (httpHeaderAccept != null)
    headerParams.Add("Accept", httpHeaderAccept);if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
// The snapshot goes in a header, not the query string, and only when it is non-null. A
// DefaultHeader entry with the same name makes Add throw.
if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

// bearer authentication required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


// make the HTTP request
IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
    Method.GET, queryParams, bodyParams, headerParams, formParams, fileParams,
    pathParams, httpContentType);
int statusCode = (int) response.StatusCode;

if (ExceptionFactory != null)
{
    Exception exception = ExceptionFactory("DeletesEvaluationDelayReasonDescriptors", response);
    if (exception != null) throw exception;
}

        return new ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>)));
        }

/// <summary>
/// Allows for the retrieval of &#39;pending delete&#39; tracked changes for the resource model.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
/// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>Task of List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete&gt;</returns>
public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>> DeletesEvaluationDelayReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
{
     ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>> localVarResponse = await DeletesEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
     return localVarResponse.Data;

}

/// <summary>
/// Allows for the retrieval of &#39;pending delete&#39; tracked changes for the resource model.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
/// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete&gt;)</returns>
public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>>> DeletesEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
{Object bodyParams = null;
var fileParams = new Dictionary<String, FileParameter>();
// The async path builds the same request as the sync one. Any change to query or header handling
// must be made in both.
var path_ = "/ralvobex-xspecial-education-eligibility/evaluationDelayReasonDescriptors/deletes";
var pathParams = new Dictionary<String, String>();
var queryParams = new List<KeyValuePair<String, String>>();var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);var formParams = new Dictionary<String, String>();

// to determine the Content-Type header
String[] httpContentTypes = new String[] {
        "application/json"
};
String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

// to determine the Accept header
String[] httpHeaderAccepts = new String[] {
        "application/json"
};
String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
if (httpHeaderAccept != null)
    headerParams.Add("Accept", httpHeaderAccept);if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

// bearer authentication required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


// make the HTTP request
IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
    Method.GET, queryParams, bodyParams, headerParams, formParams, fileParams,
    pathParams, httpContentType);
int statusCode = (int) response.StatusCode;

if (ExceptionFactory != null)
{
    Exception exception = ExceptionFactory("DeletesEvaluationDelayReasonDescriptors", response);
    if (exception != null) throw exception;
}

        return new ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete>)));
        }

/// <summary>
/// Retrieves a page of Evaluation Delay Reason Descriptor resources.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
/// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
/// <param name="evaluationDelayReasonDescriptorId">The unique identifier for the Evaluation Delay Reason Descriptor. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>List&lt;RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor&gt;</returns>
public List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor> GetEvaluationDelayReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationDelayReasonDescriptorId = null, string snapshotIdentifier = null)
{
     ApiResponse<List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>> localVarResponse = GetEvaluationDelayReasonDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, evaluationDelayReasonDescriptorId, snapshotIdentifier);
     return localVarResponse.Data;}

/// <summary>
/// Retrieves a page of Evaluation Delay Reason Descriptor resources.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
/// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
/// <param name="evaluationDelayReasonDescriptorId">The unique identifier for the Evaluation Delay Reason Descriptor. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>ApiResponse of List&lt;RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor&gt;</returns>
public ApiResponse< List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor> > GetEvaluationDelayReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationDelayReasonDescriptorId = null, string snapshotIdentifier = null)
{Object bodyParams = null;
var fileParams = new Dictionary<String, FileParameter>();
// Without paging values the server chooses the page size, so a single call may not return every
// descriptor.
var path_ = "/ralvobex-xspecial-education-eligibility/evaluationDelayReasonDescriptors";
var pathParams = new Dictionary<String, String>();
var queryParams = new List<KeyValuePair<String, String>>();var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);var formParams = new Dictionary<String, String>();

// to determine the Content-Type header
String[] httpContentTypes = new String[] {
        "application/json"
};
String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

// to determine the Accept header
String[] httpHeaderAccepts = new String[] {
        "application/json"
};
String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
if (httpHeaderAccept != null)
    headerParams.Add("Accept", httpHeaderAccept);if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
// The descriptor id filter is an int sent in the query string. This is separate from the string
// resource id used in the by-id path.
if (evaluationDelayReasonDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "evaluationDelayReasonDescriptorId", evaluationDelayReasonDescriptorId)); // query parameter
if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

// bearer authentication required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


// make the HTTP request
IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
    Method.GET, queryParams, bodyParams, headerParams, formParams, fileParams,
    pathParams, httpContentType);
int statusCode = (int) response.StatusCode;

if (ExceptionFactory != null)
{
    Exception exception = ExceptionFactory("GetEvaluationDelayReasonDescriptors", response);
    if (exception != null) throw exception;
}

        return new ApiResponse<List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>)));
        }

/// <summary>
/// Retrieves a page of Evaluation Delay Reason Descriptor resources.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
/// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
/// <param name="evaluationDelayReasonDescriptorId">The unique identifier for the Evaluation Delay Reason Descriptor. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>Task of List&lt;RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor&gt;</returns>
public async System.Threading.Tasks.Task<List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>> GetEvaluationDelayReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationDelayReasonDescriptorId = null, string snapshotIdentifier = null)
{
     ApiResponse<List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>> localVarResponse = await GetEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, evaluationDelayReasonDescriptorId, snapshotIdentifier);
     return localVarResponse.Data;

}

/// <summary>
/// Retrieves a page of Evaluation Delay Reason Descriptor resources.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
/// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
/// <param name="evaluationDelayReasonDescriptorId">The unique identifier for the Evaluation Delay Reason Descriptor. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>Task of ApiResponse (List&lt;RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor&gt;)</returns>
public async System.Threading.Tasks.Task<ApiResponse<List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>>> GetEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? evaluationDelayReasonDescriptorId = null, string snapshotIdentifier = null)
{Object bodyParams = null;
var fileParams = new Dictionary<String, FileParameter>();
var path_ = "/ralvobex-xspecial-education-eligibility/evaluationDelayReasonDescriptors";
var pathParams = new Dictionary<String, String>();
var queryParams = new List<KeyValuePair<String, String>>();var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);var formParams = new Dictionary<String, String>();

// to determine the Content-Type header
String[] httpContentTypes = new String[] {
        "application/json"
};
String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

// to determine the Accept header
String[] httpHeaderAccepts = new String[] {
        "application/json"
};
String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
if (httpHeaderAccept != null)
    headerParams.Add("Accept", httpHeaderAccept);if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
if (evaluationDelayReasonDescriptorId != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "evaluationDelayReasonDescriptorId", evaluationDelayReasonDescriptorId)); // query parameter
if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

// bearer authentication required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


// make the HTTP request
IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
    Method.GET, queryParams, bodyParams, headerParams, formParams, fileParams,
    pathParams, httpContentType);
int statusCode = (int) response.StatusCode;

if (ExceptionFactory != null)
{
    Exception exception = ExceptionFactory("GetEvaluationDelayReasonDescriptors", response);
    if (exception != null) throw exception;
}

        return new ApiResponse<List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>)));
        }

/// <summary>
/// Retrieves a specific Evaluation Delay Reason Descriptor resource using its identifier.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">A resource identifier that indicates the Resource to retrieve.</param>
/// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor</returns>
public RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor GetEvaluationDelayReasonDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
{
     ApiResponse<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor> localVarResponse = GetEvaluationDelayReasonDescriptorsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
     return localVarResponse.Data;}

/// <summary>
/// Retrieves a specific Evaluation Delay Reason Descriptor resource using its identifier.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">A resource identifier that indicates the Resource to retrieve.</param>
/// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>ApiResponse of RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor</returns>
public ApiResponse< RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor > GetEvaluationDelayReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
{Object bodyParams = null;
var fileParams = new Dictionary<String, FileParameter>();
// verify the required parameter 'id' is set
if (id == null)
throw new ApiException(400, "Missing required parameter 'id' when calling EvaluationDelayReasonDescriptorsApi->GetEvaluationDelayReasonDescriptorsById");
// The same {id} route is used for get, put and delete. Only the HTTP method differs.
var path_ = "/ralvobex-xspecial-education-eligibility/evaluationDelayReasonDescriptors/{id}";
var pathParams = new Dictionary<String, String>();
var queryParams = new List<KeyValuePair<String, String>>();var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);var formParams = new Dictionary<String, String>();

// to determine the Content-Type header
String[] httpContentTypes = new String[] {
        "application/json"
};
String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

// to determine the Accept header
String[] httpHeaderAccepts = new String[] {
        "application/json"
};
String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
if (httpHeaderAccept != null)
    headerParams.Add("Accept", httpHeaderAccept);if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
// If-None-Match lets the server answer without a body when the ETag still matches. In that case
// the deserialized Data may be null even though no exception was raised.
if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

// bearer authentication required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


// make the HTTP request
IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
    Method.GET, queryParams, bodyParams, headerParams, formParams, fileParams,
    pathParams, httpContentType);
int statusCode = (int) response.StatusCode;

if (ExceptionFactory != null)
{
    // The operation name passed to the factory is the public method's name. It stays the same for
    // the sync, async and WithHttpInfo variants, so error messages match across them.
    Exception exception = ExceptionFactory("GetEvaluationDelayReasonDescriptorsById", response);
    if (exception != null) throw exception;
}

        return new ApiResponse<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor)));
        }

/// <summary>
/// Retrieves a specific Evaluation Delay Reason Descriptor resource using its identifier.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">A resource identifier that indicates the Resource to retrieve.</param>
/// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>Task of RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor</returns>
public async System.Threading.Tasks.Task<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor> GetEvaluationDelayReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
{
     ApiResponse<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor> localVarResponse = await GetEvaluationDelayReasonDescriptorsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
     return localVarResponse.Data;

}

/// <summary>
/// Retrieves a specific Evaluation Delay Reason Descriptor resource using its identifier.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">A resource identifier that indicates the Resource to retrieve.</param>
/// <param name="ifNoneMatch">The previously returned ETag header value, used here to prevent the unnecessary data transfer of an unchanged resource. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>Task of ApiResponse (RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor)</returns>
public async System.Threading.Tasks.Task<ApiResponse<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>> GetEvaluationDelayReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null)
{Object bodyParams = null;
var fileParams = new Dictionary<String, FileParameter>();
// verify the required parameter 'id' is set
if (id == null)
throw new ApiException(400, "Missing required parameter 'id' when calling EvaluationDelayReasonDescriptorsApi->GetEvaluationDelayReasonDescriptorsById");
var path_ = "/ralvobex-xspecial-education-eligibility/evaluationDelayReasonDescriptors/{id}";
var pathParams = new Dictionary<String, String>();
var queryParams = new List<KeyValuePair<String, String>>();var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);var formParams = new Dictionary<String, String>();

// to determine the Content-Type header
String[] httpContentTypes = new String[] {
        "application/json"
};
String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

// to determine the Accept header
String[] httpHeaderAccepts = new String[] {
        "application/json"
};
String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
if (httpHeaderAccept != null)
    headerParams.Add("Accept", httpHeaderAccept);if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
if (ifNoneMatch != null) headerParams.Add("If-None-Match", Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

// bearer authentication required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


// make the HTTP request
IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
    Method.GET, queryParams, bodyParams, headerParams, formParams, fileParams,
    pathParams, httpContentType);
int statusCode = (int) response.StatusCode;

if (ExceptionFactory != null)
{
    Exception exception = ExceptionFactory("GetEvaluationDelayReasonDescriptorsById", response);
    if (exception != null) throw exception;
}

        return new ApiResponse<RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor)));
        }

/// <summary>
/// Allows for the retrieval of key change tracked changes for the resource model.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
/// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange&gt;</returns>
public List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange> KeyChangesEvaluationDelayReasonDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
{
     ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>> localVarResponse = KeyChangesEvaluationDelayReasonDescriptorsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
     return localVarResponse.Data;}

/// <summary>
/// Allows for the retrieval of key change tracked changes for the resource model.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
/// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange&gt;</returns>
public ApiResponse< List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange> > KeyChangesEvaluationDelayReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
{Object bodyParams = null;
var fileParams = new Dictionary<String, FileParameter>();
// Key changes have their own route. Each record describes a change to a resource's natural key,
// not a content edit.
var path_ = "/ralvobex-xspecial-education-eligibility/evaluationDelayReasonDescriptors/keyChanges";
var pathParams = new Dictionary<String, String>();
var queryParams = new List<KeyValuePair<String, String>>();var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);var formParams = new Dictionary<String, String>();

// to determine the Content-Type header
String[] httpContentTypes = new String[] {
        "application/json"
};
String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

// to determine the Accept header
String[] httpHeaderAccepts = new String[] {
        "application/json"
};
String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
if (httpHeaderAccept != null)
    headerParams.Add("Accept", httpHeaderAccept);if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

// bearer authentication required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


// make the HTTP request
IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
    Method.GET, queryParams, bodyParams, headerParams, formParams, fileParams,
    pathParams, httpContentType);
int statusCode = (int) response.StatusCode;

if (ExceptionFactory != null)
{
    Exception exception = ExceptionFactory("KeyChangesEvaluationDelayReasonDescriptors", response);
    if (exception != null) throw exception;
}

        return new ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>)));
        }

/// <summary>
/// Allows for the retrieval of key change tracked changes for the resource model.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
/// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>Task of List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange&gt;</returns>
public async System.Threading.Tasks.Task<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>> KeyChangesEvaluationDelayReasonDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
{
     ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>> localVarResponse = await KeyChangesEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, snapshotIdentifier);
     return localVarResponse.Data;

}

/// <summary>
/// Allows for the retrieval of key change tracked changes for the resource model.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
/// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
/// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
/// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
/// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
/// <param name="snapshotIdentifier">Indicates Snapshot Identifier (optional)</param>
/// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange&gt;)</returns>
public async System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>>> KeyChangesEvaluationDelayReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null)
{Object bodyParams = null;
var fileParams = new Dictionary<String, FileParameter>();
var path_ = "/ralvobex-xspecial-education-eligibility/evaluationDelayReasonDescriptors/keyChanges";
var pathParams = new Dictionary<String, String>();
var queryParams = new List<KeyValuePair<String, String>>();var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);var formParams = new Dictionary<String, String>();

// to determine the Content-Type header
String[] httpContentTypes = new String[] {
        "application/json"
};
String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

// to determine the Accept header
String[] httpHeaderAccepts = new String[] {
        "application/json"
};
String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
if (httpHeaderAccept != null)
    headerParams.Add("Accept", httpHeaderAccept);if (offset != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
if (limit != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
if (minChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
if (maxChangeVersion != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
if (totalCount != null) queryParams.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
if (snapshotIdentifier != null) headerParams.Add("Snapshot-Identifier", Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

// bearer authentication required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


// make the HTTP request
IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
    Method.GET, queryParams, bodyParams, headerParams, formParams, fileParams,
    pathParams, httpContentType);
int statusCode = (int) response.StatusCode;

if (ExceptionFactory != null)
{
    Exception exception = ExceptionFactory("KeyChangesEvaluationDelayReasonDescriptors", response);
    if (exception != null) throw exception;
}

        return new ApiResponse<List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            (List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>) Configuration.ApiClient.Deserialize(response, typeof(List<TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange>)));
        }

/// <summary>
/// Creates a new Evaluation Delay Reason Descriptor resource.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="evaluationDelayReasonDescriptor">The body of the resource supplied in the request.</param>
public void PostEvaluationDelayReasonDescriptor(RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor)
{
     // The wrapper drops the response. Callers who need the new resource's location must use the
     // WithHttpInfo form.
     PostEvaluationDelayReasonDescriptorWithHttpInfo(evaluationDelayReasonDescriptor);
}

/// <summary>
/// Creates a new Evaluation Delay Reason Descriptor resource.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="evaluationDelayReasonDescriptor">The body of the resource supplied in the request.</param>
/// <returns>ApiResponse of Object(void)</returns>
public ApiResponse<Object> PostEvaluationDelayReasonDescriptorWithHttpInfo(RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor)
{Object bodyParams = null;
var fileParams = new Dictionary<String, FileParameter>();
// verify the required parameter 'evaluationDelayReasonDescriptor' is set
if (evaluationDelayReasonDescriptor == null)
throw new ApiException(400, "Missing required parameter 'evaluationDelayReasonDescriptor' when calling EvaluationDelayReasonDescriptorsApi->PostEvaluationDelayReasonDescriptor");
var path_ = "/ralvobex-xspecial-education-eligibility/evaluationDelayReasonDescriptors";
var pathParams = new Dictionary<String, String>();
var queryParams = new List<KeyValuePair<String, String>>();var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);var formParams = new Dictionary<String, String>();

// to determine the Content-Type header
String[] httpContentTypes = new String[] {
        "application/json"
};
String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

// to determine the Accept header
String[] httpHeaderAccepts = new String[] {
        "application/json"
};
String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
if (httpHeaderAccept != null)
    headerParams.Add("Accept", httpHeaderAccept);if (evaluationDelayReasonDescriptor != null && evaluationDelayReasonDescriptor.GetType() != typeof(byte[]))
{
    bodyParams = Configuration.ApiClient.Serialize(evaluationDelayReasonDescriptor); // http body (model) parameter
}
else
{
    bodyParams = evaluationDelayReasonDescriptor; // byte array
}

// bearer authentication required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


// make the HTTP request
IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
    Method.POST, queryParams, bodyParams, headerParams, formParams, fileParams,
    pathParams, httpContentType);
int statusCode = (int) response.StatusCode;

if (ExceptionFactory != null)
{
    Exception exception = ExceptionFactory("PostEvaluationDelayReasonDescriptor", response);
    if (exception != null) throw exception;
}

        // The service's reply body is not read for a create. Only the status code and headers come
        // back, and any ETag or Location must be taken from the headers.
        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
        }

/// <summary>
/// Creates a new Evaluation Delay Reason Descriptor resource.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="evaluationDelayReasonDescriptor">The body of the resource supplied in the request.</param>
/// <returns>Task of void</returns>
public async System.Threading.Tasks.Task PostEvaluationDelayReasonDescriptorAsync(RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor)
{
     await PostEvaluationDelayReasonDescriptorAsyncWithHttpInfo(evaluationDelayReasonDescriptor);
}

/// <summary>
/// Creates a new Evaluation Delay Reason Descriptor resource.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="evaluationDelayReasonDescriptor">The body of the resource supplied in the request.</param>
/// <returns>Task of ApiResponse</returns>
public async System.Threading.Tasks.Task<ApiResponse<Object>> PostEvaluationDelayReasonDescriptorAsyncWithHttpInfo(RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor)
{Object bodyParams = null;
var fileParams = new Dictionary<String, FileParameter>();
// verify the required parameter 'evaluationDelayReasonDescriptor' is set
if (evaluationDelayReasonDescriptor == null)
throw new ApiException(400, "Missing required parameter 'evaluationDelayReasonDescriptor' when calling EvaluationDelayReasonDescriptorsApi->PostEvaluationDelayReasonDescriptor");
var path_ = "/ralvobex-xspecial-education-eligibility/evaluationDelayReasonDescriptors";
var pathParams = new Dictionary<String, String>();
var queryParams = new List<KeyValuePair<String, String>>();var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);var formParams = new Dictionary<String, String>();

// to determine the Content-Type header
String[] httpContentTypes = new String[] {
        "application/json"
};
String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

// to determine the Accept header
String[] httpHeaderAccepts = new String[] {
        "application/json"
};
String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
if (httpHeaderAccept != null)
    headerParams.Add("Accept", httpHeaderAccept);if (evaluationDelayReasonDescriptor != null && evaluationDelayReasonDescriptor.GetType() != typeof(byte[]))
{
    bodyParams = Configuration.ApiClient.Serialize(evaluationDelayReasonDescriptor); // http body (model) parameter
}
else
{
    bodyParams = evaluationDelayReasonDescriptor; // byte array
}

// bearer authentication required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


// make the HTTP request
IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
    Method.POST, queryParams, bodyParams, headerParams, formParams, fileParams,
    pathParams, httpContentType);
int statusCode = (int) response.StatusCode;

if (ExceptionFactory != null)
{
    Exception exception = ExceptionFactory("PostEvaluationDelayReasonDescriptor", response);
    if (exception != null) throw exception;
}

        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
        }

/// <summary>
/// Update the resource with the information in the provided resource body.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">A resource identifier that indicates the Resource to update.</param>
/// <param name="evaluationDelayReasonDescriptor">The body of the resource supplied in the request.</param>
/// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
public void PutEvaluationDelayReasonDescriptor(string id, RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null)
{
     PutEvaluationDelayReasonDescriptorWithHttpInfo(id, evaluationDelayReasonDescriptor, ifMatch);
}

/// <summary>
/// Update the resource with the information in the provided resource body.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">A resource identifier that indicates the Resource to update.</param>
/// <param name="evaluationDelayReasonDescriptor">The body of the resource supplied in the request.</param>
/// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
/// <returns>ApiResponse of Object(void)</returns>
public ApiResponse<Object> PutEvaluationDelayReasonDescriptorWithHttpInfo(string id, RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null)
{Object bodyParams = null;
var fileParams = new Dictionary<String, FileParameter>();
// verify the required parameter 'id' is set
if (id == null)
throw new ApiException(400, "Missing required parameter 'id' when calling EvaluationDelayReasonDescriptorsApi->PutEvaluationDelayReasonDescriptor");
// verify the required parameter 'evaluationDelayReasonDescriptor' is set
if (evaluationDelayReasonDescriptor == null)
throw new ApiException(400, "Missing required parameter 'evaluationDelayReasonDescriptor' when calling EvaluationDelayReasonDescriptorsApi->PutEvaluationDelayReasonDescriptor");
// The id in the path selects the resource, while the body supplies its new contents.
var path_ = "/ralvobex-xspecial-education-eligibility/evaluationDelayReasonDescriptors/{id}";
var pathParams = new Dictionary<String, String>();
var queryParams = new List<KeyValuePair<String, String>>();var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);var formParams = new Dictionary<String, String>();

// to determine the Content-Type header
String[] httpContentTypes = new String[] {
        "application/json"
};
String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

// to determine the Accept header
String[] httpHeaderAccepts = new String[] {
        "application/json"
};
String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
if (httpHeaderAccept != null)
    headerParams.Add("Accept", httpHeaderAccept);if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
// If-Match makes the update conditional on the caller's last-seen version. Without it the body
// replaces the resource regardless of concurrent changes.
if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
if (evaluationDelayReasonDescriptor != null && evaluationDelayReasonDescriptor.GetType() != typeof(byte[]))
{
    bodyParams = Configuration.ApiClient.Serialize(evaluationDelayReasonDescriptor); // http body (model) parameter
}
else
{
    bodyParams = evaluationDelayReasonDescriptor; // byte array
}

// bearer authentication required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


// make the HTTP request
IRestResponse response = (IRestResponse) Configuration.ApiClient.CallApi(path_, 
    Method.PUT, queryParams, bodyParams, headerParams, formParams, fileParams,
    pathParams, httpContentType);
int statusCode = (int) response.StatusCode;

if (ExceptionFactory != null)
{
    // The name "PutEvaluationDelayReasonDescriptor" is shared by the sync and async paths, so a
    // factory keyed on it treats both alike.
    Exception exception = ExceptionFactory("PutEvaluationDelayReasonDescriptor", response);
    if (exception != null) throw exception;
}

        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
        }

/// <summary>
/// Update the resource with the information in the provided resource body.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">A resource identifier that indicates the Resource to update.</param>
/// <param name="evaluationDelayReasonDescriptor">The body of the resource supplied in the request.</param>
/// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
/// <returns>Task of void</returns>
public async System.Threading.Tasks.Task PutEvaluationDelayReasonDescriptorAsync(string id, RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null)
{
     await PutEvaluationDelayReasonDescriptorAsyncWithHttpInfo(id, evaluationDelayReasonDescriptor, ifMatch);
}

/// <summary>
/// Update the resource with the information in the provided resource body.
/// </summary>
/// <exception cref="DormeRel.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
/// <param name="id">A resource identifier that indicates the Resource to update.</param>
/// <param name="evaluationDelayReasonDescriptor">The body of the resource supplied in the request.</param>
/// <param name="ifMatch">The ETag header value used to prevent the update if the resource version has changed. (optional)</param>
/// <returns>Task of ApiResponse</returns>
public async System.Threading.Tasks.Task<ApiResponse<Object>> PutEvaluationDelayReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor evaluationDelayReasonDescriptor, string ifMatch = null)
{Object bodyParams = null;
var fileParams = new Dictionary<String, FileParameter>();
// verify the required parameter 'id' is set
if (id == null)
throw new ApiException(400, "Missing required parameter 'id' when calling EvaluationDelayReasonDescriptorsApi->PutEvaluationDelayReasonDescriptor");
// verify the required parameter 'evaluationDelayReasonDescriptor' is set
if (evaluationDelayReasonDescriptor == null)
throw new ApiException(400, "Missing required parameter 'evaluationDelayReasonDescriptor' when calling EvaluationDelayReasonDescriptorsApi->PutEvaluationDelayReasonDescriptor");
var path_ = "/ralvobex-xspecial-education-eligibility/evaluationDelayReasonDescriptors/{id}";
var pathParams = new Dictionary<String, String>();
var queryParams = new List<KeyValuePair<String, String>>();var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);var formParams = new Dictionary<String, String>();

// to determine the Content-Type header
String[] httpContentTypes = new String[] {
        "application/json"
};
String httpContentType = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

// to determine the Accept header
String[] httpHeaderAccepts = new String[] {
        "application/json"
};
String httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
if (httpHeaderAccept != null)
    headerParams.Add("Accept", httpHeaderAccept);if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
if (ifMatch != null) headerParams.Add("If-Match", Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
if (evaluationDelayReasonDescriptor != null && evaluationDelayReasonDescriptor.GetType() != typeof(byte[]))
{
    bodyParams = Configuration.ApiClient.Serialize(evaluationDelayReasonDescriptor); // http body (model) parameter
}
else
{
    bodyParams = evaluationDelayReasonDescriptor; // byte array
}

// bearer authentication required
if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
    headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;


// make the HTTP request
IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
    Method.PUT, queryParams, bodyParams, headerParams, formParams, fileParams,
    pathParams, httpContentType);
int statusCode = (int) response.StatusCode;

if (ExceptionFactory != null)
{
    Exception exception = ExceptionFactory("PutEvaluationDelayReasonDescriptor", response);
    if (exception != null) throw exception;
}

        return new ApiResponse<Object>(statusCode,
            response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
            null);
        }

}
}
