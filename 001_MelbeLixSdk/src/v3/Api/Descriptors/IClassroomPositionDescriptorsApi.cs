/*
 * Specifies the contract an SDK client meets for one descriptor resource. Six operations are
 * declared: delete by id, the Deletes listing, two reads, create and replace; each comes as a
 * plain call, a WithHttpInfo call returning ApiResponse, and Async versions of both returning
 * Tasks, for 24 methods in all. Only id and the descriptor body are ever required; everything else
 * is nullable and defaults to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
	/// <summary>
	/// Also bound by IApiAccessor, which it extends.
	/// </summary>
	public interface IClassroomPositionDescriptorsApi : IApiAccessor
	{
		/// <summary>
		/// Void result; use the WithHttpInfo form to receive an ApiResponse.
		/// </summary>
		void DeleteClassroomPositionDescriptorById(string id, string ifMatch = null);
		MelbeLix.Sdk.Client.ApiResponse<Object> DeleteClassroomPositionDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
		/// <summary>
		/// Unlike the Get listing below, this takes neither totalCount nor a descriptor id.
		/// </summary>
		List<RalvoBexClassroomPositionDescriptor> DeletesClassroomPositionDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexClassroomPositionDescriptor>> DeletesClassroomPositionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		/// <summary>
		/// classroomPositionDescriptorId is an int?, while the by-id methods key on a string; the
		/// two are separate arguments of different types.
		/// </summary>
		List<RalvoBexClassroomPositionDescriptor> GetClassroomPositionDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null);
		MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexClassroomPositionDescriptor>> GetClassroomPositionDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null);
		/// <summary>
		/// Returns one descriptor; ifNoneMatch is optional.
		/// </summary>
		RalvoBexClassroomPositionDescriptor GetClassroomPositionDescriptorsById(string id, string ifNoneMatch = null);
		MelbeLix.Sdk.Client.ApiResponse<RalvoBexClassroomPositionDescriptor> GetClassroomPositionDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
		/// <summary>
		/// Takes no id; the descriptor is the single argument.
		/// </summary>
		void PostClassroomPositionDescriptor(RalvoBexClassroomPositionDescriptor classroomPositionDescriptor);
		MelbeLix.Sdk.Client.ApiResponse<Object> PostClassroomPositionDescriptorWithHttpInfo(RalvoBexClassroomPositionDescriptor classroomPositionDescriptor);
		/// <summary>
		/// id and the descriptor are both required; ifMatch is optional.
		/// </summary>
		void PutClassroomPositionDescriptor(string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null);
		MelbeLix.Sdk.Client.ApiResponse<Object> PutClassroomPositionDescriptorWithHttpInfo(string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null);
		/// <summary>
		/// From here the Async forms repeat each synchronous signature and default, returning Task
		/// for void results and a Task of the result otherwise.
		/// </summary>
		System.Threading.Tasks.Task DeleteClassroomPositionDescriptorByIdAsync(string id, string ifMatch = null);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteClassroomPositionDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
		System.Threading.Tasks.Task<List<RalvoBexClassroomPositionDescriptor>> DeletesClassroomPositionDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		/// <summary>
		/// A Task of ApiResponse wrapping the List, the async form of the Deletes WithHttpInfo
		/// call.
		/// </summary>
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexClassroomPositionDescriptor>>> DeletesClassroomPositionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		System.Threading.Tasks.Task<List<RalvoBexClassroomPositionDescriptor>> GetClassroomPositionDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null);
		/// <summary>
		/// Six optional arguments, so a call can pass any subset by name, for example only limit
		/// and totalCount.
		/// </summary>
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexClassroomPositionDescriptor>>> GetClassroomPositionDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? classroomPositionDescriptorId = null);
		System.Threading.Tasks.Task<RalvoBexClassroomPositionDescriptor> GetClassroomPositionDescriptorsByIdAsync(string id, string ifNoneMatch = null);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexClassroomPositionDescriptor>> GetClassroomPositionDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
		System.Threading.Tasks.Task PostClassroomPositionDescriptorAsync(RalvoBexClassroomPositionDescriptor classroomPositionDescriptor);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostClassroomPositionDescriptorAsyncWithHttpInfo(RalvoBexClassroomPositionDescriptor classroomPositionDescriptor);
		System.Threading.Tasks.Task PutClassroomPositionDescriptorAsync(string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null);
		/// <summary>
		/// Returns a Task of ApiResponse over Object, the async counterpart of the put WithHttpInfo
		/// form.
		/// </summary>
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutClassroomPositionDescriptorAsyncWithHttpInfo(string id, RalvoBexClassroomPositionDescriptor classroomPositionDescriptor, string ifMatch = null);
	}
}
