/*
 * Wraps the student-assessment endpoints under /ralvobex/studentAssessments in typed calls: delete
 * by id, list deletions, filtered query, fetch by id, create and replace. Each operation has a
 * thin method that returns only Data, or nothing, over a WithHttpInfo method that does the work.
 * Each also has an async twin that differs only in awaiting CallApiAsync. A WithHttpInfo method
 * rejects missing required arguments, copies the configured default headers, adds Accept, the
 * caller's optional parameters and a bearer token, sends through Configuration.ApiClient, hands
 * the response to ExceptionFactory, and builds an ApiResponse from status code, headers and
 * deserialized body. Configuration and the exception factory are the only state kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Keeps no per-request fields, so each request builds its own parameter collections.
    /// Configuration is read several times within one request, so replacing it while a call is
    /// running can mix values from two configurations in that request.
    /// </summary>
    public class StudentAssessmentsApi : IStudentAssessmentsApi, DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The initial delegate returns null for every response, so it would never raise. Both
        /// constructors overwrite it with Configuration.DefaultExceptionFactory, so a constructed
        /// instance starts from the default factory instead.
        /// </summary>
        private DormeRel.Sdk.Client.ExceptionFactory _exceptionFactory = (name, response) => null;
        /// <summary>
        /// Builds a new Configuration holding just this base path, so requests from this instance
        /// do not pick up headers or an access token set on Configuration.Default.
        /// </summary>
        public StudentAssessmentsApi(String basePath)
        {
            this.Configuration = new DormeRel.Sdk.Client.Configuration { BasePath = basePath };
            // Assigned through the property setter, which stores any delegate without the
            // multicast check that the getter applies.
            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// Null, the default, selects Configuration.Default, so headers and a token set there apply
        /// to this instance. A non-null configuration is kept by reference, so later changes made
        /// to it also apply here.
        /// </summary>
        public StudentAssessmentsApi(DormeRel.Sdk.Client.Configuration configuration = null)
        {
            if (configuration == null)
                this.Configuration = DormeRel.Sdk.Client.Configuration.Default;
            else
                this.Configuration = configuration;

            ExceptionFactory = DormeRel.Sdk.Client.Configuration.DefaultExceptionFactory;
        }
        /// <summary>
        /// Reads the URL back from the RestClient inside Configuration.ApiClient. It therefore
        /// follows whichever ApiClient the Configuration holds when called, not necessarily the
        /// base path given to the constructor.
        /// </summary>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }
        /// <summary>
        /// Leaves Configuration and its ApiClient untouched, so GetBasePath still returns the
        /// previous URL after this call.
        /// </summary>
        [Obsolete("SetBasePath is deprecated, please do 'Configuration.ApiClient = new ApiClient(\"http://new-path\")' instead.")]
        public void SetBasePath(String basePath)
        {
            // do nothing
        }
        /// <summary>
        /// Read on every request for ApiClient, DefaultHeader and AccessToken. If it is set to
        /// null, each later request throws NullReferenceException at its first use of it, after any
        /// required-argument check.
        /// </summary>
        public Configuration Configuration { get; set; }
        public DormeRel.Sdk.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Each request reads this property twice after the HTTP call, once for the null
                // test and once to invoke it. A combined delegate such as f + g, whose invocation
                // list has length 2, therefore makes every call throw InvalidOperationException,
                // but only after the request was already sent.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Stores any value unchecked, including null, which turns off the post-response
            // exception check in every method.
            set { _exceptionFactory = value; }
        }
        [Obsolete("DefaultHeader is deprecated, please use Configuration.DefaultHeader instead.")]
        public IDictionary<String, String> DefaultHeader()
        {
            // ReadOnlyDictionary wraps the configuration's dictionary instead of copying it, so
            // headers added later show through this view. Writes through the view throw
            // NotSupportedException.
            return new ReadOnlyDictionary<string, string>(this.Configuration.DefaultHeader);
        }

        [Obsolete("AddDefaultHeader is deprecated, please use Configuration.AddDefaultHeader instead.")]
        public void AddDefaultHeader(string key, string value)
        {
            // Changes Configuration, which may be shared with other instances. Every request
            // copies DefaultHeader at its start, so the new header applies to requests that start
            // afterward.
            this.Configuration.AddDefaultHeader(key, value);
        }
        /// <summary>
        /// Discards the ApiResponse, so the caller learns of failure only through an exception:
        /// either the ApiException for a null id or one returned by ExceptionFactory.
        /// </summary>
        public void DeleteStudentAssessmentById (string id, string ifMatch = null)
        {
             DeleteStudentAssessmentByIdWithHttpInfo(id, ifMatch);
        }

        /// <summary>
        /// Sends DELETE on the item path. Only null is rejected, so an empty id string passes the
        /// check; the 400 ApiException for null is raised locally before any request is made.
        /// </summary>
        public DormeRel.Sdk.Client.ApiResponse<Object> DeleteStudentAssessmentByIdWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set

            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentAssessmentsApi->DeleteStudentAssessmentById");
    
            // The path keeps its {id} placeholder and the value goes separately into pathParams_
            // under the key "id". That entry is always added here, because a null id has already
            // thrown.
            var path_ = "/ralvobex/studentAssessments/{id}";
    
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // A per-call copy of the configured defaults, so the Add calls below never change
            // Configuration. Add throws ArgumentException on a key already present, and the copy
            // uses the default case-sensitive comparer. A default header named exactly Accept or
            // If-Match therefore makes this call fail before sending, while one named accept does
            // not clash.
            var headerParams_ = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            // DELETE carries no body, so postBody_ stays null. The form and file collections stay
            // empty and are passed only because CallApi takes them.
            Object postBody_ = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            // A Content-Type is still picked from the single JSON option and passed to CallApi,
            // even though this request has no body.
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            // Accept is added before the caller's values. Next the id goes into pathParams_ as
            // text from ParameterToString. If-Match is added only when non-null, also with Add, so
            // it is subject to the same duplicate-key rule.
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);

            // path parameter
            if (id != null) { pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); } // path parameter
            // header parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // The indexer, unlike Add, overwrites any Authorization copied from DefaultHeader.
                // A null or empty AccessToken skips this and leaves any such default in place.
                // Example: a token abc yields the header value Bearer abc.
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path_, 
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_, 
                pathParams_, httpContentType_);

            // The enum cast gives the numeric status, for example 204 for HttpStatusCode.NoContent
            // or 404 for NotFound. It is captured before the factory check so it can go into the
            // returned ApiResponse.
            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory, not this method, decides which responses fail; it receives the
                // fixed operation name and the raw response. When it returns null, the method
                // returns normally whatever the status, so a 404 here is an error only if the
                // factory says so.
                Exception exception = ExceptionFactory("DeleteStudentAssessmentById", response);
                if (exception != null) throw exception;
            }

            // ToDictionary throws ArgumentException when two response headers share a Name, so a
            // response with repeated headers fails here even though the delete was already sent.
            // Data is always null for this operation.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),null);
            
        }
        /// <summary>
        /// Awaits and discards the ApiResponse. A null id surfaces as a faulted Task, observed when
        /// the caller awaits this method.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteStudentAssessmentByIdAsync (string id, string ifMatch = null)
        {
             await DeleteStudentAssessmentByIdAsyncWithHttpInfo(id, ifMatch);

        }

        /// <summary>
        /// Same steps as the sync version, with CallApiAsync awaited. Because this method is async,
        /// the ApiException for a null id is stored in the returned Task instead of escaping at the
        /// call site.
        /// </summary>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteStudentAssessmentByIdAsyncWithHttpInfo (string id, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentAssessmentsApi->DeleteStudentAssessmentById");
    
            var path_ = "/ralvobex/studentAssessments/{id}";
    
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            // Each call builds its own copy, so several deletes awaited concurrently on one
            // instance never share or mix headers.
            var headerParams_ = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);

            // path parameter
            if (id != null) { pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); } // path parameter
            // header parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.DELETE, queryParams_, postBody_, headerParams_, formParams_, fileParams_, 
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Passes the same operation name as the sync method, so a factory cannot tell sync
                // and async calls apart and handles both alike.
                Exception exception = ExceptionFactory("DeleteStudentAssessmentById", response);
                if (exception != null) throw exception;
            }

            // As in the sync path, repeated response header names throw ArgumentException, and
            // Data is null.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }
        /// <summary>
        /// Returns only Data. If Deserialize yields null, the cast keeps it null, and the caller
        /// receives null rather than an empty list.
        /// </summary>
        public List<DeletedResource> DeletesStudentAssessments (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<DeletedResource>> localVarResponse = DeletesStudentAssessmentsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// GET on the deletes path, with every argument optional. A call with all defaults sends
        /// only the default headers, Accept and any bearer token, and pathParams_ stays empty
        /// because the path has no placeholder.
        /// </summary>
        public DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesStudentAssessmentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
    
            var path_ = "/ralvobex/studentAssessments/deletes";
    
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
            // Only non-null values are sent, so zero is not the same as omitted. Example: offset 0
            // and limit 25 append the pairs from ParameterToKeyValuePairs for offset and then
            // limit, and none for the version bounds.
            if (offset != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            // The two version bounds are added independently and nothing here compares them, so
            // passing 10 and 5 sends both values as given.
            if (minChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Reached after the Snapshot-Identifier header. That header is added with Add only
                // when non-null, so it throws ArgumentException if the copied defaults already
                // hold that exact name. The bearer token then overwrites any default
                // Authorization.
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_, 
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name DeletesStudentAssessments lets the factory tell this listing apart from
                // DeleteStudentAssessmentById.
                Exception exception = ExceptionFactory("DeletesStudentAssessments", response);
                if (exception != null) throw exception;
            }

            // Deserialize returns an object that is cast to List<DeletedResource>. A result of
            // another type throws InvalidCastException here, after the factory has already
            // accepted the response.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
            
        }
        /// <summary>
        /// Awaits the WithHttpInfo twin and returns only its Data.
        /// </summary>
        public async System.Threading.Tasks.Task<List<DeletedResource>>DeletesStudentAssessmentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<DeletedResource>> localVarResponse = await DeletesStudentAssessmentsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Mirrors DeletesStudentAssessmentsWithHttpInfo step for step, awaiting only the request
        /// itself, and adds query pairs in the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesStudentAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null)
        {
    
            var path_ = "/ralvobex/studentAssessments/deletes";
    
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
            if (offset != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_, 
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Same operation name as the sync listing.
                Exception exception = ExceptionFactory("DeletesStudentAssessments", response);
                if (exception != null) throw exception;
            }

            // Same cast as the sync path, so an unexpected deserialized type throws
            // InvalidCastException from the awaited Task.
            return new ApiResponse<List<DeletedResource>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<DeletedResource>) Configuration.ApiClient.Deserialize(response, typeof(List<DeletedResource>)));
            
        }
        /// <summary>
        /// Returns only the deserialized list. Every filter is optional, and a null filter is left
        /// out of the request.
        /// </summary>
        public List<RalvoBexStudentAssessment> GetStudentAssessments (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentAssessmentIdentifier = null, string assessmentIdentifier = null, string _namespace = null, string studentUniqueId = null, int? schoolYear = null, string administrationEnvironmentDescriptor = null, string eventCircumstanceDescriptor = null, string whenAssessedGradeLevelDescriptor = null, string administrationLanguageDescriptor = null, string platformTypeDescriptor = null, string reasonNotTestedDescriptor = null, string retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, string eventDescription = null, string id = null, string serialNumber = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexStudentAssessment>> localVarResponse = GetStudentAssessmentsWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, studentAssessmentIdentifier, assessmentIdentifier, _namespace, studentUniqueId, schoolYear, administrationEnvironmentDescriptor, eventCircumstanceDescriptor, whenAssessedGradeLevelDescriptor, administrationLanguageDescriptor, platformTypeDescriptor, reasonNotTestedDescriptor, retestIndicatorDescriptor, administrationDate, administrationEndDate, eventDescription, id, serialNumber, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// GET on the collection path with up to 22 query filters plus a Snapshot-Identifier
        /// header. Here id and serialNumber are query filters, not path segments, so even an id
        /// filter targets the collection and yields a list.
        /// </summary>
        public DormeRel.Sdk.Client.ApiResponse<List<RalvoBexStudentAssessment>> GetStudentAssessmentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentAssessmentIdentifier = null, string assessmentIdentifier = null, string _namespace = null, string studentUniqueId = null, int? schoolYear = null, string administrationEnvironmentDescriptor = null, string eventCircumstanceDescriptor = null, string whenAssessedGradeLevelDescriptor = null, string administrationLanguageDescriptor = null, string platformTypeDescriptor = null, string reasonNotTestedDescriptor = null, string retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, string eventDescription = null, string id = null, string serialNumber = null, string snapshotIdentifier = null)
        {
    
            var path_ = "/ralvobex/studentAssessments";
    
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
            // Example: limit 25, totalCount false and studentUniqueId S1 append pairs for limit,
            // totalCount and studentUniqueId in that order. False is non-null and so is sent,
            // while a null totalCount sends nothing.
            if (offset != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (studentAssessmentIdentifier != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentAssessmentIdentifier", studentAssessmentIdentifier)); // query parameter
            if (assessmentIdentifier != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "assessmentIdentifier", assessmentIdentifier)); // query parameter
            // The argument carries a leading underscore because namespace is a C# keyword; the
            // query key sent is plain namespace.
            if (_namespace != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (studentUniqueId != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (schoolYear != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (administrationEnvironmentDescriptor != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "administrationEnvironmentDescriptor", administrationEnvironmentDescriptor)); // query parameter
            if (eventCircumstanceDescriptor != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventCircumstanceDescriptor", eventCircumstanceDescriptor)); // query parameter
            if (whenAssessedGradeLevelDescriptor != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "whenAssessedGradeLevelDescriptor", whenAssessedGradeLevelDescriptor)); // query parameter
            if (administrationLanguageDescriptor != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "administrationLanguageDescriptor", administrationLanguageDescriptor)); // query parameter
            if (platformTypeDescriptor != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "platformTypeDescriptor", platformTypeDescriptor)); // query parameter
            if (reasonNotTestedDescriptor != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonNotTestedDescriptor", reasonNotTestedDescriptor)); // query parameter
            if (retestIndicatorDescriptor != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "retestIndicatorDescriptor", retestIndicatorDescriptor)); // query parameter
            // The DateTime values go to ParameterToKeyValuePairs as they are. Turning them into
            // query text, including any time zone or format, happens there.
            if (administrationDate != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "administrationDate", administrationDate)); // query parameter
            if (administrationEndDate != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "administrationEndDate", administrationEndDate)); // query parameter
            if (eventDescription != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDescription", eventDescription)); // query parameter
            // Unlike the by-id methods, a null id is allowed here and simply omits this filter.
            if (id != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (serialNumber != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "serialNumber", serialNumber)); // query parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // By now Snapshot-Identifier has been added as a header, under the same
                // duplicate-key rule as Accept. The token then overwrites any default
                // Authorization.
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_, 
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees GetStudentAssessments, the same name the async variant passes.
                Exception exception = ExceptionFactory("GetStudentAssessments", response);
                if (exception != null) throw exception;
            }

            // The body is cast to List<RalvoBexStudentAssessment>; a null result passes through
            // the cast unchanged as Data.
            return new ApiResponse<List<RalvoBexStudentAssessment>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentAssessment>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentAssessment>)));
            
        }
        /// <summary>
        /// Async variant that returns only Data from GetStudentAssessmentsAsyncWithHttpInfo, with
        /// the arguments passed in the same order.
        /// </summary>
        public async System.Threading.Tasks.Task<List<RalvoBexStudentAssessment>>GetStudentAssessmentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentAssessmentIdentifier = null, string assessmentIdentifier = null, string _namespace = null, string studentUniqueId = null, int? schoolYear = null, string administrationEnvironmentDescriptor = null, string eventCircumstanceDescriptor = null, string whenAssessedGradeLevelDescriptor = null, string administrationLanguageDescriptor = null, string platformTypeDescriptor = null, string reasonNotTestedDescriptor = null, string retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, string eventDescription = null, string id = null, string serialNumber = null, string snapshotIdentifier = null)
        {
             ApiResponse<List<RalvoBexStudentAssessment>> localVarResponse = await GetStudentAssessmentsAsyncWithHttpInfo(offset, limit, minChangeVersion, maxChangeVersion, totalCount, studentAssessmentIdentifier, assessmentIdentifier, _namespace, studentUniqueId, schoolYear, administrationEnvironmentDescriptor, eventCircumstanceDescriptor, whenAssessedGradeLevelDescriptor, administrationLanguageDescriptor, platformTypeDescriptor, reasonNotTestedDescriptor, retestIndicatorDescriptor, administrationDate, administrationEndDate, eventDescription, id, serialNumber, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Repeats the sync query building line for line before awaiting CallApiAsync. A change to
        /// the filter list has to be made in both methods, or the two will send different requests
        /// for the same arguments.
        /// </summary>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexStudentAssessment>>> GetStudentAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentAssessmentIdentifier = null, string assessmentIdentifier = null, string _namespace = null, string studentUniqueId = null, int? schoolYear = null, string administrationEnvironmentDescriptor = null, string eventCircumstanceDescriptor = null, string whenAssessedGradeLevelDescriptor = null, string administrationLanguageDescriptor = null, string platformTypeDescriptor = null, string reasonNotTestedDescriptor = null, string retestIndicatorDescriptor = null, DateTime? administrationDate = null, DateTime? administrationEndDate = null, string eventDescription = null, string id = null, string serialNumber = null, string snapshotIdentifier = null)
        {
    
            var path_ = "/ralvobex/studentAssessments";
    
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
            if (offset != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "offset", offset)); // query parameter
            if (limit != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "limit", limit)); // query parameter
            if (minChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "minChangeVersion", minChangeVersion)); // query parameter
            if (maxChangeVersion != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "maxChangeVersion", maxChangeVersion)); // query parameter
            if (totalCount != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "totalCount", totalCount)); // query parameter
            if (studentAssessmentIdentifier != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentAssessmentIdentifier", studentAssessmentIdentifier)); // query parameter
            if (assessmentIdentifier != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "assessmentIdentifier", assessmentIdentifier)); // query parameter
            // Same keyword workaround as the sync method: _namespace becomes the key namespace.
            if (_namespace != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "namespace", _namespace)); // query parameter
            if (studentUniqueId != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "studentUniqueId", studentUniqueId)); // query parameter
            if (schoolYear != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "schoolYear", schoolYear)); // query parameter
            if (administrationEnvironmentDescriptor != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "administrationEnvironmentDescriptor", administrationEnvironmentDescriptor)); // query parameter
            if (eventCircumstanceDescriptor != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventCircumstanceDescriptor", eventCircumstanceDescriptor)); // query parameter
            if (whenAssessedGradeLevelDescriptor != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "whenAssessedGradeLevelDescriptor", whenAssessedGradeLevelDescriptor)); // query parameter
            if (administrationLanguageDescriptor != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "administrationLanguageDescriptor", administrationLanguageDescriptor)); // query parameter
            if (platformTypeDescriptor != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "platformTypeDescriptor", platformTypeDescriptor)); // query parameter
            if (reasonNotTestedDescriptor != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "reasonNotTestedDescriptor", reasonNotTestedDescriptor)); // query parameter
            if (retestIndicatorDescriptor != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "retestIndicatorDescriptor", retestIndicatorDescriptor)); // query parameter
            if (administrationDate != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "administrationDate", administrationDate)); // query parameter
            if (administrationEndDate != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "administrationEndDate", administrationEndDate)); // query parameter
            if (eventDescription != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "eventDescription", eventDescription)); // query parameter
            if (id != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "id", id)); // query parameter
            if (serialNumber != null) queryParams_.AddRange(Configuration.ApiClient.ParameterToKeyValuePairs("", "serialNumber", serialNumber)); // query parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_, 
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name matches the sync variant.
                Exception exception = ExceptionFactory("GetStudentAssessments", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<RalvoBexStudentAssessment>>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (List<RalvoBexStudentAssessment>) Configuration.ApiClient.Deserialize(response, typeof(List<RalvoBexStudentAssessment>)));
            
        }
        /// <summary>
        /// Returns only Data and drops the status code and headers. A caller that needs to tell
        /// response kinds apart must call the WithHttpInfo variant.
        /// </summary>
        public RalvoBexStudentAssessment GetStudentAssessmentsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexStudentAssessment> localVarResponse = GetStudentAssessmentsByIdWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// GET on the item path. The id is required and rejected with a local 400 ApiException when
        /// null; ifNoneMatch and snapshotIdentifier are optional headers.
        /// </summary>
        public DormeRel.Sdk.Client.ApiResponse<RalvoBexStudentAssessment> GetStudentAssessmentsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set

            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentAssessmentsApi->GetStudentAssessmentsById");
    
            // The id travels in pathParams_ under the key "id", added below as ParameterToString
            // output.
            var path_ = "/ralvobex/studentAssessments/{id}";
    
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            // After Accept, the id is placed in pathParams_, then If-None-Match and
            // Snapshot-Identifier are added only when non-null. Both use Add, so a copied default
            // header with the same exact name throws ArgumentException.
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);

            // path parameter
            if (id != null) { pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); } // path parameter
            // header parameter
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Same bearer rule as the other methods: a null or empty token sends no
                // Authorization of its own.
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_, 
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the raw response for GetStudentAssessmentsById, so whether
                // a status such as 304 or 404 raises is its decision.
                Exception exception = ExceptionFactory("GetStudentAssessmentsById", response);
                if (exception != null) throw exception;
            }

            // The body is deserialized to RalvoBexStudentAssessment. An empty body can yield a null
            // Data with a success status.
            return new ApiResponse<RalvoBexStudentAssessment>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentAssessment) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentAssessment)));
            
        }
        /// <summary>
        /// Awaits the WithHttpInfo twin and returns only Data.
        /// </summary>
        public async System.Threading.Tasks.Task<RalvoBexStudentAssessment>GetStudentAssessmentsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
             ApiResponse<RalvoBexStudentAssessment> localVarResponse = await GetStudentAssessmentsByIdAsyncWithHttpInfo(id, ifNoneMatch, snapshotIdentifier);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Mirrors the sync by-id GET, awaiting only the request. A null id faults the returned
        /// Task with the 400 ApiException.
        /// </summary>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexStudentAssessment>> GetStudentAssessmentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentAssessmentsApi->GetStudentAssessmentsById");
    
            var path_ = "/ralvobex/studentAssessments/{id}";
    
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);

            // path parameter
            if (id != null) { pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); } // path parameter
            // header parameter
            if (ifNoneMatch != null) headerParams_.Add("If-None-Match", this.Configuration.ApiClient.ParameterToString(ifNoneMatch)); // header parameter
            // header parameter
            if (snapshotIdentifier != null) headerParams_.Add("Snapshot-Identifier", this.Configuration.ApiClient.ParameterToString(snapshotIdentifier)); // header parameter

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.GET, queryParams_, postBody_, headerParams_, formParams_, fileParams_, 
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // Uses the sync variant's operation name.
                Exception exception = ExceptionFactory("GetStudentAssessmentsById", response);
                if (exception != null) throw exception;
            }

            // Casts the deserialized body as in the sync method; a null result stays null.
            return new ApiResponse<RalvoBexStudentAssessment>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),
                (RalvoBexStudentAssessment) Configuration.ApiClient.Deserialize(response, typeof(RalvoBexStudentAssessment)));
            
        }
        /// <summary>
        /// Discards the ApiResponse, so success is signalled only by returning without an
        /// exception.
        /// </summary>
        public void PostStudentAssessment (RalvoBexStudentAssessment studentAssessment)
        {
             PostStudentAssessmentWithHttpInfo(studentAssessment);
        }

        /// <summary>
        /// POST on the collection path with the model as body. A null model is rejected with a
        /// local 400 ApiException before anything is built or sent.
        /// </summary>
        public DormeRel.Sdk.Client.ApiResponse<Object> PostStudentAssessmentWithHttpInfo (RalvoBexStudentAssessment studentAssessment)
        {
            // verify the required parameter 'studentAssessment' is set

            if (studentAssessment == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentAssessment' when calling StudentAssessmentsApi->PostStudentAssessment");
    
            // There is no placeholder here, so pathParams_ stays empty and the record's identity
            // comes only from the body.
            var path_ = "/ralvobex/studentAssessments";
    
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
            // Because the parameter is typed RalvoBexStudentAssessment, GetType() can never be byte[].
            // The model is therefore always serialized, and the else branch is only reached for
            // null, which was already rejected above.
            if (studentAssessment != null && studentAssessment.GetType() != typeof(byte[]))
            {
                // Serialize turns the model into the request body before the Authorization header
                // is added. If it throws, the exception escapes and no request is sent.
                postBody_ = Configuration.ApiClient.Serialize(studentAssessment); // http body (model) parameter
            }
            else
            {
                postBody_ = studentAssessment; // byte array
            }

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path_, 
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_, 
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name PostStudentAssessment is shared by the async variant.
                Exception exception = ExceptionFactory("PostStudentAssessment", response);
                if (exception != null) throw exception;
            }

            // Data is always null and any response body is not deserialized, so only status and
            // headers reach the caller.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),null);
            
        }
        /// <summary>
        /// Awaits and discards the result; a null model faults the returned Task.
        /// </summary>
        public async System.Threading.Tasks.Task PostStudentAssessmentAsync (RalvoBexStudentAssessment studentAssessment)
        {
             await PostStudentAssessmentAsyncWithHttpInfo(studentAssessment);

        }

        /// <summary>
        /// Same steps as the sync POST, with only the request awaited.
        /// </summary>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostStudentAssessmentAsyncWithHttpInfo (RalvoBexStudentAssessment studentAssessment)
        {
            // verify the required parameter 'studentAssessment' is set
            if (studentAssessment == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentAssessment' when calling StudentAssessmentsApi->PostStudentAssessment");
    
            var path_ = "/ralvobex/studentAssessments";
    
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);
            // Serialization runs synchronously here, before the first await, so a Serialize
            // exception faults the returned Task without any request being made.
            if (studentAssessment != null && studentAssessment.GetType() != typeof(byte[]))
            {
                postBody_ = Configuration.ApiClient.Serialize(studentAssessment); // http body (model) parameter
            }
            else
            {
                postBody_ = studentAssessment; // byte array
            }

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.POST, queryParams_, postBody_, headerParams_, formParams_, fileParams_, 
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PostStudentAssessment", response);
                if (exception != null) throw exception;
            }

            // Data is null and the headers go through ToDictionary, so repeated header names throw
            // ArgumentException.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }
        /// <summary>
        /// Discards the ApiResponse, so the caller sees failure only as an exception.
        /// </summary>
        public void PutStudentAssessment (string id, RalvoBexStudentAssessment studentAssessment, string ifMatch = null)
        {
             PutStudentAssessmentWithHttpInfo(id, studentAssessment, ifMatch);
        }

        /// <summary>
        /// PUT on the item path. The id is checked before studentAssessment, so when both are null
        /// the message names id.
        /// </summary>
        public DormeRel.Sdk.Client.ApiResponse<Object> PutStudentAssessmentWithHttpInfo (string id, RalvoBexStudentAssessment studentAssessment, string ifMatch = null)
        {
            // verify the required parameter 'id' is set

            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentAssessmentsApi->PutStudentAssessment");
            // verify the required parameter 'studentAssessment' is set

            if (studentAssessment == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentAssessment' when calling StudentAssessmentsApi->PutStudentAssessment");
    
            // The id goes in the path while the body is the serialized model, and nothing here
            // compares the path id with any value inside the model.
            var path_ = "/ralvobex/studentAssessments/{id}";
    
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);

            // path parameter
            if (id != null) { pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); } // path parameter
            // header parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // The path id and If-Match header are set by now. The body is serialized only after
            // them, so a Serialize exception still leaves nothing sent.
            if (studentAssessment != null && studentAssessment.GetType() != typeof(byte[]))
            {
                postBody_ = Configuration.ApiClient.Serialize(studentAssessment); // http body (model) parameter
            }
            else
            {
                postBody_ = studentAssessment; // byte array
            }

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse)Configuration.ApiClient.CallApi(path_, 
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_, 
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name PutStudentAssessment is shared with the async variant.
                Exception exception = ExceptionFactory("PutStudentAssessment", response);
                if (exception != null) throw exception;
            }

            // Data is always null for a replace, as for delete and create.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()),null);
            
        }
        /// <summary>
        /// Awaits and discards the result; either required-argument error faults the returned Task.
        /// </summary>
        public async System.Threading.Tasks.Task PutStudentAssessmentAsync (string id, RalvoBexStudentAssessment studentAssessment, string ifMatch = null)
        {
             await PutStudentAssessmentAsyncWithHttpInfo(id, studentAssessment, ifMatch);

        }

        /// <summary>
        /// Same checks and order as the sync PUT, but the ApiExceptions are stored in the returned
        /// Task rather than thrown at the call site.
        /// </summary>
        public async System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutStudentAssessmentAsyncWithHttpInfo (string id, RalvoBexStudentAssessment studentAssessment, string ifMatch = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'id' when calling StudentAssessmentsApi->PutStudentAssessment");
            // verify the required parameter 'studentAssessment' is set
            if (studentAssessment == null)
                throw new DormeRel.Sdk.Client.ApiException(400, "Missing required parameter 'studentAssessment' when calling StudentAssessmentsApi->PutStudentAssessment");
    
            var path_ = "/ralvobex/studentAssessments/{id}";
    
            var pathParams_ = new Dictionary<String, String>();
            var queryParams_ = new List<KeyValuePair<String, String>>();
            var headerParams_ = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams_ = new Dictionary<String, String>();
            var fileParams_ = new Dictionary<String, FileParameter>();
            Object postBody_ = null;
    
            // to determine the Content-Type header
            String[] httpContentTypes_ = new String[] {
                "application/json"
            };
            String httpContentType_ = Configuration.ApiClient.SelectHeaderContentType(httpContentTypes_);
    
            // to determine the Accept header
            String[] httpHeaderAccepts_ = new String[] {
                "application/json"
            };
            String httpHeaderAccept_ = Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts_);
            if (httpHeaderAccept_ != null)
                headerParams_.Add("Accept", httpHeaderAccept_);

            // path parameter
            if (id != null) { pathParams_.Add("id", this.Configuration.ApiClient.ParameterToString(id)); } // path parameter
            // header parameter
            if (ifMatch != null) headerParams_.Add("If-Match", this.Configuration.ApiClient.ParameterToString(ifMatch)); // header parameter
            // Runs before the first await, like the POST twin, so serialization errors fault the
            // Task without sending anything.
            if (studentAssessment != null && studentAssessment.GetType() != typeof(byte[]))
            {
                postBody_ = Configuration.ApiClient.Serialize(studentAssessment); // http body (model) parameter
            }
            else
            {
                postBody_ = studentAssessment; // byte array
            }

            // authentication setting, if any
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                headerParams_["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await Configuration.ApiClient.CallApiAsync(path_, 
                Method.PUT, queryParams_, postBody_, headerParams_, formParams_, fileParams_, 
                pathParams_, httpContentType_);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("PutStudentAssessment", response);
                if (exception != null) throw exception;
            }

            // Same result shape as the sync PUT: status, headers and null Data.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Name, x => x.Value.ToString()), null);
            
        }
    }
}
