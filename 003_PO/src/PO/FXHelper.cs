/*
 * FXHelper wraps one pooled effect instance: a helper GameObject that holds an effect asset as its
 * child, moves, rotates and scales it each frame, and hands itself back to FXContainer when the
 * effect has finished. FXContainer hands out a helper and calls _setFX, which resets the per-use
 * state, parents the asset under the helper and starts the _check_alive coroutine. update runs
 * scale animation and rotation rules, and lateUpdate activates the asset and follows a character's
 * rotation. destroy and FXContainer.retriveHelper call each other, and the _destroyed and
 * _retrived flags stop that loop after one pass. The static startFX overloads apply power-save,
 * menu and visibility gates before asking the container, and GetLodLevel turns option settings and
 * camera distance into an LOD level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PO {

	/// <summary>
	/// FX helper.
	/// </summary>
	public sealed class FXHelper : ManagedMonoBehaviour 
	{
		/// <summary>
		/// The effect instance parented under this helper; set by _setFX and cleared by destroy, so
		/// it is null while the helper sits in the pool.
		/// </summary>
		private GameObject _fx_asset;
		private bool _animate_scale;
		/// <summary>
		/// Scale animation state: start and end scale, duration in seconds, and seconds elapsed so
		/// far.
		/// </summary>
		private float _animate_scale_from;
		private float _animate_scale_to;
		private float _animate_scale_time;
		private float _elapsed_time;
		private Vector3 _target_dir = Constants.MODEL_FORWARD;
		private bool _keep_rotation;
		/// <summary>
		/// Normalized scale animation progress, clamped to 1 when the duration is reached.
		/// </summary>
		private float _t;

		/// <summary>
		/// Set by _setFX and cleared by destroy and stop; update does nothing while it is false.
		/// </summary>
		private bool _activated;
		/// <summary>
		/// Makes destroy and destroyImmediately run only once per use; _setFX clears it for the
		/// next use.
		/// </summary>
		private bool _destroyed;
		/// <summary>
		/// Cleared by _setFX, then set by the first lateUpdate or by forceActivate, so that
		/// activation happens only once per use.
		/// </summary>
		private bool _late_updated;
		/// <summary>
		/// Set through _setRetrived when the container takes the helper back; destroy then skips
		/// calling the container again, and _check_alive only returns the helper while it is false.
		/// </summary>
		private bool _retrived;

        private bool _directed;
        private Transform _charTrans;

        private Transform _transform;

		/// <summary>
		/// Set by perfectlyDestroy so that _setFX refuses to reuse a helper whose GameObject is
		/// being destroyed.
		/// </summary>
		private bool _destroying;

        /// <summary>
        /// True while setParent has detached the helper to the scene root; OnDestroy then leaves
        /// the container's in-use list alone.
        /// </summary>
        private bool _dontDestroyOnLoad;

		/// <summary>
		/// getFX_New returns null for None unless forced, and for Low it first looks for a variant
		/// whose name ends in '@'; ApplyParticleLod hides '@' children only for High_Simple.
		/// </summary>
		public enum eFxLodLevel
		{
			High = 0,
			High_Simple = 1,
			Low = 2,			
			None,
		}

        /// <summary>
        /// Passes both the Update and LateUpdate flags to the base class; update and lateUpdate
        /// below are the overrides that match them.
        /// </summary>
        public FXHelper() : base(UpdateType.Update | UpdateType.LateUpdate) {}


        void Awake()
        {
            _transform = gameObject.transform;
        }


		/// <summary>
		/// Update
		/// </summary>
		/// <param name="elapsed_time">Elapsed_time.</param>
		public override void update (float elapsed_time) 
		{
			if (!_activated)
				return;

			if (_fx_asset == null)
				return;
	
			// 크기 조절
			if (_animate_scale)
			{
				// Advances by Time.deltaTime rather than elapsed_time. Example: animateScale(0.5,
				// 1.5, 2) gives _t = 0.5 and scale 1.0 after one second; past two seconds _t
				// clamps to 1, the scale stays at 1.5, and the animation ends.
				_elapsed_time += Time.deltaTime;
				_t = _elapsed_time / _animate_scale_time;
				if (_t > 1.0)
				{
					_t = 1.0f;
					_animate_scale = false;
				}
				setScale (Mathf.Lerp (_animate_scale_from, _animate_scale_to, _t));
			}

		    // 회전 문제
			if (_keep_rotation)
			{
				// keepRotation pins the helper to world identity rotation every frame, whatever
				// the parent does, and it also blocks the setDirection rule below.
				_transform.rotation = Quaternion.identity;
			}
		
			// 방향 설정이 걸려있을 경우 방향을 향하도록 회전을 시킨다. 회전 문제는 무시하고
			if (_directed && !_keep_rotation)
			{
				// Turns the model's forward axis onto the direction given to setDirection; _setFX
				// clears _directed, so one use's direction does not carry over to the next.
				_transform.rotation = Quaternion.FromToRotation(Constants.MODEL_FORWARD, _target_dir);
			}
		}


		/// <summary>
		/// LateUpdate
		/// </summary>
		/// <param name="elapsed_time">Elapsed_time.</param>
		public override void lateUpdate (float elapsed_time) 
		{
            // 활성화
            if (_late_updated == false && _fx_asset != null) {
				// Runs once per use, after _setFX has attached the asset.
				_fx_asset.SetActive (true);

				_late_updated = true;
			}

            // charTrans와 연동되어 있으면 charTrans 방향을 바라보게 한다
            if (_charTrans != null)
            {
                // A step of float.MaxValue makes RotateTowards return the target outright, so the
                // helper copies the character's world rotation each late update.
                _transform.rotation = Quaternion.RotateTowards(_transform.rotation, _charTrans.rotation, float.MaxValue);
            }
        }


        protected override void OnDestroy()
        {
            base.OnDestroy();

            // A helper under a parent can be destroyed along with that parent; taking it out of
            // the in-use list keeps retriveAllHelper from reaching a destroyed helper.
            if ( _dontDestroyOnLoad == false && FXContainer.Instance != null )
            {
                FXContainer.Instance.RemoveUsingHelper(this);
            }
        }


        public void init (bool hide_hierarchy)
		{
			// Passing false leaves the existing hide flags unchanged.
			if (hide_hierarchy)
			{
				gameObject.hideFlags = HideFlags.HideInHierarchy;
			}
		}


		public void pause () 
		{
			// Turning off emission stops new particles while those already emitted live out their
			// lifetime; resume turns it back on. Only active children are found here.
			var particleSystems = this.gameObject.GetComponentsInChildren<ParticleSystem>();
            foreach (var ps in particleSystems)
            {
				var emis = ps.emission;
                emis.enabled = false;
            }
		}


		public void resume ()
		{
			var particleSystems = this.gameObject.GetComponentsInChildren<ParticleSystem>();
            foreach (var ps in particleSystems)
            {
				var emis = ps.emission;
                emis.enabled = true;
            }
		}


		public void forceActivate ()
		{
            // Activates at once instead of waiting for lateUpdate, and marks _late_updated so
            // lateUpdate does not repeat it.
            if (_fx_asset != null && !_fx_asset.activeSelf)
            {
                _fx_asset.SetActive(true);
                _late_updated = true;
            }
		}


		/// <summary>
		/// 부모 설정
		/// </summary>
		/// <param name="parent">Parent.</param>
		public void setParent (GameObject parent)
		{
			// With no parent the helper goes to the scene root and is kept across scene loads like
			// a pooled helper. With a parent it follows that object and can be destroyed with it.
			if (parent == null)
			{
				_dontDestroyOnLoad = true;

				_transform.parent = null;
				GameObject.DontDestroyOnLoad(gameObject);
			}
			else
			{
				_dontDestroyOnLoad = false;
				_transform.parent = parent.transform;
			}

			// The local transform is reset so the helper sits exactly at the parent's origin; any
			// offset is applied to the asset through setOffset.
			_transform.localPosition = Vector3.zero;
            _transform.localRotation = Quaternion.identity;
            _transform.localScale = Vector3.one;
		}


		/// <summary>
		/// 부모가 파괴될 경우 다른 곳에서 호출 된다
		/// </summary>
		public void destroyedParent ()
		{
			destroy (false);
		}

		// 파티클 연출이 특정 연출에서 계속 유지 되는 현상 방지하기 Clear 호출
		public void ClearAllPaticles ()
		{
			// Unlike _stop, this wipes live particles and trail segments at once and leaves the
			// asset attached.
			if(_fx_asset != null)
			{
				var particleSystems = _fx_asset.GetComponentsInChildren<ParticleSystem>();
				foreach (var ps in particleSystems)
				{
					ps.Clear();
				}

				var trails = _fx_asset.GetComponentsInChildren<TrailRenderer>();
				foreach (var tr in trails)
				{
					tr.Clear();
				}
			}
		}

		/// <summary>
		/// 이펙트의 위치를 offset 위치 만큼 떨어트린다
		/// </summary>
		/// <param name="offset">Offset.</param>
		public void setOffset (Vector3 offset)
		{
            if (_fx_asset != null)
            {
                // Local to the helper, so under a bone parent the offset is measured in the bone's
                // space.
                _fx_asset.transform.localPosition = offset;
            }
        }

        /// <summary>
        /// 이펙트의 위치를 월드 offset 위치 만큼 떨어트린다
        /// </summary>
        /// <param name="offset">Offset.</param>
        public void setWorldOffset(Vector3 offset)
        {
            if (_fx_asset != null)
            {
                // Adds to the current world position, so repeated calls add up until _setFX resets
                // the asset to local zero.
                _fx_asset.transform.position += offset;
            }
        }

		/// <summary>
		/// 이펙트 위치 설정
		/// </summary>
		/// <param name="pos">Position.</param>
		public void setPosition(Vector3 pos)
		{
            // Moves the helper, not the asset, so an offset already set on the asset is kept.
            _transform.position = pos;
        }


		/// <summary>
		/// 회전 값 설정
		/// </summary>
		/// <param name="rotation">Rotation.</param>
		public void setRotation (Quaternion rotation)
		{
			if (_fx_asset != null)
			{
				// Local rotation of the asset relative to the helper; the helper's own rotation is
				// still driven by update and lateUpdate.
				_fx_asset.transform.localRotation = rotation;
			}
		}

		/// <summary>
		/// 월드 회전 값 설정
		/// </summary>
		/// <param name="rotation">Rotation.</param>
		public void setWorldRotation (Quaternion rotation)
		{
			if (_fx_asset != null)
			{
				_fx_asset.transform.rotation = rotation;
			}
		}
			

		/// <summary>
		/// 방향 설정
		/// </summary>
		/// <param name="direction">Direction.</param>
		public void setDirection (Vector3 direction)
		{
			// Applied every update while the helper is active, unless keepRotation has been
			// called.
			_directed = true;
			_target_dir = direction;
		}

        /// <summary>
        /// 캐릭터 방향 설정
        /// </summary>
        /// <param name="charTrans">Character transform.</param>
        public void setCharDirection(Transform charTrans)
        {
            _charTrans = charTrans;
        }

        /// <summary>
        /// 크기 설정
        /// </summary>
        /// <param name="scale">Scale.</param>
        public void setScale (float scale)
		{
			// Uniform scale on the helper, which scales the asset under it as well.
			_transform.localScale = Vector3.one * scale;
		}

		/// <summary>
		/// 애니메이션으로 크기 변경
		/// </summary>
		/// <param name="from">From.</param>
		/// <param name="to">To.</param>
		/// <param name="time">Time.</param>
		public void animateScale (float from, float to, float time)
		{
			// The start scale is applied at once, and update interpolates from the next frame on.
			_animate_scale = true;
			_elapsed_time = 0.0f;
			setScale (from);
			_animate_scale_from = from;
			_animate_scale_to = to;
			_animate_scale_time = time;
		}


		/// <summary>
		/// 회전 유지
		/// </summary>
		public void keepRotation ()
		{
			_keep_rotation = true;
		}


		public void timerDestruct (float time)
		{
		}


		/// <summary>
		/// 파괴
		/// </summary>
		/// <param name="immediately">If set to <c>true</c> immediately.</param>
		public void destroy (bool immediately = false)
		{
            // Guards against re-entry: retriveHelper calls destroy(false) again, and that call
            // returns here.
            if (_destroyed)
            {
                return;
            }

			_destroyed = true;

			// Particle systems stop emitting, and with immediately they are also cleared; mesh
			// renderers are removed.
			_stop (immediately);

			if (_fx_asset != null)
			{
				// The asset is unparented before the helper is deactivated, so it stays active and
				// particles already emitted can play out after Stop.
				_fx_asset.transform.parent = null;
			}

			gameObject.SetActive (false);

			// When destroy starts outside the container, this returns the helper to the pool; when
			// the container started it, _retrived is already true.
			if (!_retrived)
				FXContainer.Instance.retriveHelper (this);

			// Sends the helper back to the scene root and marks it to survive scene loads while it
			// waits in the pool.
			setParent (null);
			_fx_asset = null;
			_activated = false;
		}
        public void destroyImmediately()
        {
            if (_destroyed)
            {
                return;
            }

            _destroyed = true;

            // 파티클 처리
            if (_fx_asset != null)
            {
                // Unlike destroy, the asset is destroyed outright instead of being left to fade
                // after Stop.
                UnityEngine.Object.Destroy(_fx_asset);
            }

            gameObject.SetActive(false);

            if (_retrived == false)
                FXContainer.Instance.retriveHelper(this);
            
            setParent(null);
            _fx_asset = null;
            _activated = false;
        }


        /// <summary>
        /// 지연없이 파괴
        /// </summary>
        public void perfectlyDestroy ()
		{
			// The flag keeps _setFX from reusing this helper before Destroy takes effect, since
			// Destroy finishes at the end of the frame.
			_destroying = true;

			StopAllCoroutines ();
			Destroy (gameObject);
		}


		/// <summary>
		/// 이펙트 일시 정지(이펙트 다시 돌릴 방법은 없음)
		/// </summary>
		public void stop () 
		{
			_stop (false);
			// Leaves the asset attached and the helper out of the pool; only destroy or retrieval
			// hands it back.
			_activated = false;
		}


		/// <summary>
		/// 이미 파괴되었는지 체크
		/// </summary>
		/// <returns><c>true</c>, if destroyed was ised, <c>false</c> otherwise.</returns>
		public bool isDestroyed ()
		{
			return _destroyed;
		}


		/// <summary>
		/// 메니져에서 다시 반환을 하였다는 것을 세팅해준다
		/// </summary>
		public void _setRetrived () 
		{
			_retrived = true;
		}


		/// <summary>
		/// 이펙트 세팅
		/// </summary>
		/// <param name="fx">Fx.</param>
		public void _setFX (GameObject fx)
		{
			if (_destroying)
				return;

			// If the helper is still active from a previous use, that asset goes through destroy
			// before the new one is attached.
			if (_activated)
			{
				destroy (false);
			}

			// Resets all per-use flags and rotation rules so nothing from the previous effect
			// carries over.
			_activated = true;
			_destroyed = false;
			_late_updated = false;
			_retrived = false;

			_directed = false;
            _charTrans = null;
            _keep_rotation = false;
			_target_dir = Constants.MODEL_FORWARD;
			if (fx != null)
			{	
				if (!fx.activeSelf)
				fx.SetActive (true);

				_fx_asset = fx;
				// Parenting under the helper makes setPosition, setScale and the rotation rules
				// move the asset.
				_fx_asset.transform.parent = _transform;

				_fx_asset.transform.localPosition = Vector3.zero;
				_fx_asset.transform.localRotation = Quaternion.identity;
				_fx_asset.transform.localScale = Vector3.one;

				// The helper was deactivated by its last destroy, so it must be turned back on
				// here.
				gameObject.SetActive (true);
			}

			// A new watcher starts for each use; the old one ended when destroy deactivated the
			// GameObject, because deactivation stops coroutines.
			StartCoroutine(_check_alive());
		}

		public GameObject GetFXAsset ()
		{
			return _fx_asset;
		}

		private void _stop (bool immediately = false) 
		{
			if (_fx_asset != null) 
			{
				// Includes inactive children. Turning off playOnAwake keeps the stopped systems
				// from starting again if their objects are reactivated.
				ParticleSystem[] particle_systems = _fx_asset.GetComponentsInChildren<ParticleSystem>(true);

				for (int i = 0; i < particle_systems.Length; ++i)
				{
					particle_systems[i].Stop();
					ParticleSystem.MainModule mainModule = particle_systems[i].main;
					mainModule.playOnAwake = false;

					if (immediately)
						particle_systems[i].Clear();
				}

				MeshRenderer[] mesh_renderers = _fx_asset.GetComponentsInChildren<MeshRenderer> (true);
				for (int i = 0; i < mesh_renderers.Length; ++i)
				{
					if (immediately)
						UnityEngine.Object.DestroyImmediate (mesh_renderers [i]);
					else
						UnityEngine.Object.Destroy (mesh_renderers [i]);
				}
			}
		}


		/// <summary>
		/// 리턴 될 때 coroutine
		/// </summary>
		/// <returns>The alive.</returns>
		private IEnumerator _check_alive () 
		{
			// Polls every 0.5 seconds. An asset with an active MeshRenderer keeps the helper until
			// something else destroys it; otherwise the helper is handed back once no particle
			// system is alive. Example: an asset with neither component is returned at the first
			// tick.
			WaitForSeconds delay = YieldHelper.WaitForSeconds (0.5f);
			bool bAlive = false;
			ParticleSystem[] particleSystems = null;
			
			while (true) {
				yield return delay;
				if (gameObject.GetComponentInChildren<MeshRenderer>() != null)
					continue;

				bAlive = false;
				particleSystems = gameObject.GetComponentsInChildren<ParticleSystem> ();
				for (int i = 0; i < particleSystems.Length; i++) {
					if(particleSystems[i].IsAlive()) {
						bAlive = true;
						break;
					}
				}

				if (particleSystems.Length > 0 && bAlive == true)
					continue;

				// Once the helper has been retrieved, the loop keeps polling until deactivation
				// ends the coroutine.
				if(!_retrived)
					break;
			}

			if (FXContainer.Instance != null) {
				// retriveHelper marks the helper as retrieved and calls destroy(false), which puts
				// it back in the container's pool.
				FXContainer.Instance.retriveHelper (this);
			}
		}

		public static FXHelper startFX (UnitRef unit, string name, DummyBone.DummyBoneType parent_bone_type, Vector3 offset, eFxLodLevel lodLevel, bool force = false)
		{
            if (force == false && PO.Logic.PowerSaveMode.IsPowerSaveModeOn() == true)
            {
                return null;
            }

            // 만약 메인 메뉴가 켜져있으면 파티클시스템을 찾지 못함으로 에러가 발생 및 리소스가 없는 경우 유닛 리소스 언로드트리거까지 매다는 바람에.....
            if(force == false && PO.UI.WigMainMenu.IsMenuOpen == true)
            {
                return null;
            }

			// A unit that fails Ref.check or is hidden gets no effect.
			if (!Ref.check (unit))
			{
				return null;
			}         
			
			if (!unit.get ().IsShow ())
				return null;

			FXHelper helper = null;
			if (!string.IsNullOrEmpty(name)) 
			{
				helper = FXContainer.Instance.getFX(name, lodLevel, force);

				// If the bone type is None or the unit has no such dummy, the helper is returned
				// unparented and without the offset.
				if (parent_bone_type != DummyBone.DummyBoneType.None) 
				{
					GameObject bone = unit.get ().getDummy (parent_bone_type);
					if (bone != null) {
						if (helper != null) 
						{
							helper.setParent (bone);
							helper.setOffset (offset);
						}
					}
				}
			}

			return helper;
		}


		public static FXHelper startFX (string name, GameObject parent, Vector3 offset, eFxLodLevel lodLevel, bool force = false) 
		{
            if(force == false && PO.Logic.PowerSaveMode.IsPowerSaveModeOn() == true)
            {
                return null;
            }

            // 만약 메인 메뉴가 켜져있으면 파티클시스템을 찾지 못함으로 에러가 발생 및 리소스가 없는 경우 유닛 리소스 언로드트리거까지 매다는 바람에.....
            if(force == false && PO.UI.WigMainMenu.IsMenuOpen == true)
            {
                return null;
            }

            FXHelper helper = null;

			if (!string.IsNullOrEmpty(name) && parent != null) 
			{
				UnitColliderData collider_data = parent.GetComponent<UnitColliderData>();
				// The visibility check applies only when the parent has UnitColliderData whose
				// owner passes Ref.check; other parents always get the effect.
				if (collider_data != null && Ref.check(collider_data.OwnerUnit)) 
				{
					if (!collider_data.OwnerUnit.get().IsShow ())
						return null;
				}

				helper = FXContainer.Instance.getFX(name, lodLevel, force);
				if (helper != null) 
				{
					helper.setParent (parent);
					helper.setOffset (offset);
				}
			}

			return helper;
		}

		public static FXHelper startFX (string name, Vector3 position, UnitRef unitRef, bool force = false)
		{
            if(force == false && PO.Logic.PowerSaveMode.IsPowerSaveModeOn() == true)
            {
                return null;
            }

            // 만약 메인 메뉴가 켜져있으면 파티클시스템을 찾지 못함으로 에러가 발생 및 리소스가 없는 경우 유닛 리소스 언로드트리거까지 매다는 바람에.....
            if(force == false && PO.UI.WigMainMenu.IsMenuOpen == true)
            {
                return null;
            }

            FXHelper helper = null;

			if (!string.IsNullOrEmpty (name)) 
			{
                // The LOD comes from the unit, so a hidden non-player unit gets None, and
                // getFX_New then returns null unless forced.
                FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel(unitRef);

                helper = FXContainer.Instance.getFX_New(name, lodLevel, force);
				if (helper != null) 
				{
					helper.setPosition (position);
					helper.SetLod (true, lodLevel);
				}
			}

			return helper;
		}


		public static FXHelper startFX (string name, Vector3 position, Vector3 direction, eFxLodLevel lodLevel, bool force = false)
		{
            if(force == false && PO.Logic.PowerSaveMode.IsPowerSaveModeOn() == true)
            {
                return null;
            }

            // 만약 메인 메뉴가 켜져있으면 파티클시스템을 찾지 못함으로 에러가 발생 및 리소스가 없는 경우 유닛 리소스 언로드트리거까지 매다는 바람에.....
            if(force == false && PO.UI.WigMainMenu.IsMenuOpen == true)
            {
                return null;
            }

            FXHelper helper = null;

			if (!string.IsNullOrEmpty (name)) 
			{
				// The direction is applied in each update, so the effect keeps facing it while it
				// plays.
				helper = FXContainer.Instance.getFX(name, lodLevel, force);
				if (helper != null) 
				{
					helper.setPosition (position);
					helper.setDirection (direction);
				}
			}

			return helper;
		}


		public static FXHelper startFX (string name, Vector3 position, eFxLodLevel lodLevel = eFxLodLevel.High, bool force = false)
		{
            if (force == false && PO.Logic.PowerSaveMode.IsPowerSaveModeOn() == true)
            {
                return null;
            }

            // 만약 메인 메뉴가 켜져있으면 파티클시스템을 찾지 못함으로 에러가 발생 및 리소스가 없는 경우 유닛 리소스 언로드트리거까지 매다는 바람에.....
            if (force == false && PO.UI.WigMainMenu.IsMenuOpen == true)
            {
                return null;
            }

            FXHelper helper = null;

			if (!string.IsNullOrEmpty(name)) 
			{
				helper = FXContainer.Instance.getFX(name, lodLevel, force);
				if (helper != null) 
				{
					helper.setPosition (position);
				}
			}
			return helper;
		}

        /// <summary>
        /// Prefers CameraAnchor's current camera and falls back to Camera.main; with no model or no
        /// camera the effect counts as far.
        /// </summary>
        private static bool IsFxClose(UnitRef unitRef)
        {
            GameObject unitGo = unitRef.get().Model;
            if (unitGo == null)
            {
                return false;
            }

            Camera cam = null;
            if (CameraAnchor.Instance != null)
            {
                cam = CameraAnchor.Instance.CurrentCamera;
            }
            else
            {
                cam = Camera.main;
            }
            if (cam == null)
            {
                return false;
            }

            // Squared distance against 15 * 15 = 225 avoids a square root. Example: a camera 12
            // units away gives 144, which is below 225, so the effect is close.
            float dist = (cam.transform.position - unitGo.transform.position).sqrMagnitude;
            if (dist < 15 * 15)
            {
                return true;
            }
            return false;
        }

        private static eFxLodLevel GetLodLevel( bool mycharacter, UnitRef unitRef )
        {
            eFxLodLevel lodLevel = eFxLodLevel.Low;

            // The player's own character uses MyFxLevel and all other units use OtherFxLevel. None
            // maps to None, Full to High, and Dist to High within 15 units and Low beyond; any
            // other setting gives Low. High_Simple never comes out of this method.
            if (mycharacter == true)
            {
                switch (Options.MyFxLevel)
                {
                    case (Options.FXShaderLevel.None):
                        lodLevel = eFxLodLevel.None;
                        break;

                    case (Options.FXShaderLevel.Full):
                        lodLevel = eFxLodLevel.High;
                        break;

                    case (Options.FXShaderLevel.Dist):
                        if (IsFxClose(unitRef))
                        {
                            lodLevel = eFxLodLevel.High;
                        }
                        else
                        {
                            lodLevel = eFxLodLevel.Low;
                        }
                        break;

                    default:
                        lodLevel = eFxLodLevel.Low;
                        break;
                }   
            }
            else
            {
                switch (Options.OtherFxLevel)
                {
                    case (Options.FXShaderLevel.None):
                        lodLevel = eFxLodLevel.None;
                        break;

                    case (Options.FXShaderLevel.Full):
                        lodLevel = eFxLodLevel.High;
                        break;

                    case (Options.FXShaderLevel.Dist):
                        if (IsFxClose(unitRef))
                        {
                            lodLevel = eFxLodLevel.High;
                        }
                        else
                        {
                            lodLevel = eFxLodLevel.Low;
                        }
                        break;

                    default:
                        lodLevel = eFxLodLevel.Low;
                        break;
                }
            }

            return lodLevel;
        }

        public bool SetLod(bool lowFx, eFxLodLevel lodLevel)
        {
            return false;
        }
        public void SetScale ( float scaleFx )
        {
            FXHelper.SetScale(_fx_asset, scaleFx);
        }

        public static eFxLodLevel GetLodLevel(UnitRef unitRef, bool bCheckShowState = true )
        {
            // With no World the result is High. A null unit or one that fails Ref.check also gets
            // High, because neither branch below runs.
            if (World.Instance == null)
            {
                return eFxLodLevel.High;
            }

            // 내 캐릭터 인가
            bool isMyCharacter = false;
            if (unitRef != null && Ref.check(unitRef) == true)
            {
                isMyCharacter = World.Instance.isMyHero(unitRef);
            }

            eFxLodLevel lodLevel = eFxLodLevel.High;
            if ( unitRef != null && Ref.check(unitRef) == true )
            {
                if (isMyCharacter == true)
                {
                    lodLevel = GetLodLevel(isMyCharacter, unitRef);
                }
                else
                {
                    var unit = unitRef.get();
                    // Other units hidden by their LOD state get None, but only when
                    // bCheckShowState is true; the player's own hero skips this check.
                    if(bCheckShowState == true && unit != null && unit.IsShow_LodState() == false)
                    {
                        return eFxLodLevel.None;
                    }
                    lodLevel = GetLodLevel(isMyCharacter, unitRef);
                }
            }
            return lodLevel;
        }

        public static bool ApplyParticleLod(GameObject go, eFxLodLevel lodLevel)
        {
            if (go == null)
                return false;

            if (World.Instance == null)
                return false;

            // Only High_Simple changes anything: each active particle object whose name ends in
            // '@' is deactivated. The result is false only for a null object or when no World
            // exists.
            if (lodLevel == eFxLodLevel.High_Simple)
            {
                ParticleSystem[] paticles = go.GetComponentsInChildren<ParticleSystem>(true);

                if (paticles.Length == 0)         // 파티클이 없다면 메쉬 렌더러일 것이다.
                    return true;

                for (int i = 0; i < paticles.Length; ++i)
                {
                    if (paticles[i].gameObject.name[paticles[i].gameObject.name.Length - 1] == '@' &&
                        paticles[i].gameObject.activeSelf == true)
                    {
                        paticles[i].gameObject.SetActive(false);
                    }
                }
            }

            return true;
        }
        

        public static void SetScale( GameObject go, float scaleFx)
        {
        }
    }
}
