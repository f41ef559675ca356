/*
 * Declares the operations a client offers on one descriptor resource, each of six operations
 * present four times: synchronous or Async, and returning either the bare result or an ApiResponse
 * wrapper through the WithHttpInfo names. Reads come back as the descriptor model or a List of it,
 * while delete, post and put return nothing beyond the wrapper. Arguments after the required ones
 * are nullable and default to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
	public interface ICitizenshipStatusDescriptorsApi : IApiAccessor
	{
		/// <summary>
		/// id is required, while ifMatch may be left at its null default.
		/// </summary>
		void DeleteCitizenshipStatusDescriptorById(string id, string ifMatch = null);
		/// <summary>
		/// Same arguments as the plain delete, but the result is an ApiResponse over Object instead
		/// of void.
		/// </summary>
		MelbeLix.Sdk.Client.ApiResponse<Object> DeleteCitizenshipStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
		/// <summary>
		/// Returns a List of descriptors and takes only offset, limit and the two change-version
		/// ints, all optional.
		/// </summary>
		List<RalvoBexCitizenshipStatusDescriptor> DeletesCitizenshipStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCitizenshipStatusDescriptor>> DeletesCitizenshipStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		/// <summary>
		/// Its parameter list is the Deletes listing's plus totalCount, a nullable bool, and a
		/// nullable int descriptor id; a call with no arguments at all still compiles since all six
		/// default to null.
		/// </summary>
		List<RalvoBexCitizenshipStatusDescriptor> GetCitizenshipStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? citizenshipStatusDescriptorId = null);
		MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCitizenshipStatusDescriptor>> GetCitizenshipStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? citizenshipStatusDescriptorId = null);
		/// <summary>
		/// Takes a string id and returns one descriptor rather than a List.
		/// </summary>
		RalvoBexCitizenshipStatusDescriptor GetCitizenshipStatusDescriptorsById(string id, string ifNoneMatch = null);
		MelbeLix.Sdk.Client.ApiResponse<RalvoBexCitizenshipStatusDescriptor> GetCitizenshipStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
		/// <summary>
		/// Post takes only the model; put, below, also requires the id.
		/// </summary>
		void PostCitizenshipStatusDescriptor(RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor);
		MelbeLix.Sdk.Client.ApiResponse<Object> PostCitizenshipStatusDescriptorWithHttpInfo(RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor);
		void PutCitizenshipStatusDescriptor(string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null);
		MelbeLix.Sdk.Client.ApiResponse<Object> PutCitizenshipStatusDescriptorWithHttpInfo(string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null);
		System.Threading.Tasks.Task DeleteCitizenshipStatusDescriptorByIdAsync(string id, string ifMatch = null);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteCitizenshipStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
		/// <summary>
		/// Wraps the List result in a Task, with the same optional ints as the synchronous form.
		/// </summary>
		System.Threading.Tasks.Task<List<RalvoBexCitizenshipStatusDescriptor>> DeletesCitizenshipStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCitizenshipStatusDescriptor>>> DeletesCitizenshipStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		System.Threading.Tasks.Task<List<RalvoBexCitizenshipStatusDescriptor>> GetCitizenshipStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? citizenshipStatusDescriptorId = null);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCitizenshipStatusDescriptor>>> GetCitizenshipStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? citizenshipStatusDescriptorId = null);
		System.Threading.Tasks.Task<RalvoBexCitizenshipStatusDescriptor> GetCitizenshipStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null);
		/// <summary>
		/// The Task result is an ApiResponse of the single descriptor, mirroring the synchronous
		/// WithHttpInfo form of the by-id read.
		/// </summary>
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexCitizenshipStatusDescriptor>> GetCitizenshipStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
		System.Threading.Tasks.Task PostCitizenshipStatusDescriptorAsync(RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostCitizenshipStatusDescriptorAsyncWithHttpInfo(RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor);
		System.Threading.Tasks.Task PutCitizenshipStatusDescriptorAsync(string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null);
		/// <summary>
		/// Last of the 24 members; like every Async WithHttpInfo write, it yields a Task of
		/// ApiResponse over Object.
		/// </summary>
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutCitizenshipStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexCitizenshipStatusDescriptor citizenshipStatusDescriptor, string ifMatch = null);
	}
}
