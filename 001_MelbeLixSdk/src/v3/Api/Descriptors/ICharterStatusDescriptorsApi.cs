/*
 * Declares the client contract for one descriptor resource: six operations, deleting by id, the
 * Deletes listing, list retrieval, retrieval by id, create and replace, each offered in four
 * forms. The plain form yields only the result, WithHttpInfo wraps the same result in ApiResponse,
 * and the two Async forms mirror these as Tasks with identical parameters. Every optional
 * parameter defaults to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
	/// <summary>
	/// Extends IApiAccessor, so an implementation must meet that interface as well as the 24
	/// methods declared here.
	/// </summary>
	public interface ICharterStatusDescriptorsApi : IApiAccessor
	{
		/// <summary>
		/// Returns nothing; a caller needing the response itself must use the WithHttpInfo form
		/// below.
		/// </summary>
		void DeleteCharterStatusDescriptorById(string id, string ifMatch = null);
		/// <summary>
		/// The type argument is Object, matching the void result of the plain form.
		/// </summary>
		MelbeLix.Sdk.Client.ApiResponse<Object> DeleteCharterStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
		/// <summary>
		/// Takes no id; the four nullable ints are its only inputs, and each may be omitted.
		/// </summary>
		List<RalvoBexCharterStatusDescriptor> DeletesCharterStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCharterStatusDescriptor>> DeletesCharterStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		/// <summary>
		/// Takes the Deletes listing's four ints plus totalCount and an int descriptor id, whereas
		/// the by-id methods take a string id.
		/// </summary>
		List<RalvoBexCharterStatusDescriptor> GetCharterStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? charterStatusDescriptorId = null);
		MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCharterStatusDescriptor>> GetCharterStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? charterStatusDescriptorId = null);
		/// <summary>
		/// The optional second argument here is ifNoneMatch, where delete and put take ifMatch.
		/// </summary>
		RalvoBexCharterStatusDescriptor GetCharterStatusDescriptorsById(string id, string ifNoneMatch = null);
		MelbeLix.Sdk.Client.ApiResponse<RalvoBexCharterStatusDescriptor> GetCharterStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
		/// <summary>
		/// Takes the descriptor alone, with no id and no ifMatch, unlike put.
		/// </summary>
		void PostCharterStatusDescriptor(RalvoBexCharterStatusDescriptor charterStatusDescriptor);
		MelbeLix.Sdk.Client.ApiResponse<Object> PostCharterStatusDescriptorWithHttpInfo(RalvoBexCharterStatusDescriptor charterStatusDescriptor);
		void PutCharterStatusDescriptor(string id, RalvoBexCharterStatusDescriptor charterStatusDescriptor, string ifMatch = null);
		MelbeLix.Sdk.Client.ApiResponse<Object> PutCharterStatusDescriptorWithHttpInfo(string id, RalvoBexCharterStatusDescriptor charterStatusDescriptor, string ifMatch = null);
		/// <summary>
		/// Each Async method keeps the parameter list and defaults of its synchronous twin; a bare
		/// Task stands in for a void result.
		/// </summary>
		System.Threading.Tasks.Task DeleteCharterStatusDescriptorByIdAsync(string id, string ifMatch = null);
		/// <summary>
		/// Async precedes WithHttpInfo in these names.
		/// </summary>
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteCharterStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
		System.Threading.Tasks.Task<List<RalvoBexCharterStatusDescriptor>> DeletesCharterStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCharterStatusDescriptor>>> DeletesCharterStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		System.Threading.Tasks.Task<List<RalvoBexCharterStatusDescriptor>> GetCharterStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? charterStatusDescriptorId = null);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCharterStatusDescriptor>>> GetCharterStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? charterStatusDescriptorId = null);
		System.Threading.Tasks.Task<RalvoBexCharterStatusDescriptor> GetCharterStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexCharterStatusDescriptor>> GetCharterStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
		System.Threading.Tasks.Task PostCharterStatusDescriptorAsync(RalvoBexCharterStatusDescriptor charterStatusDescriptor);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostCharterStatusDescriptorAsyncWithHttpInfo(RalvoBexCharterStatusDescriptor charterStatusDescriptor);
		System.Threading.Tasks.Task PutCharterStatusDescriptorAsync(string id, RalvoBexCharterStatusDescriptor charterStatusDescriptor, string ifMatch = null);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutCharterStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexCharterStatusDescriptor charterStatusDescriptor, string ifMatch = null);
	}
}
