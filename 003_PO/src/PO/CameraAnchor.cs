/*
 * Runs the game's camera rig as one persistent singleton. It keeps per-hero, per-mode tuning
 * records (CameraValues) and one CameraOffset behaviour object per mode. Each frame it moves its
 * anchor transform toward a followed hero or point, while the active offset places and aims the
 * camera. changeMode stores the previous mode and calls _changedMode, which picks the records,
 * switches the physical camera, seeds zoom state from curves or PlayerPrefs and calls setup on the
 * offset. Callers must then drive update and lateUpdate with an elapsed time. Both do nothing
 * until a mode with values exists, or while updates are stopped or a cut-scene is active.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PO.UI;
using static PO.Comparer;

namespace PO
{
	/// <summary>
	/// The active CameraValues is a live reference into the tables built in Awake. Zoom, restore,
	/// deathmatch and auto-return all write into it, so its changes stay in that table entry for
	/// later visits to the same hero and mode.
	/// </summary>
	public sealed class CameraAnchor : SingletonMB<CameraAnchor>
	{
		/// <summary>
		/// _findCamera searches this list by tag. Awake needs one entry tagged with the MainCamera
		/// name, or CurrentCamera stays null and the far-clip assignment at the end of Awake fails.
		/// </summary>
		[SerializeField]
		List<Camera> cameraList;

		/// <summary>
		/// Passed to every offset's setup. The movie camera also moves and aims it directly in the
		/// Character and Customzing modes.
		/// </summary>
		[SerializeField]
		GameObject offsetGO;

		/// <summary>
		/// _changedMode copies this and the rotate speeds and angle below from the new
		/// CameraValues. The per-frame code reads the values object, not these fields.
		/// </summary>
		[SerializeField]
		float followSpeed;

		[SerializeField]
		float			angleFromHorizon;

		/// <summary>
		/// Target field of view. update copies it into the current values each frame, except under
		/// the DungeonFinish and Customizing offsets. _updateFOVZoom then eases the real camera
		/// toward it, so SetFOV takes effect gradually rather than at once.
		/// </summary>
		[SerializeField]
		float			fov;

		[SerializeField]
		float			rotateSpeedX;

		[SerializeField]
		float			rotateSpeedY;

		/// <summary>
		/// Optional. Every use below null-checks it, so the rig works without post effects.
		/// </summary>
		[SerializeField]
		PoPostFx postFX;

		/// <summary>
		/// Optional depth-of-field component. setDofFocus sets its focal transform only when both
		/// it and the focus object are present.
		/// </summary>
		[SerializeField]
		UnityStandardAssets.ImageEffects.DepthOfField _depthOfField;

		/// <summary>
		/// Non-null exactly while the movie camera is on. SetMovieCamera uses its presence to
		/// decide whether to build or tear down.
		/// </summary>
		GameObject movieCameraGO;


		/// <summary>
		/// World point followed when the follow type is Position. The free camera and the movie
		/// camera overwrite it every frame.
		/// </summary>
		Vector3 _target_position = Vector3.zero;
		Vector3 _view_position = Vector3.zero;

		/// <summary>
		/// Hero id, then mode, then tuning record. Awake gives all four heroes the same Npc and
		/// DungeonFinish record instances, so a write made through _current_value in those modes is
		/// seen by every hero.
		/// </summary>
		Dictionary<PParam3.PParamData_One._ID_Hero, Dictionary<CameraMode, CameraValues>> _camera_values = new Dictionary<PParam3.PParamData_One._ID_Hero, Dictionary<CameraMode, CameraValues>>(HeroIDComparer.Instance);
		/// <summary>
		/// One offset instance per mode, shared by all heroes. Modes that use the same offset class
		/// still get separate instances, so each keeps its own direction and distance for
		/// SyncOffsetPrevMode to read. _changedMode needs an entry here and in the hero table. PVP
		/// has values but no offset; Deathmatch and FixedTarget have offsets but no values.
		/// </summary>
		Dictionary<CameraMode, CameraOffset> _camera_offsets = new Dictionary<CameraMode, CameraOffset>(CameraModeComparer.Instance);

		/// <summary>
		/// Picks between the hero reference and the stored position in _updateFollow.
		/// </summary>
		FollowTargetType _follow_target_type;
		HeroRef _target_hero;

		/// <summary>
		/// Unit whose mid-height point update feeds to the offset each frame. In deathmatch it is
		/// the opponent whose position sets the midpoint.
		/// </summary>
		UnitRef _view_object;

		/// <summary>
		/// Both mode fields are assigned before _changedMode does its lookups. They therefore
		/// change even when the lookup fails and the old values and offset stay active.
		/// </summary>
		CameraMode _mode;
		CameraMode _prev_mode;

		/// <summary>
		/// Stays null until the first _changedMode that finds both table entries. IsReady reports
		/// exactly that.
		/// </summary>
		CameraOffset _offset = null;

		/// <summary>
		/// Latest rotation input. update re-applies it every frame in Rotate control mode until
		/// rotate changes it. It is reset to zero on each mode change, and the auto-around feature
		/// accumulates into its x.
		/// </summary>
		Vector2 _rotate_value = Vector2.zero;
		/// <summary>
		/// Smoothed copy of the current OffsetY. _updateZoom moves it toward the target, and follow
		/// adds it to the target height.
		/// </summary>
		float _offset_y;

		Transform _transform;

		public Camera CurrentCamera { get; private set; }
		/// <summary>
		/// Set by disableUpdate during a camera swap. While true, both per-frame methods return at
		/// once.
		/// </summary>
		bool		_stop_update;
		/// <summary>
		/// While false, the deathmatch camera only snaps to the main hero.
		/// EnableDeathmatchCameraUpdate turns on midpoint tracking. Mode changes and
		/// SetDeathmatchAround clear it.
		/// </summary>
		bool		_updateDeathmatch;
		/// <summary>
		/// While true, update does nothing and lateUpdate runs only shake and FOV.
		/// </summary>
		bool		_cutSceneState;
		/// <summary>
		/// When true, _updateFOVZoom leaves the camera's field of view alone.
		/// </summary>
		public bool FOVControllByCutScene { get; set; } = false;

		CameraValues _current_value;
		/// <summary>
		/// Curve named by the current values. evaluate_1 maps a ratio in 0..1 to OffsetY, and
		/// evaluate_2 maps it to the target distance.
		/// </summary>
		CurveData _current_curve;

		/// <summary>
		/// Active shakes. An entry is removed once it reports idle, and their effects are merged
		/// into the camera's local pose each frame.
		/// </summary>
		List<CameraShake> _shakeList = new List<CameraShake>();
		/// <summary>
		/// Static counter that is incremented before use, so the first handle is 1. The shake
		/// methods return 0 to mean no shake started, and stopShake ignores 0.
		/// </summary>
		static int _cameraShakeHandle = 0;

		/// <summary>
		/// Null while no FOV zoom runs. _updateFOVZoom clears it when the zoom finishes.
		/// </summary>
		CameraFOVZoom _fovZoomData;

		/// <summary>
		/// Multiplier on the OffsetY smoothing rate, set by SetOffsetSpeed.
		/// </summary>
		float _offsetYSpeed = 1.0f;
		/// <summary>
		/// True only after a change into Field mode. It gates _autoReturnCamera in lateUpdate.
		/// </summary>
		bool _need_rotate_horizon;
		/// <summary>
		/// Lerp rate for the auto return. It is scaled by 0.1 and by elapsed time when used.
		/// </summary>
		float _autoYSpeed = 10.0f;
		/// <summary>
		/// Time.time stamp set through setReturnTime. 0 means the auto return is off, and mode
		/// changes reset it to 0.
		/// </summary>
		float _auto_return_time;
		/// <summary>
		/// When the shake list reaches this size, every shake is stopped and the list cleared.
		/// </summary>
		const int MAX_SHAKE_COUNT = 5;
		/// <summary>
		/// High-water mark of the shake list size. It is only ever raised.
		/// </summary>
		int debug_max_shake_count = 0;
		Vector3 _dummy_position = Vector3.zero;
		/// <summary>
		/// Fixed step per frame for free-camera key movement, so movement speed depends on frame
		/// rate. Auto-around rotates by five times this per frame.
		/// </summary>
		float _free_camera_Speed = 0.2f;
		bool _right_around = false;
		bool _left_around = false;
		bool _free_camera = false;

		/// <summary>
		/// True until the first-time camera setup has run or DisableFirstCamera is called.
		/// </summary>
		bool _Is_First_In = true;
		/// <summary>
		/// PlayerPrefs flag cached on first read: -1 not yet read, 1 means the first-time camera is
		/// pending, 0 means it is done.
		/// </summary>
		int _IsFirstCamera = -1;
		/// <summary>
		/// Restore state: the flag stays true for about 1.5 seconds after RestoreFieldCamera.
		/// During that time the zoom ratio lerps toward the saved value at _Restore_Speed per
		/// second.
		/// </summary>
		bool _Is_Restore = false;
		float _Restore_Time = 0.0f;
		float _Restore_Speed = 1.5f;


		bool _Is_MovieCamera;

		/// <summary>
		/// When set, each mode change reparents it under the new offset's transform and syncs the
		/// capture SDK camera settings.
		/// </summary>
		GameObject _vrCaptureObject;
		public FBCapture.FBCaptureSDK VRCaptureSdk;

		/// <summary>
		/// Builds every hero and mode table and the per-mode offsets, then applies the far clip
		/// distance. It must run before any changeMode, because _changedMode only looks values up
		/// here.
		/// </summary>
		void Awake ()
		{
			DontDestroyOnLoad( this );
			// The camera tagged with the MainCamera name becomes the first CurrentCamera. The last
			// statement of Awake dereferences it.
			CurrentCamera = _findCamera( CameraType.MainCamera );
			_transform = transform;
			FOVControllByCutScene = false;

			// One shared record for Npc mode across all heroes. _changedMode replaces its OffsetY
			// and TargetToDist from the curve anyway, so only the other fields here matter.
			CameraValues camera_values_npc = new CameraValues
			{
				CameraType = CameraType.NpcCamera,
				CurveDataName = new string[] { "NpcCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.NpcCameraFollowSpeed,
				AngleFromHorizon = Config.NpcCameraInitAngle,
				InitAngle = Config.NpcCameraInitAngle,
				Fov = Config.NpcCameraFov,
				RotateSpeedX = 0.0f,
				RotateSpeedY = 0.0f,
				EnableZoom = false,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.OneLine,
			};

			// FollowSpeed 0 makes _updateFollow snap the anchor straight onto the target instead
			// of easing. This record is also shared by every hero.
			CameraValues camera_values_dungeon_finish = new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "WarriorCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = 0.0f,
				AngleFromHorizon = Config.DungeonCameraInitAngle,
				InitAngle = Config.DungeonCameraInitAngle,
				MaxAngle = Config.DungeonCameraMaxAngle,
				MinAngle = Config.DungeonCameraMinAngle,
				Fov = Config.DungeonCameraFov,
				RotateSpeedX = 0.0f,
				RotateSpeedY = 0.0f,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.Sphere,
			};

			// Warrior camera
			Dictionary<CameraMode, CameraValues> warrior_camera_values = new Dictionary<CameraMode, CameraValues>(CameraModeComparer.Instance);

			// The same two record instances go into each hero's table.
			warrior_camera_values.Add( CameraMode.Npc, camera_values_npc );
			warrior_camera_values.Add( CameraMode.DungeonFinish, camera_values_dungeon_finish );

			// The distance and height set in these initializers are overwritten in _changedMode
			// from the curve's initial values, or from saved or previous values. The curve name,
			// angles, speeds, FOV, zoom flags, MinZoomDist and collision mode are the fields that
			// take effect.
			warrior_camera_values.Add( CameraMode.Character, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "WarriorCharacterCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.CharacterSceneCameraFollowSpeed,
				AngleFromHorizon = Config.CharacterSceneCameraInitAngle,
				InitAngle = Config.CharacterSceneCameraInitAngle,
				MaxAngle = Config.CharacterSceneCameraMaxAngle,
				MinAngle = Config.CharacterSceneCameraMinAngle,
				Fov = Config.CharacterSceneCameraFov,
				RotateSpeedX = Config.CharacterSceneCameraRotateSpeedX,
				RotateSpeedY = Config.CharacterSceneCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.OneLine,
			} );

			// Field is one of the three normal modes whose zoom is saved to PlayerPrefs. Entering
			// it turns on the horizon auto return.
			warrior_camera_values.Add( CameraMode.Field, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "WarriorCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.FieldCameraFollowSpeed,
				AngleFromHorizon = Config.FieldCameraInitAngle,
				InitAngle = Config.FieldCameraInitAngle,
				MaxAngle = Config.FieldCameraMaxAngle,
				MinAngle = Config.FieldCameraMinAngle,
				Fov = Config.FieldCameraFov,
				RotateSpeedX = Config.FieldCameraRotateSpeedX,
				RotateSpeedY = Config.FieldCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			// MinZoomDist here is the floor that zoom and _changedMode clamp TargetToDist to.
			warrior_camera_values.Add( CameraMode.Dungeon, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "WarriorCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.DungeonCameraFollowSpeed,
				AngleFromHorizon = Config.DungeonCameraInitAngle,
				InitAngle = Config.DungeonCameraInitAngle,
				MaxAngle = Config.DungeonCameraMaxAngle,
				MinAngle = Config.DungeonCameraMinAngle,
				Fov = Config.DungeonCameraFov,
				RotateSpeedX = Config.DungeonCameraRotateSpeedX,
				RotateSpeedY = Config.DungeonCameraRotateSpeedY,
				MinZoomDist = Config.DungeonCameraMinZoomDistWarrior,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			// Raid and PVP turn off zoom and return, so _updateZoom leaves the smoothed height
			// unchanged in these modes.
			warrior_camera_values.Add( CameraMode.Raid, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "WarriorCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.RaidCameraFollowSpeed,
				AngleFromHorizon = Config.RaidCameraInitAngle,
				InitAngle = Config.RaidCameraInitAngle,
				Fov = Config.DungeonCameraFov,
				EnableZoom = false,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			warrior_camera_values.Add( CameraMode.PVP, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "WarriorCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.PVPCameraFollowSpeed,
				AngleFromHorizon = Config.PVPCameraInitAngle,
				InitAngle = Config.PVPCameraInitAngle,
				Fov = Config.DungeonCameraFov,
				EnableZoom = false,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			// CameraCollisionMode.None, with its own artillery curve shared by every hero.
			warrior_camera_values.Add( CameraMode.ArtilleryFire, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "ArtilleryCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.ArtilleryCameraFollowSpeed,
				AngleFromHorizon = Config.ArtilleryCameraInitAngle,
				InitAngle = Config.ArtilleryCameraInitAngle,
				Fov = Config.ArtilleryCameraFov,
				EnableZoom = false,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.None,
			} );

			// Manual keeps zoom but turns off EnableReturn. It is also the mode _changedMode uses
			// when the first-time camera is pending.
			warrior_camera_values.Add( CameraMode.Manual, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "WarriorCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.ManualCameraFollowSpeed,
				AngleFromHorizon = Config.ManualCameraInitAngle,
				InitAngle = Config.ManualCameraInitAngle,
				MaxAngle = Config.ManualCameraMaxAngle,
				MinAngle = Config.ManualCameraMinAngle,
				Fov = Config.ManualCameraFov,
				RotateSpeedX = Config.ManualCameraRotateSpeedX,
				RotateSpeedY = Config.ManualCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			// QuarterView is a normal mode. _changedMode does not carry the previous horizon angle
			// into it, and SyncOffsetPrevMode copies only the direction into it.
			warrior_camera_values.Add( CameraMode.QuarterView, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "WarriorCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = Config.QuarterViewCameraMaxDist,
				FollowSpeed = Config.QuarterViewCameraFollowSpeed,
				AngleFromHorizon = Config.QuarterViewCameraInitAngle,
				InitAngle = Config.QuarterViewCameraInitAngle,
				MaxAngle = Config.QuarterViewCameraMaxAngle,
				MinAngle = Config.QuarterViewCameraMinAngle,
				Fov = Config.QuarterViewCameraFov,
				RotateSpeedX = Config.QuarterViewCameraRotateSpeedX,
				RotateSpeedY = Config.QuarterViewCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
				MinZoomDist = Config.QuarterViewCameraMinDist,
			} );

			// No OffsetY or TargetToDist is given. Both come from the curve when the mode is
			// entered.
			warrior_camera_values.Add( CameraMode.ReturnToPreMode, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "WarriorCameraCurve" },
				CurveDataIndex = 0,
				FollowSpeed = Config.DungeonCameraFollowSpeed,
				AngleFromHorizon = Config.DungeonCameraInitAngle,
				InitAngle = Config.DungeonCameraInitAngle,
				MaxAngle = Config.DungeonCameraMaxAngle,
				MinAngle = Config.DungeonCameraMinAngle,
				Fov = Config.DungeonCameraFov,
				RotateSpeedX = Config.DungeonCameraRotateSpeedX,
				RotateSpeedY = Config.DungeonCameraRotateSpeedY,
				MinZoomDist = Config.DungeonCameraMinZoomDistWarrior,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			// Two curve names. SetCurveData picks index 0 or 1, while _changedMode always starts
			// from CurveDataIndex 0.
			warrior_camera_values.Add( CameraMode.Customzing, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "WarriorCustomizingBodyCameraCurve", "WarriorCustomizingFaceCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.CharacterSceneCameraFollowSpeed,
				AngleFromHorizon = Config.CharacterSceneCameraInitAngle,
				InitAngle = Config.CharacterSceneCameraInitAngle,
				MaxAngle = Config.CharacterSceneCameraMaxAngle,
				MinAngle = Config.CharacterSceneCameraMinAngle,
				Fov = Config.CharacterSceneCameraFov,
				RotateSpeedX = Config.CharacterSceneCameraRotateSpeedX,
				RotateSpeedY = Config.CharacterSceneCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.OneLine,
			} );

			// Registers the finished table under the hero id. The dictionary throws on a duplicate
			// key, so Awake must run only once per instance.
			_camera_values.Add( PParam3.PParamData_One._ID_Hero.H_Warrior, warrior_camera_values );

			// Assassin camera
			Dictionary<CameraMode, CameraValues> assassin_camera_values = new Dictionary<CameraMode, CameraValues>(CameraModeComparer.Instance);

			assassin_camera_values.Add( CameraMode.Npc, camera_values_npc );
			assassin_camera_values.Add( CameraMode.DungeonFinish, camera_values_dungeon_finish );

			assassin_camera_values.Add( CameraMode.Character, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "AssassinCharacterCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.CharacterSceneCameraFollowSpeed,
				AngleFromHorizon = Config.CharacterSceneCameraInitAngle,
				InitAngle = Config.CharacterSceneCameraInitAngle,
				MaxAngle = Config.CharacterSceneCameraMaxAngle,
				MinAngle = Config.CharacterSceneCameraMinAngle,
				Fov = Config.CharacterSceneCameraFov,
				RotateSpeedX = Config.CharacterSceneCameraRotateSpeedX,
				RotateSpeedY = Config.CharacterSceneCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.OneLine,
			} );

			assassin_camera_values.Add( CameraMode.Field, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "AssassinCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.FieldCameraFollowSpeed,
				AngleFromHorizon = Config.FieldCameraInitAngle,
				InitAngle = Config.FieldCameraInitAngle,
				MaxAngle = Config.FieldCameraMaxAngle,
				MinAngle = Config.FieldCameraMinAngle,
				Fov = Config.FieldCameraFov,
				RotateSpeedX = Config.FieldCameraRotateSpeedX,
				RotateSpeedY = Config.FieldCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			assassin_camera_values.Add( CameraMode.Dungeon, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "AssassinCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.DungeonCameraFollowSpeed,
				AngleFromHorizon = Config.DungeonCameraInitAngle,
				InitAngle = Config.DungeonCameraInitAngle,
				MaxAngle = Config.DungeonCameraMaxAngle,
				MinAngle = Config.DungeonCameraMinAngle,
				Fov = Config.DungeonCameraFov,
				RotateSpeedX = Config.DungeonCameraRotateSpeedX,
				RotateSpeedY = Config.DungeonCameraRotateSpeedY,
				MinZoomDist = Config.DungeonCameraMinZoomDistAssassin,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			assassin_camera_values.Add( CameraMode.Raid, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "AssassinCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.RaidCameraFollowSpeed,
				AngleFromHorizon = Config.RaidCameraInitAngle,
				InitAngle = Config.RaidCameraInitAngle,
				Fov = Config.DungeonCameraFov,
				EnableZoom = false,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			assassin_camera_values.Add( CameraMode.PVP, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "AssassinCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.PVPCameraFollowSpeed,
				AngleFromHorizon = Config.PVPCameraInitAngle,
				InitAngle = Config.PVPCameraInitAngle,
				Fov = Config.DungeonCameraFov,
				EnableZoom = false,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			assassin_camera_values.Add( CameraMode.ArtilleryFire, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "ArtilleryCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.ArtilleryCameraFollowSpeed,
				AngleFromHorizon = Config.ArtilleryCameraInitAngle,
				InitAngle = Config.ArtilleryCameraInitAngle,
				Fov = Config.ArtilleryCameraFov,
				EnableZoom = false,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.None,
			} );

			assassin_camera_values.Add( CameraMode.Manual, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "AssassinCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.ManualCameraFollowSpeed,
				AngleFromHorizon = Config.ManualCameraInitAngle,
				InitAngle = Config.ManualCameraInitAngle,
				MaxAngle = Config.ManualCameraMaxAngle,
				MinAngle = Config.ManualCameraMinAngle,
				Fov = Config.ManualCameraFov,
				RotateSpeedX = Config.ManualCameraRotateSpeedX,
				RotateSpeedY = Config.ManualCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			assassin_camera_values.Add( CameraMode.QuarterView, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "AssassinCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = Config.QuarterViewCameraMaxDist,
				FollowSpeed = Config.QuarterViewCameraFollowSpeed,
				AngleFromHorizon = Config.QuarterViewCameraInitAngle,
				InitAngle = Config.QuarterViewCameraInitAngle, 
				MaxAngle = Config.QuarterViewCameraMaxAngle,
				MinAngle = Config.QuarterViewCameraMinAngle,
				Fov = Config.QuarterViewCameraFov,
				RotateSpeedX = Config.QuarterViewCameraRotateSpeedX,
				RotateSpeedY = Config.QuarterViewCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
				MinZoomDist = Config.QuarterViewCameraMinDist,
			} );

			assassin_camera_values.Add( CameraMode.ReturnToPreMode, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "AssassinCameraCurve" },
				CurveDataIndex = 0,
				FollowSpeed = Config.DungeonCameraFollowSpeed,
				AngleFromHorizon = Config.DungeonCameraInitAngle,
				InitAngle = Config.DungeonCameraInitAngle,
				MaxAngle = Config.DungeonCameraMaxAngle,
				MinAngle = Config.DungeonCameraMinAngle,
				Fov = Config.DungeonCameraFov,
				RotateSpeedX = Config.DungeonCameraRotateSpeedX,
				RotateSpeedY = Config.DungeonCameraRotateSpeedY,
				MinZoomDist = Config.DungeonCameraMinZoomDistWarrior,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			assassin_camera_values.Add( CameraMode.Customzing, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "AssassinCustomizingBodyCameraCurve", "AssassinCustomizingFaceCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.CharacterSceneCameraFollowSpeed,
				AngleFromHorizon = Config.CharacterSceneCameraInitAngle,
				InitAngle = Config.CharacterSceneCameraInitAngle,
				MaxAngle = Config.CharacterSceneCameraMaxAngle,
				MinAngle = Config.CharacterSceneCameraMinAngle,
				Fov = Config.CharacterSceneCameraFov,
				RotateSpeedX = Config.CharacterSceneCameraRotateSpeedX,
				RotateSpeedY = Config.CharacterSceneCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.OneLine,
			} );

			_camera_values.Add( PParam3.PParamData_One._ID_Hero.H_Assassin, assassin_camera_values );

			// Mage camera
			Dictionary<CameraMode, CameraValues> mage_camera_values = new Dictionary<CameraMode, CameraValues>(CameraModeComparer.Instance);

			mage_camera_values.Add( CameraMode.Npc, camera_values_npc );
			mage_camera_values.Add( CameraMode.DungeonFinish, camera_values_dungeon_finish );

			mage_camera_values.Add( CameraMode.Character, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "MageCharacterCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.CharacterSceneCameraFollowSpeed,
				AngleFromHorizon = Config.CharacterSceneCameraInitAngle,
				InitAngle = Config.CharacterSceneCameraInitAngle,
				MaxAngle = Config.CharacterSceneCameraMaxAngle,
				MinAngle = Config.CharacterSceneCameraMinAngle,
				Fov = Config.CharacterSceneCameraFov,
				RotateSpeedX = Config.CharacterSceneCameraRotateSpeedX,
				RotateSpeedY = Config.CharacterSceneCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.OneLine,
			} );

			mage_camera_values.Add( CameraMode.Field, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "MageCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.FieldCameraFollowSpeed,
				AngleFromHorizon = Config.FieldCameraInitAngle,
				InitAngle = Config.FieldCameraInitAngle,
				MaxAngle = Config.FieldCameraMaxAngle,
				MinAngle = Config.FieldCameraMinAngle,
				Fov = Config.FieldCameraFov,
				RotateSpeedX = Config.FieldCameraRotateSpeedX,
				RotateSpeedY = Config.FieldCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			mage_camera_values.Add( CameraMode.Dungeon, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "MageCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.DungeonCameraFollowSpeed,
				AngleFromHorizon = Config.DungeonCameraInitAngle,
				InitAngle = Config.DungeonCameraInitAngle,
				MaxAngle = Config.DungeonCameraMaxAngle,
				MinAngle = Config.DungeonCameraMinAngle,
				Fov = Config.DungeonCameraFov,
				RotateSpeedX = Config.DungeonCameraRotateSpeedX,
				RotateSpeedY = Config.DungeonCameraRotateSpeedY,
				MinZoomDist = Config.DungeonCameraMinZoomDistMage,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			mage_camera_values.Add( CameraMode.Raid, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "MageCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.RaidCameraFollowSpeed,
				AngleFromHorizon = Config.RaidCameraInitAngle,
				InitAngle = Config.RaidCameraInitAngle,
				Fov = Config.DungeonCameraFov,
				EnableZoom = false,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			mage_camera_values.Add( CameraMode.PVP, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "MageCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.PVPCameraFollowSpeed,
				AngleFromHorizon = Config.PVPCameraInitAngle,
				InitAngle = Config.PVPCameraInitAngle,
				Fov = Config.DungeonCameraFov,
				EnableZoom = false,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			mage_camera_values.Add( CameraMode.ArtilleryFire, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "ArtilleryCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.ArtilleryCameraFollowSpeed,
				AngleFromHorizon = Config.ArtilleryCameraInitAngle,
				InitAngle = Config.ArtilleryCameraInitAngle,
				Fov = Config.ArtilleryCameraFov,
				EnableZoom = false,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.None,
			} );

			mage_camera_values.Add( CameraMode.Manual, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "MageCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.ManualCameraFollowSpeed,
				AngleFromHorizon = Config.ManualCameraInitAngle,
				InitAngle = Config.ManualCameraInitAngle,
				MaxAngle = Config.ManualCameraMaxAngle,
				MinAngle = Config.ManualCameraMinAngle,
				Fov = Config.ManualCameraFov,
				RotateSpeedX = Config.ManualCameraRotateSpeedX,
				RotateSpeedY = Config.ManualCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			mage_camera_values.Add( CameraMode.QuarterView, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "MageCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = Config.QuarterViewCameraMaxDist,
				FollowSpeed = Config.QuarterViewCameraFollowSpeed,
				AngleFromHorizon = Config.QuarterViewCameraInitAngle,
				InitAngle = Config.QuarterViewCameraInitAngle, 
				MaxAngle = Config.QuarterViewCameraMaxAngle,
				MinAngle = Config.QuarterViewCameraMinAngle,
				Fov = Config.QuarterViewCameraFov,
				RotateSpeedX = Config.QuarterViewCameraRotateSpeedX,
				RotateSpeedY = Config.QuarterViewCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
				MinZoomDist = Config.QuarterViewCameraMinDist,
			} );

			mage_camera_values.Add( CameraMode.ReturnToPreMode, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "MageCameraCurve" },
				CurveDataIndex = 0,
				FollowSpeed = Config.DungeonCameraFollowSpeed,
				AngleFromHorizon = Config.DungeonCameraInitAngle,
				InitAngle = Config.DungeonCameraInitAngle,
				MaxAngle = Config.DungeonCameraMaxAngle,
				MinAngle = Config.DungeonCameraMinAngle,
				Fov = Config.DungeonCameraFov,
				RotateSpeedX = Config.DungeonCameraRotateSpeedX,
				RotateSpeedY = Config.DungeonCameraRotateSpeedY,
				MinZoomDist = Config.DungeonCameraMinZoomDistWarrior,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			mage_camera_values.Add( CameraMode.Customzing, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "MageCustomizingBodyCameraCurve", "MageCustomizingFaceCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.CharacterSceneCameraFollowSpeed,
				AngleFromHorizon = Config.CharacterSceneCameraInitAngle,
				InitAngle = Config.CharacterSceneCameraInitAngle,
				MaxAngle = Config.CharacterSceneCameraMaxAngle,
				MinAngle = Config.CharacterSceneCameraMinAngle,
				Fov = Config.CharacterSceneCameraFov,
				RotateSpeedX = Config.CharacterSceneCameraRotateSpeedX,
				RotateSpeedY = Config.CharacterSceneCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.OneLine,
			} );

			_camera_values.Add( PParam3.PParamData_One._ID_Hero.H_Mage, mage_camera_values );

			// Gunslinger camera
			Dictionary<CameraMode, CameraValues> gunslinger_camera_values = new Dictionary<CameraMode, CameraValues>(CameraModeComparer.Instance);

			gunslinger_camera_values.Add( CameraMode.Npc, camera_values_npc );
			gunslinger_camera_values.Add( CameraMode.DungeonFinish, camera_values_dungeon_finish );

			gunslinger_camera_values.Add( CameraMode.Character, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "GunslingerCharacterCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.CharacterSceneCameraFollowSpeed,
				AngleFromHorizon = Config.CharacterSceneCameraInitAngle,
				InitAngle = Config.CharacterSceneCameraInitAngle,
				MaxAngle = Config.CharacterSceneCameraMaxAngle,
				MinAngle = Config.CharacterSceneCameraMinAngle,
				Fov = Config.CharacterSceneCameraFov,
				RotateSpeedX = Config.CharacterSceneCameraRotateSpeedX,
				RotateSpeedY = Config.CharacterSceneCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.OneLine,
			} );

			gunslinger_camera_values.Add( CameraMode.Field, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "GunslingerCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.FieldCameraFollowSpeed,
				AngleFromHorizon = Config.FieldCameraInitAngle,
				InitAngle = Config.FieldCameraInitAngle,
				MaxAngle = Config.FieldCameraMaxAngle,
				MinAngle = Config.FieldCameraMinAngle,
				Fov = Config.FieldCameraFov,
				RotateSpeedX = Config.FieldCameraRotateSpeedX,
				RotateSpeedY = Config.FieldCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			gunslinger_camera_values.Add( CameraMode.Dungeon, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "GunslingerCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.DungeonCameraFollowSpeed,
				AngleFromHorizon = Config.DungeonCameraInitAngle,
				InitAngle = Config.DungeonCameraInitAngle,
				MaxAngle = Config.DungeonCameraMaxAngle,
				MinAngle = Config.DungeonCameraMinAngle,
				Fov = Config.DungeonCameraFov,
				RotateSpeedX = Config.DungeonCameraRotateSpeedX,
				RotateSpeedY = Config.DungeonCameraRotateSpeedY,
				MinZoomDist = Config.DungeonCameraMinZoomDistWarrior,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			gunslinger_camera_values.Add( CameraMode.Raid, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "GunslingerCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.RaidCameraFollowSpeed,
				AngleFromHorizon = Config.RaidCameraInitAngle,
				InitAngle = Config.RaidCameraInitAngle,
				Fov = Config.DungeonCameraFov,
				EnableZoom = false,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			gunslinger_camera_values.Add( CameraMode.PVP, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "GunslingerCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.PVPCameraFollowSpeed,
				AngleFromHorizon = Config.PVPCameraInitAngle,
				InitAngle = Config.PVPCameraInitAngle,
				Fov = Config.DungeonCameraFov,
				EnableZoom = false,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			gunslinger_camera_values.Add( CameraMode.ArtilleryFire, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "ArtilleryCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.ArtilleryCameraFollowSpeed,
				AngleFromHorizon = Config.ArtilleryCameraInitAngle,
				InitAngle = Config.ArtilleryCameraInitAngle,
				Fov = Config.ArtilleryCameraFov,
				EnableZoom = false,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.None,
			} );

			gunslinger_camera_values.Add( CameraMode.Manual, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "GunslingerCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.ManualCameraFollowSpeed,
				AngleFromHorizon = Config.ManualCameraInitAngle,
				InitAngle = Config.ManualCameraInitAngle,
				MaxAngle = Config.ManualCameraMaxAngle,
				MinAngle = Config.ManualCameraMinAngle,
				Fov = Config.ManualCameraFov,
				RotateSpeedX = Config.ManualCameraRotateSpeedX,
				RotateSpeedY = Config.ManualCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			gunslinger_camera_values.Add( CameraMode.QuarterView, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "GunslingerCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = Config.QuarterViewCameraMaxDist,
				FollowSpeed = Config.QuarterViewCameraFollowSpeed,
				AngleFromHorizon = Config.QuarterViewCameraInitAngle,
				InitAngle = Config.QuarterViewCameraInitAngle, 
				MaxAngle = Config.QuarterViewCameraMaxAngle,
				MinAngle = Config.QuarterViewCameraMinAngle,
				Fov = Config.QuarterViewCameraFov,
				RotateSpeedX = Config.QuarterViewCameraRotateSpeedX,
				RotateSpeedY = Config.QuarterViewCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = false,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			gunslinger_camera_values.Add( CameraMode.ReturnToPreMode, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "GunslingerCameraCurve" },
				CurveDataIndex = 0,
				FollowSpeed = Config.DungeonCameraFollowSpeed,
				AngleFromHorizon = Config.DungeonCameraInitAngle,
				InitAngle = Config.DungeonCameraInitAngle,
				MaxAngle = Config.DungeonCameraMaxAngle,
				MinAngle = Config.DungeonCameraMinAngle,
				Fov = Config.DungeonCameraFov,
				RotateSpeedX = Config.DungeonCameraRotateSpeedX,
				RotateSpeedY = Config.DungeonCameraRotateSpeedY,
				MinZoomDist = Config.DungeonCameraMinZoomDistWarrior,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.Sphere,
			} );

			gunslinger_camera_values.Add( CameraMode.Customzing, new CameraValues
			{
				CameraType = CameraType.MainCamera,
				CurveDataName = new string[] { "GunslingerCustomizingBodyCameraCurve", "GunslingerCustomizingFaceCameraCurve" },
				CurveDataIndex = 0,
				OffsetY = 0.0f,
				TargetToDist = 0.0f,
				FollowSpeed = Config.CharacterSceneCameraFollowSpeed,
				AngleFromHorizon = Config.CharacterSceneCameraInitAngle,
				InitAngle = Config.CharacterSceneCameraInitAngle,
				MaxAngle = Config.CharacterSceneCameraMaxAngle,
				MinAngle = Config.CharacterSceneCameraMinAngle,
				Fov = Config.CharacterSceneCameraFov,
				RotateSpeedX = Config.CharacterSceneCameraRotateSpeedX,
				RotateSpeedY = Config.CharacterSceneCameraRotateSpeedY,
				EnableZoom = true,
				EnableReturn = true,
				CollisionMode = CameraCollisionMode.OneLine,
			} );

			_camera_values.Add( PParam3.PParamData_One._ID_Hero.H_Gunslinger, gunslinger_camera_values );

			// Character, Field, Npc and Manual each get their own CameraOffset_Default instance,
			// so their directions are tracked separately.
			_camera_offsets.Add(CameraMode.Character, new CameraOffset_Default());
			_camera_offsets.Add(CameraMode.Field, new CameraOffset_Default());
			_camera_offsets.Add(CameraMode.FixedTarget, new CameraOffset_TargetFollow());
			_camera_offsets.Add(CameraMode.Raid, new CameraOffset_TargetFollow());
			_camera_offsets.Add(CameraMode.Deathmatch, new CameraOffset_Deathmatch());
			_camera_offsets.Add(CameraMode.Npc, new CameraOffset_Default());
			_camera_offsets.Add(CameraMode.DungeonFinish, new CameraOffset_DungeonFinish());
			_camera_offsets.Add(CameraMode.ArtilleryFire, new CameraOffset_ArtilleryFire());
			_camera_offsets.Add(CameraMode.Manual, new CameraOffset_Default());
			_camera_offsets.Add(CameraMode.QuarterView, new CameraOffset_QuarterView());
			_camera_offsets.Add(CameraMode.ReturnToPreMode, new CameraOffset_ReturnToPreMode());
			_camera_offsets.Add(CameraMode.Customzing, new CameraOffset_Customizing());

			// Uses the camera found at the start of Awake.
			CurrentCamera.farClipPlane = Config.CameraFarDist;
        }

		void Start ()
        {
        }

		/// <summary>
		/// True once a mode change has installed an offset.
		/// </summary>
		public bool IsReady()
		{
			return _offset != null;
		}

		/// <summary>
		/// Per-frame step before lateUpdate. It pushes the target FOV into the values, hands the
		/// offset the view object's mid-height point, applies held rotation input, and lets the
		/// offset update itself.
		/// </summary>
		public void update ( float elapsed_time )
		{
			if ( _stop_update )
			{
				return;
			}

			if (_current_value == null)
			{
				return;
			}

			if (_cutSceneState)
			{
				return;
			}

			// DungeonFinish and Customizing offsets keep the FOV stored in their own values, so
			// the inspector target does not overwrite it.
			if (!(_offset is CameraOffset_DungeonFinish) && !(_offset is CameraOffset_Customizing))
			{
				_current_value.Fov = fov;
			}

			// The view point is the root lifted by half the unit's height, and the same
			// half-height goes in as the second argument. For a height of 1.8, the point is 0.9
			// above the root and the argument is 0.9.
			if ( Ref.check( _view_object ) )
			{
				MoveAgent agent = _view_object.get().getMoveAgent();

				Vector3 root_position = agent.getPosition();
				float height = agent.GetHeight() * 0.5f;

				_offset.setViewPoint( root_position + Vector3.up * height, height );
			}
			
			// The stored rotation is re-applied every frame while the control area is in Rotate
			// mode, not once per input.
			if ( CameraControlArea.CurrentMode == CameraControlArea.Mode.Rotate )
			{
				_offset.rotate( _rotate_value.x, _rotate_value.y );
			}

			_offset.update( elapsed_time );
		}

		/// <summary>
		/// Works only while in Deathmatch mode with the deathmatch offset installed. Otherwise it
		/// does nothing.
		/// </summary>
		public void SetGameClearFail()
		{
			CameraOffset_Deathmatch camera_offset = _getDeathmatchCameraOffset();
			if (camera_offset == null)
				return;

			camera_offset.SetGameClearFail();
		}

		/// <summary>
		/// Moves the anchor and finishes the camera each frame. The order matters: restore writes
		/// OffsetY and distance first, zoom smoothing then moves _offset_y toward OffsetY, follow
		/// uses that smoothed height, and shake finally overwrites the camera's local pose.
		/// </summary>
		public void lateUpdate( float elapsed_time )
		{
			if ( _stop_update )
			{
				return;
			}

			if (_current_value == null)
			{
				return;
			}

			if ( _offset == null )
			{
				return;
			}

			// During a cut-scene the anchor is frozen, but shakes and FOV zooms started during it
			// still play.
			if ( _cutSceneState )
			{
				_updateShake( elapsed_time );
				_updateFOVZoom( elapsed_time );
				return;
			}

			// In Customzing mode the anchor does not move at all unless the movie camera drives
			// it.
			if ( _mode == CameraMode.Customzing && !IsMovieCamera() )
			{
				return;
			}

			// Copies the follower position into _target_position before follow runs this frame.
			if(IsMovieCamera())
            {
				_updateMovieCamera();
			}

			Vector3 direction = _offset.getDirection();

            {
                // Flattens the offset direction onto the ground plane. If the direction is
                // straight up or down, Normalize yields zero and the W and S keys have no effect.
                Vector3 horizon = new Vector3( direction.x, 0.0f, direction.z );
                horizon.Normalize();

                // In Unity's left-handed axes this cross product points left of horizon: forward
                // (0,0,1) gives (-1,0,0). That is why A adds it and D subtracts it.
                Vector3 horizon_right = Vector3.Cross( horizon, Vector3.up );
                horizon_right.Normalize();

                Vector3 vertical = new Vector3( 0.0f, direction.y, 0.0f );
                vertical.Normalize();

                // Each held key moves the dummy point by a fixed step per frame. The result
                // becomes _target_position, which follow reads only when the follow type is
                // Position, as setFreeCamera sets it.
                if ( _free_camera )
                {
                    if ( Input.GetKey( KeyCode.W ) )
                    {
                        _dummy_position += horizon * _free_camera_Speed;
                    }

                    if ( Input.GetKey( KeyCode.S ) )
                    {
                        _dummy_position -= horizon * _free_camera_Speed;
                    }

                    if ( Input.GetKey( KeyCode.A ) )
                    {
                        _dummy_position += horizon_right * _free_camera_Speed;
                    }

                    if ( Input.GetKey( KeyCode.D ) )
                    {
                        _dummy_position -= horizon_right * _free_camera_Speed;
                    }

                    if ( Input.GetKey( KeyCode.Q ) )
                    {
                        _dummy_position.y += _free_camera_Speed;
                    }

                    if ( Input.GetKey( KeyCode.E ) )
                    {
                        _dummy_position.y -= _free_camera_Speed;
                    }

                    _target_position = _dummy_position;
                }
            }
            // Runs before _updateZoom so the lerped restore values feed the smoothing in the same
            // frame.
            if ( IsCameraRestore() )
			{
				_RestoreFieldCamera( elapsed_time );
			}
			_updateZoom( elapsed_time );
			_updateFollow( elapsed_time );
			_updateDeathmatchCamera( elapsed_time );
			_updateShake( elapsed_time );

			// Uses unscaled time, so FOV easing and FOV zooms keep running when the time scale is
			// slowed or zero.
			_updateFOVZoom( Time.unscaledDeltaTime );

			// Only set in Field mode. _autoReturnCamera adds its own timing checks.
			if ( _need_rotate_horizon )
			{
				_autoReturnCamera( elapsed_time );
			}

			// The running x total, not the step, is passed to rotate. With the default speed 0.2,
			// it changes by 1.0 each frame while auto-around is on.
			if ( _right_around )
			{
				_offset.rotate( _rotate_value.x -= _free_camera_Speed*5, _rotate_value.y );
			}
			else if ( _left_around )
			{
				_offset.rotate( _rotate_value.x += _free_camera_Speed * 5, _rotate_value.y );
			}
		}

        /// <summary>
        /// Toggles left auto-around and always clears right, so at most one direction runs.
        /// </summary>
        public void setAroundLeft()
        {
			_left_around = !_left_around;
			_right_around = false;
        }

        public void setAroundRight()
        {
			_right_around = !_right_around;
			_left_around = false;
        }

        /// <summary>
        /// Toggles free camera. Leaving it re-follows the hero and snaps to it; entering it starts
        /// the dummy point at the hero and switches follow to that point. Both paths call get() on
        /// _target_hero, so a followed hero must already be set.
        /// </summary>
        public void setFreeCamera()
        {
			if(_free_camera)
            {
				_free_camera = false;
				_target_position = _target_hero.get().getPosition();
				setFollowTarget( _target_hero, true );
			}
            else
            {
				_free_camera = true;
				_dummy_position = _target_hero.get().getPosition();
				setFollowTarget( _dummy_position, true );
			}
		}

        public bool isFreeCamera()
        {
			return _free_camera;
        }

        /// <summary>
        /// Adds to the current speed rather than replacing it. For example, 0.2 plus 0.1 gives 0.3,
        /// and a negative argument slows it.
        /// </summary>
        public void setFreeCameraSpeed(float speed)
        {
			_free_camera_Speed += speed;
        }

		/// <summary>
		/// Turns free camera on without changing the follow type. The dummy point moves the anchor
		/// only if follow is already by Position.
		/// </summary>
		public void setDummyPosition(Vector3 dummyPosition)
		{
			_free_camera = true;
			_dummy_position = dummyPosition;
		}

		/// <summary>
		/// Returns the first camera whose tag equals the enum name, or null when none matches.
		/// </summary>
		Camera _findCamera(CameraType type)
		{
			return cameraList.Find(delegate (Camera v) { return v.tag == type.ToString(); });
		}

		/// <summary>
		/// Swaps the active camera. Updates stay stopped while the old camera is disabled and
		/// deactivated and the new one is enabled and activated. A missing camera or the same
		/// camera leaves everything unchanged.
		/// </summary>
		void _changeCamera(CameraType type)
		{
			Camera to = _findCamera(type);
			if (to == null)
			{
				return;
			}

			if (CurrentCamera != to)
			{
				disableUpdate();

				Disable("_changeCamera()");

				CurrentCamera.gameObject.SetActive(false);

				to.enabled = true;
				to.gameObject.SetActive(true);

				CurrentCamera = to;

				enableUpdate();
			}
		}

		public CameraMode getPreviousMode()
		{
			return _prev_mode;
		}

		public CameraMode getCurrentMode()
		{
			return _mode;
		}

		/// <summary>
		/// Switches mode without touching the follow target or view object. The previous mode is
		/// recorded even if the new mode has no table entries, and updates are always re-enabled.
		/// </summary>
		public void changeMode( PParam3.PParamData_One._ID_Hero hero_id, CameraMode mode )
		{
			_prev_mode = _mode;
			_mode = mode;

			_changedMode( hero_id, _mode );
			enableUpdate();
		}

		/// <summary>
		/// Full mode switch. Invalid refs return before any state changes. After the offset is
		/// installed, it sets the follow target and the DOF focus on the hero's Head bone, then the
		/// view object, so those calls act on the new offset.
		/// </summary>
		public void changeMode( PParam3.PParamData_One._ID_Hero hero_id, CameraMode mode, HeroRef follow_hero, UnitRef view_object, float view_offset_y = 0f, bool immediately = false )
		{
			if(!(Ref.check(follow_hero)))
			{
				return;
			}

			if(!(Ref.check(view_object)))
			{
				return;
			}

			_prev_mode = _mode;
			_mode = mode;

			_changedMode(hero_id, _mode );

			setFollowTarget( follow_hero, immediately );
			setDofFocus( follow_hero.get().getCachedBone( "Head" ) );

			setViewObject( view_object, view_offset_y, immediately );

			enableUpdate();
		}

		/// <summary>
		/// Forwards to the current offset and needs one installed.
		/// </summary>
		public void setDirection( Vector3 direction, float speed, bool immediately = false, float autoReturnTime = 0.0f)
		{
			_offset.setDirection( direction, speed, immediately );
		}

		/// <summary>
		/// Returns forward until any mode has installed an offset.
		/// </summary>
		public Vector3 getDirection()
		{
			if ( _offset == null )
			{
				return Vector3.forward;
			}

			return _offset.getDirection();
		}

		/// <summary>
		/// Falls back to the anchor's own position when there is no camera.
		/// </summary>
		public Vector3 getCameraPosition()
		{
            if(CurrentCamera == null)
            {
				return _transform.position;
            }
			return CurrentCamera.transform.position;
		}

		/// <summary>
		/// Returns null when the current offset is not of type T or none is installed.
		/// </summary>
		public T GetCameraOffset<T>() where T : CameraOffset
		{
			return _offset as T;
		}

		// hero
		public void setFollowTarget( HeroRef hero, bool immediately_slap = false )
		{
			// An invalid hero ref is ignored and the previous follow target stays.
			if(!(Ref.check( hero )))
			{
				return;
			}

			_target_hero = hero;
			_follow_target_type = FollowTargetType.Unit;

			// A snap places the anchor at the hero raised by the raw OffsetY, not the smoothed
			// height. The next follow update then uses _offset_y.
			if ( immediately_slap )
			{
				Vector3 target_position = _target_hero.get().getPosition();

				if ( _current_value != null )
				{
					target_position.y += _current_value.OffsetY;
				}

				_transform.position = target_position;
			}
		}

		/// <summary>
		/// Each target is changed only when both the component and the focus object exist. A null
		/// object leaves the focus where it was.
		/// </summary>
		public void setDofFocus(GameObject focused_gameobject)
		{
			if (_depthOfField != null && focused_gameobject != null)
				_depthOfField.focalTransform = focused_gameobject.transform;

			if(null != postFX && null!=focused_gameobject)
				postFX.SetFocalTransform(focused_gameobject.transform);
		}

        /// <summary>
        /// A null hero leads to setDofFocus(null), which changes nothing.
        /// </summary>
        public void setDofHeroFocus(Hero hero)
		{
			if(hero == null)
			{ 
				setDofFocus(null);
            }
            else
            {
				setDofFocus(hero.getCachedBone("Head"));
			}
		}

		/// <summary>
		/// The unit is stored as the view object even when the deathmatch offset is not active.
		/// Only the offset's target transform depends on the mode check.
		/// </summary>
		public void SetDeathmatchTarget(UnitRef targetUnit)
		{
			if (!Ref.check(targetUnit))
			{
				return;
			}

			_view_object = targetUnit;

			CameraOffset_Deathmatch camera_offset = _getDeathmatchCameraOffset();
			if (camera_offset == null)
			{
				Logger.error("데스매치 타겟을 설정했는데 CameraAnchor에서 CameraOffset_Deathmatch을 가져오는데 실패했다.");
				return;
			}

			camera_offset.SetTargetTrans(targetUnit.get().getRootTransform());
		}

		/// <summary>
		/// False outside deathmatch mode as well as when the offset has no target.
		/// </summary>
		public bool HasDeathMatchTarget()
		{
			CameraOffset_Deathmatch camera_offset = _getDeathmatchCameraOffset();
			if (camera_offset == null)
			{
				return false;
			}

			return camera_offset.GetTargetTrans() != null;
		}

		/// <summary>
		/// Sets the rotation sense before the initial direction.
		/// </summary>
		public void SetDeathmatchRotationDirection(Vector3 direction, bool clockwise)
		{
			CameraOffset_Deathmatch camera_offset = _getDeathmatchCameraOffset();
			if (camera_offset == null)
			{
				Logger.error("데스매치 회전방향을 설정했는데 CameraAnchor에서 CameraOffset_Deathmatch을 가져오는데 실패했다.");
				return;
			}

			camera_offset.SetRotationDirection(clockwise);
			camera_offset.SetInitDirection(direction);
		}

		/// <summary>
		/// Starting the around view also stops midpoint tracking until EnableDeathmatchCameraUpdate
		/// is called again.
		/// </summary>
		public void SetDeathmatchAround()
		{
			CameraOffset_Deathmatch camera_offset = _getDeathmatchCameraOffset();
			if (camera_offset == null)
			{
				Logger.error("데스매치 카메라 Around 모드를 실행 하려는데 CameraAnchor에서 CameraOffset_Deathmatch을 가져오는데 실패했다.");
				return;
			}

			camera_offset.StartAround();
			_updateDeathmatch = false;
		}

		public void SetDeathmatchBattle(bool immediately = false)
		{
			CameraOffset_Deathmatch camera_offset = _getDeathmatchCameraOffset();
			if (camera_offset == null)
			{
				Logger.error("데스매치 카메라 Battle 모드를 실행 하려는데 CameraAnchor에서 CameraOffset_Deathmatch을 가져오는데 실패했다.");
				return;
			}

			camera_offset.StartBattle(immediately);
		}

		/// <summary>
		/// Returns the deathmatch offset only when the mode is Deathmatch and the installed offset
		/// really is that type.
		/// </summary>
		private CameraOffset_Deathmatch _getDeathmatchCameraOffset()
		{
			if(_mode != CameraMode.Deathmatch)
			{
				return null;
			}

			CameraOffset_Deathmatch camera_offset = _offset as CameraOffset_Deathmatch;
			if(camera_offset == null)
			{
				return null;
			}

			return camera_offset;
		}

		// position
		public void setFollowTarget( Vector3 position, bool immediately_slap = false )
		{
			// Unlike the hero overload, a snap here reads _current_value, so a mode must have been
			// set first.
			_target_position = position;
			_follow_target_type = FollowTargetType.Position;

			if ( immediately_slap )
			{
				Vector3 target_position = _target_position;
				target_position.y += _current_value.OffsetY;
				_transform.position = target_position;
			}
		}

		// unit
		public void setViewObject( UnitRef unit, float offset_y, bool immediately_rotate )
		{
			// Needs a valid unit and an installed offset. It passes the root position, while
			// update later passes the mid-height point. A TargetFollow offset also gets the root
			// object's Y scale.
			_view_object = unit;
			_offset.setViewPoint( _view_object.get().getPosition(), offset_y );

			if(_offset is CameraOffset_TargetFollow)
			{
				var size = _view_object.get().getRootGameObject().transform.localScale.y; 
				(_offset as CameraOffset_TargetFollow).SetViewObjectScale(size);
			}
		}

		// position
		public void setViewObject( Vector3 position, bool immediately_rotate )
		{
			_view_position = position;
			_offset.setViewPoint( _view_position, 0.0f );
		}

		/// <summary>
		/// Only stores the input. update applies it in Rotate control mode, and offsetRotate
		/// applies it on demand.
		/// </summary>
		public void rotate( float x_delta, float y_delta )
		{
			_rotate_value.x = x_delta;
			_rotate_value.y = y_delta;
		}

		public void offsetRotate()
		{
			_offset.rotate( _rotate_value.x, _rotate_value.y );
		}

		public void stopRotate()
        {
			if(null == _offset)
            {
				return;
            }
			_offset.stopRotate();
        }

		/// <summary>
		/// Stamps the current time and stops any rotation. _autoReturnCamera waits one second from
		/// this stamp.
		/// </summary>
		public void setReturnTime(float time)
		{
			_auto_return_time = time;
			stopRotate();
		}

        public void returnHorizon(float speed)
        {
			_autoYSpeed = speed;
        }

        private void _autoReturnCamera( float elapsed_time )
		{
			// Skips while no stamp is set, during the first second after it, or while the hero
			// uses the manual move controller.
			if(_auto_return_time == 0.0f || Time.time - _auto_return_time < 1.0f || Singleton<HeroController>.Instance.GetMoveController() == HeroController.Controller.Manual)
			{ 
				return;
			}

			// Eases toward the Field start angle. With _autoYSpeed 10 and a frame of 0.02 s, the
			// factor is 10 × 0.1 × 0.02 = 0.02, closing 2% of the gap per frame.
			_current_value.AngleFromHorizon = Mathf.Lerp( _current_value.AngleFromHorizon, Config.FieldCameraInitAngle, _autoYSpeed * 0.1f * elapsed_time );
		}

		/// <summary>
		/// One zoom step. The curve ratio moves by a tenth of the input and is clamped to 0..1, and
		/// height and distance are read from the curve. For example, ratio 0.5 and input 1 give
		/// 0.6. Disabled zoom, no values or no curve make it do nothing.
		/// </summary>
		public void zoom( float value )
		{
			if (_current_value == null)
			{
				return;
			}

			if (_current_value.EnableZoom == false)
			{
				return;
			}

			if (_current_curve == null)
			{
				return;
			}

			float tempCurveRatio = _current_value.CurveRatio;
			_current_value.CurveRatio += value * 0.1f;
			_current_value.CurveRatio = Mathf.Clamp(_current_value.CurveRatio, 0.0f, 1.0f);
			_current_value.OffsetY = _current_curve.evaluate_1(_current_value.CurveRatio);

			// In free camera the distance changes by the raw input instead of following the curve.
			if ( _free_camera )
			{
				_current_value.TargetToDist += value;
			}
			else
            {
				_current_value.TargetToDist = _current_curve.evaluate_2(_current_value.CurveRatio);
			}

			//minzoom 이하로 당길때 패치
			if (_current_value.TargetToDist < _current_value.MinZoomDist)
			{
				_current_value.CurveRatio = tempCurveRatio;
				_current_value.TargetToDist = _current_value.MinZoomDist;
			}

			// Persists only in Field, Manual or QuarterView, and only once the first-time camera
			// is done.
			if (IsNomalCamera(getCurrentMode()) && !IsFirstCamera())
			{
				setLastCameraOffSetY(_current_value.OffsetY);
				setLastCameraDistance(_current_value.TargetToDist);
				setLastCameraCurveRatio(_current_value.CurveRatio);
			}
		}

		public int shake(string shake_data_name)
		{
			// Looks the data up by name. The overload below returns 0 when the lookup gives null.
			CameraShakeData data = HideSingletonMB<CameraShakeContainer>.Instance.getData(shake_data_name);
			return shake(data);
		}
		/// <summary>
		/// Returns 0 when data is null or shaking is off in options. Otherwise it starts a shake
		/// and returns its new handle for stopShake.
		/// </summary>
		public int shake(CameraShakeData data)
		{
			if(null == data)
			{
				return 0;
			}
			if(!_IsCameraShakable())
			{
				return 0;
			}
			CameraShake camShake = new CameraShake();
			camShake.start(data);
			camShake.SetIndex(++_cameraShakeHandle);

			_shakeList.Add(camShake);
			return _cameraShakeHandle;
		}

		/// <summary>
		/// Same as the data overload, but with the parameters given inline.
		/// </summary>
		public int shake(int priority, Vector3 minpower, Vector3 maxpower, float speed, Vector3 minrotate_power, Vector3 maxrotate_power, float rotate_speed, float time = 0.0f, float stop_time = 0.0f)
		{
			if (!_IsCameraShakable())
			{
				return 0;
			}

			CameraShake camShake = new CameraShake();

			camShake.start(priority, minpower, maxpower, speed, minrotate_power, maxrotate_power, rotate_speed, time, stop_time);
			camShake.SetIndex(++_cameraShakeHandle);

			_shakeList.Add(camShake);
			return _cameraShakeHandle;
		}

		bool _IsCameraShakable()
		{
			// Shaking is allowed only when the option value is exactly 1.
			return Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Game_CameraShake) == 1 ? true : false;
		}

		/// <summary>
		/// Handle 0 is ignored. A matching shake is only told to stop over stop_time; _updateShake
		/// removes it once it turns idle.
		/// </summary>
		public void stopShake(int index, float stop_time)
		{
			if(index == 0)
			{
				return;
			}

			for (int i = 0; i < _shakeList.Count; ++i)
			{
				if(_shakeList[i].EqualIndex(index))
				{
					_shakeList[i].stop(stop_time);
				}
			}
		}
		/// <summary>
		/// Stops each shake at once and empties the list.
		/// </summary>
		public void forceAllStopShake()
        {
			for (int i = 0; i < _shakeList.Count; ++i)
			{
				_shakeList[i].stop(0.0f);
				_shakeList.Remove(_shakeList[i]);
			}

			_shakeList.Clear();
		}

		public GameObject GetCurrentCameraOffsetObj()
        {
			return offsetGO;
        }


		/// <summary>
		/// Copies the previous mode's view into the current one. Entering QuarterView copies only
		/// the direction. Other modes also copy the previous distance and horizon angle from the
		/// values table and the offset. The previous mode must have entries in both tables for this
		/// hero, or the indexer throws.
		/// </summary>
		public void SyncOffsetPrevMode(PParam3.PParamData_One._ID_Hero hero_id, CameraMode currentMode)
		{
			if (CameraMode.None == _prev_mode)
			{
				return;
			}

			if (_prev_mode != currentMode)
			{
				if (currentMode == CameraMode.QuarterView)
				{
					_offset.setDirection(_camera_offsets[_prev_mode].getDirection(), 0.0f);
					return;
				}
				_current_value.TargetToDist = _camera_values[hero_id][_prev_mode].TargetToDist;
				_current_value.AngleFromHorizon = _camera_values[hero_id][_prev_mode].AngleFromHorizon;
				angleFromHorizon = _camera_values[hero_id][_prev_mode].AngleFromHorizon;

				_offset.SetTargetToDist(_camera_offsets[_prev_mode].GetTargetToDist());
				_offset.setDirection(_camera_offsets[_prev_mode].getDirection(), 0.0f);
			}
		}

		/// <summary>
		/// Returns null when the hero or the mode is missing, so callers can probe without
		/// catching.
		/// </summary>
		public CameraValues GetCameraValues(PParam3.PParamData_One._ID_Hero heroID, CameraMode camMode)
		{
			var desctionaryValue = _camera_values.TryGetValue(heroID, out Dictionary<CameraMode, CameraValues> found);
			if (!desctionaryValue)
			{
				return null;
			}

			var modeValue = found.TryGetValue(camMode, out CameraValues valueFound);

			if (!modeValue)
			{
				return null;
			}

			return valueFound;
		}

		/// <summary>
		/// Sets only the target. _updateFOVZoom eases the camera to it.
		/// </summary>
		public void SetFOV(float value)
		{
			fov = value;
		}

		public void SetCutSceneState(bool cutSceneState)
		{
			_cutSceneState = cutSceneState;
		}

		public void SetAngleFromHorizon(float angle)
		{
			angleFromHorizon = angle;
		}

		/// <summary>
		/// The setters from here down write straight into the live current values or curve, so a
		/// mode must have been set first.
		/// </summary>
		public void SetUseCustomOffset( bool bUse )
		{
			_current_value.UseCustomOffset = bUse;
		}

		public void SetCurveRatio( float factor)
		{
			_current_value.CurveRatio = factor;
		}

		/// <summary>
		/// Evaluates the distance at the given ratio without changing CurveRatio or OffsetY.
		/// </summary>
		public void SetTargetToDistance(float factor)
		{
			_current_value.TargetToDist = _current_curve.evaluate_2(factor);
		}

		public void SetCurveData(int index)
		{
			// The index must be valid for CurveDataName: 0 or 1 for Customzing, only 0 elsewhere.
			_current_curve = HideSingletonMB<CurveDataContainer>.Instance.getCurve(_current_value.CurveDataName[index]);
		}

		public void SetOffsetSpeed(float offsetSpeed)
		{
			_offsetYSpeed = offsetSpeed;
		}

		public void EnableDeathmatchCameraUpdate()
		{
			_updateDeathmatch = true;
		}

		/// <summary>
		/// Installs the values and offset for a mode. It seeds height, distance, ratio and angle
		/// from one of three sources: the curve's initial values, the previous mode's values during
		/// a restore, or the values saved in PlayerPrefs. The choice depends on whether the mode is
		/// normal and on first-time and new-hero checks. It returns early, leaving the old setup,
		/// if either table has no entry.
		/// </summary>
		private void _changedMode( PParam3.PParamData_One._ID_Hero hero_id, CameraMode mode )
		{
			// Parameter Table
			Dictionary<CameraMode, CameraValues> values;
			if ( !(_camera_values.TryGetValue( hero_id, out values ) && values.TryGetValue( mode, out CameraValues value )) )
			{
				return;
			}

			// Logic Table
			if ( !_camera_offsets.TryGetValue( mode, out CameraOffset offset ) )
			{
				return;
			}

			// The first-time camera is cancelled once the first entry has passed, or when the main
			// hero counts as new (level 1 with 0 experience).
			if(!_Is_First_In || _isNewHero())
            {
				DisableFirstCamera();
			}

			// A pending first-time camera turns a normal mode into Manual for the rest of this
			// method. Values and offset were already taken for the requested mode, so only later
			// mode checks see Manual.
			if(IsNomalCamera(mode) && IsFirstCamera() == true)
			{
				mode = CameraMode.Manual;
			}

			float prevDist = 0f;
			float prevY = 0f;
			float prevAngle = 0f;
			float prevCurveRatio = 0f;
			// Captures the outgoing state before _current_value is replaced, so restore and
			// carry-over can reuse it.
			if (_current_value != null)
            {
				prevDist = _current_value.TargetToDist;
				prevY = _current_value.OffsetY;
				prevAngle = _current_value.AngleFromHorizon;
				prevCurveRatio = _current_value.CurveRatio;
			}

			// Setup Value
			_current_value = value;
			// Switching cameras stops and restarts updates inside, so CurrentCamera is correct
			// before the FOV is set.
			_changeCamera( _current_value.CameraType );

			followSpeed = _current_value.FollowSpeed;
			angleFromHorizon = _current_value.InitAngle;
			fov = _current_value.Fov;
			rotateSpeedX = _current_value.RotateSpeedX;
			rotateSpeedY = _current_value.RotateSpeedY;

			// The new mode's FOV is applied at once; later changes ease in.
			CurrentCamera.fieldOfView = fov;

			_current_curve = HideSingletonMB<CurveDataContainer>.Instance.getCurve(_current_value.CurveDataName[_current_value.CurveDataIndex]);
			_current_value.CurveRatio = _current_curve.InitRatio;

			// Entering Field from any mode but Npc keeps the previous height, unless that height
			// was exactly 0.
			if((mode == CameraMode.Field && _prev_mode != CameraMode.Npc) && prevY != 0.0f)
            {
				_current_value.OffsetY = prevY;
			}
            else
            {
				_current_value.OffsetY = _current_curve.InitValue_1;
			}
			_current_value.TargetToDist = _current_curve.InitValue_2;
			_current_value.InitTargetToDist = _current_value.TargetToDist;
			_current_value.AngleFromHorizon = _current_value.InitAngle;

			// For normal modes with a non-new hero: a restore carries over the previous height,
			// distance and ratio, and otherwise the saved PlayerPrefs values are loaded. The
			// horizon angle is kept only when not entering QuarterView, and outside a restore only
			// when the previous mode was also normal.
			if(IsNomalCamera(mode) && !_isNewHero())
            {
				if(IsCameraRestore())
				{
					_current_value.OffsetY = prevY;
					_current_value.TargetToDist = prevDist;
					_current_value.CurveRatio = prevCurveRatio;
					if(mode != CameraMode.QuarterView)
					{
						_current_value.AngleFromHorizon = prevAngle;
					}
				}
				else
				{
					_current_value.OffsetY = getLastCameraOffSetY();
					_current_value.TargetToDist = getLastCameraDistance();
					_current_value.CurveRatio = getLastCameraCurveRatio();
					if (IsNomalCamera(_prev_mode) && mode != CameraMode.QuarterView)
					{
						_current_value.AngleFromHorizon = prevAngle;
					}
				}
			}

			// Enforces the minimum distance, except for the first-time camera and during a
			// restore, which set their own distances.
			if (_current_value.TargetToDist < _current_value.MinZoomDist && !IsFirstCamera() && !IsCameraRestore())
            {
				_current_value.TargetToDist = _current_value.MinZoomDist;
			}

			_rotate_value = Vector2.zero;
			// Starting the smoothed height at the target means the new mode does not ease in from
			// the old height.
			_offset_y = _current_value.OffsetY;
			_updateDeathmatch = false;

			// Setup Offset
			_offset = offset;
			// The offset receives the live values object, so later writes here reach it without
			// another setup.
			_offset.setup( CurrentCamera, offsetGO, _current_value);

			if (_vrCaptureObject != null)
			{
				_vrCaptureObject.transform.parent = _offset.Transform;

				if (VRCaptureSdk != null)
				{
					VRCaptureSdk.CopyCameraProperties(CurrentCamera);

					if (VRCaptureSdk.IsCaptureInProgress() == true)
					{
						VRCaptureSdk.StopCapture();
					}
				}
			}


            // Logic
            _need_rotate_horizon = mode == CameraMode.Field;
			// The return timer is cleared. The auto return was just enabled only if the final mode
			// is Field.
			_auto_return_time = 0.0f;

			UI.WigCameraMode camModeUI = Singleton<UI.Manager>.Instance.UIBase.GetWidget<UI.WigCameraMode>();
			if(camModeUI != null)
            {
				// Refreshes the camera-mode label if that widget exists.
				camModeUI.SetCameraModeLabel();
			}

			// Applies the first-time pose once, clears the first-entry flag, and skips the Field
			// timer below.
			if (IsNomalCamera(mode) && IsFirstCamera())
			{
				_firstCamera();
				_Is_First_In = false;
				return;
			}

			if (mode == CameraMode.Field)
			{
				// The null-conditional call skips this when no HeroController instance exists.
				Singleton<HeroController>.Instance?.SetAutoReturnCamera(Time.time);
			}
		}

		public void SetFocusDirectionAtCombatResult(CameraOffset_DungeonFinish.FOCUS_DIRECTION focusDirection)
		{
			// A direct cast, so it must only be called while the DungeonFinish offset is active.
			// The null check covers only an empty offset.
			CameraOffset_DungeonFinish camOffsetDungenList = (CameraOffset_DungeonFinish)_offset;
			camOffsetDungenList?.SetFocusingDirection(focusDirection);
		}

		/// <summary>
		/// Eases _offset_y toward OffsetY by a share of the gap each frame, and snaps when a step
		/// crosses the target. If elapsed_time × CameraDistReturnSpeed × _offsetYSpeed were 0.1, a
		/// value of 1 chasing 2 becomes 1.1. A factor above 1 would overshoot, flip the sign and
		/// snap to 2.
		/// </summary>
		private void _updateZoom( float elapsed_time)
		{
			if ( _current_value.EnableZoom == false )
            {
				return;
            }

			float diff = _current_value.OffsetY - _offset_y;

			float prev_sign = diff;
			if ( prev_sign > 0.0f )
			{
				prev_sign = 1.0f;
			}
			else if ( prev_sign < 0.0f )
			{
				prev_sign = -1.0f;
			}

			_offset_y += diff * elapsed_time * Config.CameraDistReturnSpeed * _offsetYSpeed;

			float cur_sign = _current_value.OffsetY - _offset_y;
			if ( cur_sign > 0.0f )
			{
				cur_sign = 1.0f;
			}
			else if ( cur_sign < 0.0f )
			{
				cur_sign = -1.0f;
			}

			// A sign change means the target was passed, so the value is pinned to it. When the
			// gap is already 0, both signs are 0 and nothing changes.
			if ( prev_sign != cur_sign )
			{
				_offset_y = _current_value.OffsetY;
			}
		}

		/// <summary>
		/// Moves the anchor toward the follow target. For a hero, the target is its position raised
		/// by the smoothed height plus either a ride offset or a leg-length adjustment; a position
		/// target gets only the smoothed height. The anchor then eases there at FollowSpeed.
		/// </summary>
		private void _updateFollow(float elapsed_time)
		{
			// Deathmatch positioning is done by _updateDeathmatchCamera instead.
			if (_mode == CameraMode.Deathmatch)
			{
				return;
			}

			// Stays at the origin if no branch below sets it.
			Vector3 target_position = Vector3.zero;
			float height_plus = 0.0f;

			if ( _follow_target_type == FollowTargetType.Unit )
			{
				float rideOffset = 0.0f;

				if ( Ref.check( _target_hero ) )
				{
					target_position = _target_hero.get().getPosition();

					//rideOffset
					if (_target_hero.get().GetRideMode() == UnitState.RideMode.On)
					{
						var rideInfo = Singleton<Account>.Instance.RideContainer.EquippedRideInfo;
						// With the ride on but no equipped ride info, the anchor does not move
						// this frame.
						if (rideInfo == null)
						{
							return;
						}
						var rideData = rideInfo.CurrentDataRideInfo;
						int rideCameraOffSet = 0;
						// The per-hero ride offset is keyed by the account's current hero, not by
						// the followed hero.
						switch (Singleton<Account>.Instance.CurrentHeroID)
						{
							case PParam3.PParamData_One._ID_Hero.H_Warrior:
								rideCameraOffSet = rideData.CameraOffSet_Warrior;
								break;
							case PParam3.PParamData_One._ID_Hero.H_Assassin:
								rideCameraOffSet = rideData.CameraOffSet_Assassin;
								break;
							case PParam3.PParamData_One._ID_Hero.H_Mage:
								rideCameraOffSet = rideData.CameraOffSet_Mage;
								break;
							case PParam3.PParamData_One._ID_Hero.H_Gunslinger:
								rideCameraOffSet = rideData.CameraOffSet_Gunslinger;
								break;
							default:
								break;
						}
						// The table integer is shifted by Constants.DIVIDE_VALUE_INT and scaled by
						// Constants.DIVIDE_VALUE to give a world height.
						rideOffset = (rideCameraOffSet - Constants.DIVIDE_VALUE_INT) * Constants.DIVIDE_VALUE;
					}
					else if (_target_hero.get().GetRideMode() == UnitState.RideMode.flying)
					{
						target_position = _target_hero.get().getFlyingPosition();
					}
					else
					{
						// Defaults give zero adjustment when the hero has no customizing data.
						var legHeightRatio = 1f;
						var legOffset = 0.8f;
						Customizing customizing = _target_hero.get().GetCustomizing();
						if (customizing != null)
						{
							legHeightRatio = customizing.GetHeroLegHeightRatio();
							legOffset = customizing.getHeroNormalLegLength();
						}
						// Raises or lowers the target by the leg-length change. Length 0.8 with
						// ratio 1.1 gives 0.88 − 0.8 = 0.08 higher; ratio 1 gives 0.
						height_plus = legOffset * legHeightRatio - legOffset;
					}

					target_position.y += _offset_y + rideOffset + height_plus;
				}
				else if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.MultiRaid)
                {
					HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
					setFollowTarget( mainHero, true );
					setDofHeroFocus(mainHero.get());

					HeroDieAndReviveUI heroDieAndReviveUI = SingletonMB<World>.Instance.getMainUI().GetUI<HeroDieAndReviveUI>(Manager.Layer.MIDDLE);
					// While the die-and-revive UI is showing, its label is set and the rest of the
					// follow is skipped this frame.
					if (heroDieAndReviveUI != null && heroDieAndReviveUI.isActiveAndEnabled)
                    {
						string heroDieText = StringTable.GetString(813292) + ":" + mainHero.get().Name;
						heroDieAndReviveUI.SetLabelFromExternal(heroDieText);
						return;
					}
				}
			}
			else if ( _follow_target_type == FollowTargetType.Position )
			{
				target_position = _target_position;

				target_position.y += _offset_y;
			}

			// A FollowSpeed of 0, or a distance of 0.9 or less, snaps the anchor onto the target.
			if ( _current_value.FollowSpeed == 0.0f || _current_value.TargetToDist <= 0.9f )
			{
				_transform.position = target_position;
				return;
			}

			Vector3 track_to = target_position - _transform.position;

			// Moves a share of the gap each frame. FollowSpeed 5 with a smooth delta of 0.02
			// covers 10% of the remaining distance.
			Vector3 slap_position = _transform.position + track_to * _current_value.FollowSpeed * Time.smoothDeltaTime;
			Vector3 slap_to = ( target_position - slap_position ).normalized;

			// A dot product of zero or less means the step reached or passed the target, or there
			// was no gap, so the anchor snaps there.
			if ( Vector3.Dot( track_to.normalized, slap_to ) <= 0.0f )
			{
				_transform.position = target_position;
				return;
			}

			_transform.position = slap_position;
		}

		/// <summary>
		/// Places the anchor between the main hero and the opponent. Distance and horizon angle
		/// grow with their separation, and the anchor eases there as in _updateFollow.
		/// </summary>
		private void _updateDeathmatchCamera(float elapsed_time)
		{
			if (_mode != CameraMode.Deathmatch)
			{
				return;
			}

			// Until tracking is enabled, it re-snaps each frame to the main hero's position as a
			// Position target.
			if (!_updateDeathmatch)
			{
				HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
				if( Ref.check(mainHero) )
					setFollowTarget(mainHero.get().getPosition(), true);

				return;
			}

			if (!Ref.check(_view_object))
			{
				return;
			}

			Vector3 target_position = Vector3.zero;

			Vector3 heroPos = SingletonMB<World>.Instance.getMainHero().get().getPosition2D();
			Vector3 targetPos = _view_object.get().getPosition2D();

			float dist = Vector3.Distance(heroPos, targetPos);
			// The separation is clamped to PVPCameraMaxDist.
			dist = Mathf.Clamp(dist, 0.0f, Config.PVPCameraMaxDist);

			Vector3 target_vector = targetPos - heroPos;
			Vector3 direction_normalized = target_vector.normalized;

			// The anchor sits half the clamped distance from the hero toward the opponent. With a
			// maximum of 10 and a separation of 16, it is 5 from the hero, not at the true
			// midpoint of 8.
			target_position = heroPos + direction_normalized * dist / 2;
			target_position.y += _offset_y;

			_current_value.TargetToDist = dist;
			// The angle interpolates by separation over the maximum. At half the maximum it is
			// halfway between the min and max PVP angles.
			_current_value.AngleFromHorizon = Mathf.Lerp(Config.PVPCameraMinAngleFromHorizon, Config.PVPCameraMaxAngleFromHorizon, dist / Config.PVPCameraMaxDist);

			// FollowSpeed 0 snaps; otherwise it uses the same easing and overshoot snap as
			// _updateFollow.
			if (_current_value.FollowSpeed == 0.0f )
			{
				_transform.position = target_position;
				return;
			}

			Vector3 track_to = target_position - _transform.position;

			Vector3 slap_position = _transform.position + track_to * _current_value.FollowSpeed * Time.smoothDeltaTime;
			Vector3 slap_to = (target_position - slap_position).normalized;

			if (Vector3.Dot(track_to.normalized, slap_to) <= 0.0f)
			{
				_transform.position = target_position;
				return;
			}

			_transform.position = slap_position;
		}

		/// <summary>
		/// Advances every shake, drops idle ones, merges the rest into one offset and rotation, and
		/// writes them as the camera's local pose. Reaching MAX_SHAKE_COUNT stops them all.
		/// </summary>
		private void _updateShake( float elapsed_time )
		{
			Vector3 calcPosOffset = Vector3.zero;
			Quaternion combineRot = Quaternion.identity;

			//CameraShake List Update
			for (int i = 0; i < _shakeList.Count; i++)
			{
				_shakeList[i].update(elapsed_time);
				if (_shakeList[i].IsStateIdle())
				{
					_shakeList.Remove(_shakeList[i]);
				}
			}

			//2개 이상의 카메라쉐이크가 있을경우만, 오프셋 포지션 체크의 로직을 들어간다,
			if (_shakeList.Count > 1)
			{
				for (int i = 0; i < _shakeList.Count - 1; ++i)
				{
					//오프셋 위치 제일 높은 value로 선정
					if (_shakeList[i].Offset.magnitude > _shakeList[i + 1].Offset.magnitude)
					{
						calcPosOffset = _shakeList[i].Offset;
					}
					else
					{
						calcPosOffset = _shakeList[i + 1].Offset;
					}

					float angleA = 0.0f;
					Vector3 axisA = Vector3.zero;
					float angleB = 0.0f;
					Vector3 axisB = Vector3.zero;

					_shakeList[i].Rotation.ToAngleAxis(out angleA, out axisA);
					_shakeList[i + 1].Rotation.ToAngleAxis(out angleB, out axisB);

					//Rotation의 각의 크기가 큰건 +
					if (angleA > angleB)
					{
						combineRot = _shakeList[i].Rotation;
					}
					else
					{
						combineRot = _shakeList[i + 1].Rotation;
					}

				}
			}
			//List가 1개일때는 바로 수행
            else if (_shakeList.Count == 1)
			{
				calcPosOffset = _shakeList[0].Offset;
				combineRot = _shakeList[0].Rotation;
			}

			// Written every call. With no shakes this resets the camera's local position to zero
			// and its rotation to identity.
			CurrentCamera.transform.localPosition = calcPosOffset;
			CurrentCamera.transform.localRotation = combineRot;

			if (_shakeList.Count > debug_max_shake_count)
			{
				debug_max_shake_count = _shakeList.Count;
			}
			// Reaching five concurrent shakes clears the whole list, not just the oldest.
			if (_shakeList.Count >= MAX_SHAKE_COUNT)
            {
				forceAllStopShake();
			}
		}

		public void StartFOVZoom(string fovZoomDataName)
		{
			// A name that is not found gives null, which the overload below ignores.
			CameraFOVZoomData data = HideSingletonMB<CameraFOVZoomContainer>.Instance.getData(fovZoomDataName);
			StartFOVZoom(data);
		}

		public void StartFOVZoom(CameraFOVZoomData fovZoomData)
		{
			if(null == fovZoomData)
			{
				return;
			}

			// Replaces any running FOV zoom with a new one from its start.
			_fovZoomData = new CameraFOVZoom();
			_fovZoomData.Start(fovZoomData);
		}

		public void StopFOVZoom()
		{
			// Drops the zoom at once. The FOV then eases back toward the target.
			_fovZoomData = null;
		}

		/// <summary>
		/// Without a zoom, it eases the camera FOV toward the target and snaps within 0.01. During
		/// a zoom it sets FOV to target × ratio; a target of 60 with ratio 0.8 gives 48. After the
		/// zoom finishes, easing resumes from the last zoomed value.
		/// </summary>
		private void _updateFOVZoom(float elapsed_time)
		{
			if (_offset == null)
			{
				return;
			}

			if ((_offset is CameraOffset_DungeonFinish) || (_offset is CameraOffset_Customizing))
			{
				return;
			}

			if (FOVControllByCutScene)
			{
				return;
			}

			float curFov = CurrentCamera.fieldOfView;

			if (_fovZoomData == null)
			{
				float diff = fov - curFov;
				if (Mathf.Abs(diff) > 0.01f)
				{
					curFov += diff * elapsed_time * Config.CameraFovRecoverySpeed;
				}
				else
				{
					curFov = fov;
				}
			}
			else
			{
				_fovZoomData.Update(elapsed_time);

				curFov = fov * _fovZoomData.FOVRatio;
				if (_fovZoomData.IsFinished())
				{
					_fovZoomData = null;
				}
			}

			CurrentCamera.fieldOfView = curFov;
		}

		public CameraMode getLastCameraMode()
		{
			// Accepts only the three normal modes from PlayerPrefs and maps any other stored value
			// to Field.
			CameraMode getLastCameraMode = (CameraMode)PlayerPrefs.GetInt("Last_Camera_Mode", (int)CameraMode.Field);
			switch(getLastCameraMode)
			{
				case CameraMode.Field:
				case CameraMode.Manual:
				case CameraMode.QuarterView:
					break;
				default:   //위 3개 조건이 아니면 필드로 넣어준다.
					getLastCameraMode = CameraMode.Field;
					break;
			}
			return getLastCameraMode;
		}

		public CameraMode getLastDeathmatchCameraMode()
		{
			// Accepts Field, Manual or Deathmatch, and maps anything else to Deathmatch.
			CameraMode getLastCameraMode = (CameraMode)PlayerPrefs.GetInt("Last_DeathMatch_Camera_Mode", (int)CameraMode.Deathmatch);
			switch (getLastCameraMode)
			{
				case CameraMode.Field:
				case CameraMode.Manual:
				case CameraMode.Deathmatch:
					break;
				default:   //이 카메라모드로 들어와야하므로 이것이 아닌것을 제한한다.
					getLastCameraMode = CameraMode.Deathmatch;
					break;
			}
			return getLastCameraMode;
		}

		public float getLastCameraDistance()
		{
			// The fallbacks come from the current curve, so these getters need a mode with a curve
			// installed.
			return PlayerPrefs.GetFloat("Last_Camera_Distance", _current_curve.InitValue_2);
		}
		public void setLastCameraDistance(float newDist)
		{
			PlayerPrefs.SetFloat("Last_Camera_Distance", newDist);
		}
		public float getLastCameraOffSetY()
		{
			return PlayerPrefs.GetFloat("Last_Camera_OffSetY", _current_curve.InitValue_1);
		}
		public void setLastCameraOffSetY(float newOffSetY)
		{
			PlayerPrefs.SetFloat("Last_Camera_OffSetY", newOffSetY);
		}
		public float getLastCameraCurveRatio()
		{
			return PlayerPrefs.GetFloat("Last_Camera_CurveRatio", _current_curve.InitRatio);
		}
		public void setLastCameraCurveRatio(float curveRatio)
		{
			PlayerPrefs.SetFloat("Last_Camera_CurveRatio", curveRatio);
		}

        public void EnableCameraBlur()
        {
			if (null != postFX)
				postFX.ChangeBlurMode(true);
        }
		public void DisableCameraBlur()
		{
			if (null != postFX)
				postFX.ChangeBlurMode(false);
		}
		public void EnableCameraBloom()
		{
			if (null != postFX)
				postFX.SetActiveFxTemporary(true);
		}
		public void DisableCameraBloom()
		{
			if (null != postFX)
			{
				postFX.SetActiveFxTemporary(false);
				postFX.ChangeBloomMode(false);
			}
		}

		/// <summary>
		/// True in Manual or QuarterView mode, or while the hero uses the manual move controller.
		/// </summary>
		public bool IsCameraDirFixedModeByTargeting()
        {

			// 타깃팅시 카메라가 영웅을 쳐다보게하는 ( 따라다니게끔)하는 모드가 있다 우선은 고정 컨트롤, 매뉴얼 모드면 끄도록 한다.
			if ((getCurrentMode() == CameraMode.Manual) || (getCurrentMode() == CameraMode.QuarterView)
				|| (Singleton<HeroController>.Instance.GetMoveController() == HeroController.Controller.Manual))
			{
				return true;
			}

			return false;
		}

        /// <summary>
        /// Field, Manual and QuarterView are the normal modes that save and restore zoom.
        /// </summary>
        public bool IsNomalCamera(CameraMode mode)
        {
            // 일반 카메라 모드 조건
			if (mode == CameraMode.Field || mode == CameraMode.Manual || mode == CameraMode.QuarterView)
            {
				return true;
            }

			return false;
		}

		public bool IsFirstCamera()
		{
			// PlayerPrefs is read once and the result cached. The DisableFirstCamera call updates
			// both.
			if (_IsFirstCamera == -1)
			{
				_IsFirstCamera = PlayerPrefs.GetInt("Is_First_Camera", 0);
			}
			return _IsFirstCamera == 1;
		}

		public bool IsCameraRestore()
        {
			return _Is_Restore;
        }

		/// <summary>
		/// Clears the first-time camera for this session and in PlayerPrefs.
		/// </summary>
		public void DisableFirstCamera()
        {
			_Is_First_In = false;
			PlayerPrefs.SetInt("Is_First_Camera", 0);
			_IsFirstCamera = 0;
		}

		/// <summary>
		/// Switches back to the saved normal mode for the current hero and keeps the current view
		/// direction. The restore flag is set before changeMode, so _changedMode carries over the
		/// previous height and distance, and lateUpdate then eases toward the saved ratio.
		/// </summary>
		public bool RestoreFieldCamera()
		{
			// With no offset yet, it borrows the current mode's entry. A missing entry logs and
			// returns false without changing mode.
			if (null == _offset && !_camera_offsets.TryGetValue(getCurrentMode(), out _offset))
			{
				Logger.error("_camera_offsets dictionary에 현재모드 {0}에 대한 offset이 없다", getCurrentMode());
				return false;
			}

			Vector3 oldDir = _offset.getDirection();

			DisableFirstCamera();
			_Is_Restore = true;
			changeMode(Singleton<Account>.Instance.CurrentHeroID, getLastCameraMode());
			_Restore_Time = Time.time;

			//마지막에 넣으면 바뀐 모드에 대한 키값이 들어감
			_offset.setDirection(oldDir, 0.0f, true);

			return true;
		}

		/// <summary>
		/// Re-shows the main UI, unit labels and quest marks, turns unit top labels back on, and
		/// passes false to HeroController.enable.
		/// </summary>
		public void RestoreUI()
        {
			Singleton<UI.Manager>.Instance.GetUIBase<UI.WorldMainUI>().Show();
			Singleton<UI.Manager>.Instance.UnitLabelManager.ShowAll();
			Singleton<UI.Manager>.Instance.QuestMarkManager.ShowAll();
			SingletonMB<World>.Instance.EnemyRootGO.GetComponent<UnitTopRoot>().Activation(true);
			Singleton<HeroController>.Instance.enable(false);
		}

		private void _RestoreFieldCamera( float elapsed_time)
        {
			// Lerps the ratio toward the saved one at 1.5 per second; a 0.02 s frame closes 3% of
			// the gap. Height and distance are re-read from the curve each frame.
			_current_value.CurveRatio = Mathf.Lerp( _current_value.CurveRatio, getLastCameraCurveRatio(), elapsed_time * _Restore_Speed);
			_current_value.OffsetY = _current_curve.evaluate_1(_current_value.CurveRatio);
			_current_value.TargetToDist = _current_curve.evaluate_2(_current_value.CurveRatio);

			// The restore ends about 1.5 seconds after RestoreFieldCamera stamped the time.
			if (Time.time - _Restore_Time > 1.5f)
            {
				_Is_Restore = false;
            }
		}

		/// <summary>
		/// Sets the first-time zoom ratio, yaw offset and horizon angle from Config. The rotation
		/// is added to the stored x input.
		/// </summary>
		private void _firstCamera()
        {
			_current_value.CurveRatio = Config.FirstCameraCurveRatio;
			_current_value.OffsetY = _current_curve.evaluate_1(_current_value.CurveRatio);
			_current_value.TargetToDist = _current_curve.evaluate_2(_current_value.CurveRatio);

			_offset.rotate(_rotate_value.x += Config.FirstCameraRotate, _rotate_value.y);

			_current_value.AngleFromHorizon = Config.FirstCameraAngleFromHorizon;
		}

		/// <summary>
		/// A hero counts as new only at level 1 with 0 experience. No world or no valid main hero
		/// counts as not new.
		/// </summary>
		private bool _isNewHero()
        {
			if (null == SingletonMB<World>.Instance)
			{
				return false;
			}

			HeroRef hero = SingletonMB<World>.Instance.getMainHero();
			if (!Ref.check(hero))
            {
				return false;
            }

			if (hero.get().getExp() == 0 && hero.get().getLevel() == 1)
            {
				return true;
            }

			return false;
        }


		public bool IsMovieCamera()
        {
			return _Is_MovieCamera;
        }

		/// <summary>
		/// Height of the world-space point at (0, y, 0) that the movie cameras look at.
		/// </summary>
		public float movieCamoffsetY;
		/// <summary>
		/// Toggles the movie camera. Turning it on builds a root object with an Animation and a
		/// child follower with its own Camera and TargetY, disables the main camera, and follows
		/// the follower's position. Turning it off destroys them and re-enables the main camera.
		/// Character mode is then reset to the origin facing forward, and other modes return to the
		/// hero.
		/// </summary>
		public void SetMovieCamera()
		{
			if( null == movieCameraGO)
            {
				_Is_MovieCamera = true;

				movieCameraGO = new GameObject("MovieCameraObject");
				movieCameraGO.AddComponent<Animation>();

				_follower = new GameObject		("follower");
				_follower.transform.SetParent	(movieCameraGO.transform);
				_movieCam = _follower.AddComponent<Camera>();
				_follower.AddComponent<TargetY>();

				_movieCam.enabled				= true;

				if (null != CurrentCamera)
				{
					Disable("SetMovieCamera()");
				}

				setFollowTarget(_follower.transform.position, true);
			}
			else
            {
				_Is_MovieCamera = false;

				_movieCam.enabled = false;
				UnityEngine.Object.Destroy(_movieCam);
				UnityEngine.Object.Destroy(_follower);
				UnityEngine.Object.Destroy(movieCameraGO);

				if (CameraMode.Character == getCurrentMode())
				{
					setFollowTarget( Vector3.zero, true);
					setDirection(Vector3.forward, 0.0f, true, 0.0f);
				}
				else
				{
					_target_position = Vector3.zero;
					setFollowTarget(_target_hero, true);
				}

				if (null != CurrentCamera)
				{
					Enable("SetMovieCamera()");
				}
			}
		}

		/// <summary>
		/// The anchor follows the follower. In Character and Customzing modes the main camera and
		/// the offset object are also placed on it and aimed at the look-at point.
		/// </summary>
		private void _updateMovieCamera()
		{
			_target_position = _follower.transform.position;

			if (CameraMode.Character == getCurrentMode() || CameraMode.Customzing == getCurrentMode())
			{
				CurrentCamera.transform.position = _follower.transform.position;
				_movieCam.transform.LookAt(new Vector3(0f, movieCamoffsetY, 0f));

				GetCurrentCameraOffsetObj().transform.position = _follower.transform.position;
				GetCurrentCameraOffsetObj().transform.LookAt(new Vector3(0f, movieCamoffsetY, 0f));
			}
		}

        /// <summary>
        /// Clears the stop flag so update and lateUpdate run again.
        /// </summary>
        public void enableUpdate()
		{
			_stop_update = false;
		}

		public void disableUpdate()
		{
			_stop_update = true;
		}

		/// <summary>
		/// Toggle only the current camera component, not the GameObject.
		/// </summary>
		public void Enable(object obj)
		{
			CurrentCamera.enabled = true;
		}

		public void Disable(object obj)
		{
			CurrentCamera.enabled = false;
		}

		/// <summary>
		/// Activate and Deactivate switch the whole anchor GameObject.
		/// </summary>
		public void Activate(object obj)
		{
			gameObject.SetActive( true );
		}

		public void Deactivate(object obj)
		{
			gameObject.SetActive( false );
		}

		/// <summary>
		/// Follow by a hero reference or by a stored world point.
		/// </summary>
		enum FollowTargetType
		{
			Unit,
			Position,
		}

		/// <summary>
		/// The movie follower and its camera exist only while the movie camera is on.
		/// </summary>
		private GameObject _follower;
		private Camera _movieCam = null;
	}	
}
