/*
 * Declares shared enums and interfaces for cutscene items, tracks, playback and reverting, with no
 * logic of its own. Every enum here starts at 0 and counts up by one, so the first member is each
 * type's default value. IOptimizable, IBakeable and IRevertable carry no access modifier and so
 * are internal to the assembly, while the actor track interfaces are public.
 */
namespace CinemaDirector
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	
	//------------------------------------------------------------------------------
	// Enums:  CutsceneItemGenre
	//------------------------------------------------------------------------------
	public enum CutsceneItemGenre {
		/// <summary>
		/// Nine genres, running from ActorItem at 0 to ComponentItem at 8.
		/// </summary>
		ActorItem = 0,
		AudioClipItem,
		CameraShot,
		CurveClipItem,
		GlobalItem,
		MecanimItem,
		MultiActorCurveClipItem,
		TransformItem,
		ComponentItem
	}
	
	//------------------------------------------------------------------------------
	// Interfaces:  IActorTrack
	//------------------------------------------------------------------------------
	public interface IActorTrack
	{
		Transform Actor {
			get;
		}
	}
	
	//------------------------------------------------------------------------------
	// Interfaces:  IMultiActorTrack
	//------------------------------------------------------------------------------
	public interface IMultiActorTrack
	{
		List<Transform> Actors {
			get;
		}
	}
	
	//------------------------------------------------------------------------------
	// Interfaces:  IOptimizable
	//------------------------------------------------------------------------------
	interface IOptimizable
	{
		/// <summary>
		/// Declared with both get and set, so an implementer must give CanOptimize a setter and not
		/// just a computed getter.
		/// </summary>
		bool CanOptimize {
			get;
			set;
		}
		
		void Optimize();
	}
	
	//------------------------------------------------------------------------------
	// Enums:  PlaybackMode
	//------------------------------------------------------------------------------
	public enum PlaybackMode {
		/// <summary>
		/// RuntimeAndEdit is 3, which is numerically Runtime | EditMode (1 | 2), but without
		/// [Flags] it is a separate member, not a mask.
		/// </summary>
		Disabled = 0,
		Runtime,
		EditMode,
		RuntimeAndEdit
	}
	
	//------------------------------------------------------------------------------
	// Enums:  PropertyTypeInfo
	//------------------------------------------------------------------------------
	public enum PropertyTypeInfo {
		Color = 0,
		Double,
		Float,
		Int,
		Long,
		/// <summary>
		/// None sits at 5, not 0, so default(PropertyTypeInfo) is Color; assign None explicitly
		/// when no property type applies.
		/// </summary>
		None,
		Quaternion,
		Vector2,
		Vector3,
		Vector4
	}
	
	//------------------------------------------------------------------------------
	// Enums:  RevertMode
	//------------------------------------------------------------------------------
	public enum RevertMode {
		Revert = 0,
		Finalize
	}
	
	//------------------------------------------------------------------------------
	// Enums:  StartMethod
	//------------------------------------------------------------------------------
	public enum StartMethod {
		OnStart = 0,
		OnTrigger,
		OnTriggerStayAndButtonDown,
		/// <summary>
		/// None is last at 3, so an unset StartMethod reads as OnStart, not None.
		/// </summary>
		None
	}
	
	//------------------------------------------------------------------------------
	// Enums:  TimelineTrackGenre
	//------------------------------------------------------------------------------
	public enum TimelineTrackGenre {
		GlobalTrack = 0,
		ActorTrack,
		MultiActorTrack,
		CharacterTrack,
		ShotTrack
	}
}

namespace CinemaDirector.Helpers
{
	//------------------------------------------------------------------------------
	// Interfaces:  IBakeable
	//------------------------------------------------------------------------------
	interface IBakeable
	{
		void Bake();
	}
	
	//------------------------------------------------------------------------------
	// Interfaces:  IRevertable
	//------------------------------------------------------------------------------
	interface IRevertable
	{
		/// <summary>
		/// Editor and runtime revert modes are kept as two separate properties; an unset RevertMode
		/// value is Revert, the 0 member.
		/// </summary>
		RevertMode EditorRevertMode {
			get;
			set;
		}
		
		RevertMode RuntimeRevertMode {
			get;
			set;
		}
		
		RevertInfo[] CacheState();
	}
}
