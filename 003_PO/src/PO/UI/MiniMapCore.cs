/*
 * Builds and drives a minimap. Init stores the map's world corner points, rotation and texture,
 * and registers one hidden prototype per marker kind under this component. Each Add_ method
 * refuses a handle that is already listed. Otherwise it clones the matching prototype under this
 * object, turns it opposite to the map angle, hands it the shared corners and map size, and keeps
 * it in _allObjectList; party markers also go into _partyObjectList. DataUpdate forwards elapsed
 * time to each listed marker, and the delete and destroy methods take markers out of the lists and
 * destroy their objects. Init has to run before any Add_ call, since markers are only cloned from
 * registered prototypes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class MiniMapCore : MonoBehaviour
	{
		[SerializeField]
		UITexture _minimapTexture;
		
		//미니맵화면 백그라운드
		[SerializeField]
		GameObject _background;

		/// <summary>
		/// Every marker created by the Add_ methods; all Add_ methods except the party one reject a
		/// handle already present here.
		/// </summary>
		List<MiniMap_Object> _allObjectList = new List<MiniMap_Object>();
		/// <summary>
		/// Party markers only; each one is also in _allObjectList, so removing one has to touch
		/// both lists, as DeletePartyObject and DestroyParty do.
		/// </summary>
		List<MiniMap_Object> _partyObjectList = new List<MiniMap_Object>();

		/// <summary>
		/// Bounds for the displayed map side in Init: a height of 800 becomes 500, and a height of
		/// 200 becomes 300.
		/// </summary>
		const float MinimumMapSize = 300f;
		const float MaximunMapSize = 500f;
		
		/// <summary>
		/// World-space corners given to Init and passed to every marker so it can map world
		/// positions onto the texture.
		/// </summary>
		Vector3 _leftUp;
		Vector3 _rightDown;
		float _minimapSize;
		/// <summary>
		/// Map rotation in degrees; every marker gets the opposite z rotation.
		/// </summary>
		float _mapRotateAngle;

		/// <summary>
		/// Uniform scale for the whole minimap; Start reapplies it when it differs from the current
		/// localScale.
		/// </summary>
		float _magnification = 1f;

		/// <summary>
		/// One inactive template per prefab name, filled by Init and cloned for each new marker.
		/// </summary>
		Dictionary<string, GameObject> _prototypes = new Dictionary<string, GameObject>();

		void Awake()
		{
			// Unity appends "(Clone)" to instantiated objects; stripping it leaves the prefab's
			// own name.
			gameObject.name = gameObject.name.Replace("(Clone)", string.Empty);
		}

		void Start()
		{
			if (gameObject.transform.localScale.x != _magnification)
			{
				gameObject.transform.localScale = Vector3.one * _magnification;
			}

			// The background starts hidden until ShowBackground turns it on.
			HideBackground();
		}

		//MapWindow_InGame에서 초기화해준다.
		public void Init(string minimapName, Vector3 leftup, Vector3 rightdown, float rotateAngle = 0f)
		{
			// Stored first because every later Add_ call passes these values to the new marker.
			_leftUp = leftup;
			_rightDown = rightdown;
			_mapRotateAngle = rotateAngle;

			//미니맵 이미지 입력
			Texture2D newTexture = SingletonMB<ResourceManager>.Instance.GetMinimap(minimapName);
			// When no texture is found, the previous texture and _minimapSize stay as they were.
			if (newTexture != null)
			{
				_minimapTexture.mainTexture = newTexture;
				// Copies the widget's current height into its width and then into _minimapSize.
				_minimapSize = _minimapTexture.width = _minimapTexture.height; // 원본 텍스처 사이즈를 그대로 받아옴
				_minimapSize = Mathf.Clamp(_minimapSize, MinimumMapSize, MaximunMapSize); // uipanel 의 최소 최대 사이즈보다 작게 제한
				// Writes the clamped value back so both sides of the widget equal it.
				_minimapTexture.width = (int)_minimapSize;
				_minimapTexture.height = (int)_minimapSize;
			}


			//원형
			_createPrototype(MiniMap_Gimmick_Occupy.PrefabName);
			// Dictionary.Add throws for a name that is already registered, so a second Init on the
			// same instance throws unless Destroy has cleared the prototypes.
			_createPrototype(MiniMap_Gimmick_Portal.PrefabName);
			_createPrototype(MiniMap_Gimmick_Revive.PrefabName);
			
			_createPrototype(MiniMap_Monster.PrefabName);
			
			//내캐릭터
			_createPrototype(MiniMap_MyHero.PrefabName);

			_createPrototype(MiniMap_Npc.PrefabName);
			
			//다른 캐릭터
			_createPrototype(MiniMap_OtherHero.PrefabName);
			
			//파티인자들
			_createPrototype(MiniMap_PartyMember.PrefabName);

            //공성전 머리 
            _createPrototype(MiniMap_HeadAndGuard.PrefabName);
        }

		/// <summary>
		/// Takes the object from UIPrefabContainer, parents it here at the origin with unit scale,
		/// and deactivates it so the template itself never shows. A null prefab is skipped and
		/// leaves no entry for that name.
		/// </summary>
		void _createPrototype(string prefabName)
		{
			GameObject obj = UIPrefabContainer.Instance.getPrefab(prefabName);

			if (obj == null)
			{
				return;
			}

			obj.transform.SetParent(transform);
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;
			obj.name = string.Format("ProtoType_{0}", prefabName);
			obj.SetActive(false);

			_prototypes.Add(prefabName, obj);
		}

		/// <summary>
		/// Clones a template and activates the copy, since Instantiate keeps the template's
		/// inactive state. Returns null for a name without a template, e.g. before Init or when the
		/// prefab was missing.
		/// </summary>
		GameObject _createMinimapObject(string prefabname)
		{
			GameObject prototype;
			if (_prototypes.TryGetValue(prefabname, out prototype) == false)
			{
				return null;
			}
			GameObject obj = (GameObject)Instantiate(prototype);
			if (obj != null)
			{
				obj.SetActive(true);
			}
			return obj;
		}

		public void SetMapSizeMagnification(float magnification)
		{
			_magnification = magnification;
			gameObject.transform.localScale = Vector3.one * _magnification;
		}

		/// <summary>
		/// Per-tick pump: UpdateCheck decides whether a marker refreshes its data on this call,
		/// while TimerUpdate runs for every marker on every call.
		/// </summary>
		public void DataUpdate(float elapsed_time)
		{
			for (int i = 0; i < _allObjectList.Count; ++i)
			{
				//프레임기간동안 업데이트하지 않음
				if (_allObjectList[i].UpdateCheck(elapsed_time))
				{
					_allObjectList[i].DataUpdate(elapsed_time);
				}
				_allObjectList[i].TimerUpdate(elapsed_time);
			}
		}

		//점령전 종료
		public void HideWhenOccupyResultShow()
		{
			// Walks the list from the end. Capture markers are hidden only for GST_RVRAncientPower
			// and GST_RVRCatapultSupply gimmicks, NPC markers are hidden, revive markers are kept,
			// and every other marker is hidden.
			for (int i = _allObjectList.Count - 1; 0 <= i; --i)
			{
				var occupyMinimap = _allObjectList[i].GetComponent<MiniMap_Gimmick_Occupy>();
				if (occupyMinimap != null)
				{
					var gimmickData = PParam.Instance.GetData_Gimmick(occupyMinimap.GetGimmickPParamID());
					if (gimmickData.GimmickType == (int)PParam3.PParamData_One.GimmickType.GST_RVRAncientPower ||
						gimmickData.GimmickType == (int)PParam3.PParamData_One.GimmickType.GST_RVRCatapultSupply)
					{
						_allObjectList[i].Hide();
					}

					// Only logs capture markers that are not in an allied state; their visibility
					// is not changed here.
					if (occupyMinimap.GetState() != Occypy_State.Allied_Unoccupied && occupyMinimap.GetState() != Occypy_State.Allied_Occupied)
					{
						Debug.Log(occupyMinimap.GetState());
					}

					continue;
				}

				var npcMinimap = _allObjectList[i].GetComponent<MiniMap_Npc>();
				if (npcMinimap != null)
				{
					_allObjectList[i].Hide();
					continue;
				}

				var reviveMinimap = _allObjectList[i].GetComponent<MiniMap_Gimmick_Revive>();
				if (reviveMinimap != null)
				{
					continue;
				}

				_allObjectList[i].Hide();
			}
		}

		/// <summary>
		/// Returns the live list, so changes a caller makes to it change this object's bookkeeping.
		/// </summary>
		public List<MiniMap_Object> GetAllMinimapObject()
		{
			return _allObjectList;
		}

		/// <summary>
		/// Creates the local player's marker. It is the only kind that receives the map rotation in
		/// InitObject, and it stays active after cloning.
		/// </summary>
		public MiniMap_MyHero Add_MyHeroObject(string handle, Transform trans)
		{
			//중복으로 넣을 경우 무시
			if (_allObjectList.Exists(x => x.Handle == handle))
			{
				return null;
			}

			//필요한 정보를 이용해서 생성한다.
			var prefabName = MiniMap_MyHero.PrefabName;
			// newObj is used without a null check, so Init must already have registered this
			// prototype.
			var newObj = _createMinimapObject(prefabName);
			newObj.transform.SetParent(gameObject.transform);
			newObj.transform.localScale = Vector3.one;
			// Opposite of the map angle: a rotateAngle of 30 gives a local z rotation of -30.
			newObj.transform.localRotation = Quaternion.Euler(0, 0, -_mapRotateAngle);
			newObj.name = string.Format("{0}_{1}", prefabName, handle);

			var obj = newObj.GetComponent<MiniMap_MyHero>();
			obj.InitObject(handle, trans, _leftUp, _rightDown, _minimapSize, _mapRotateAngle);
			_allObjectList.Add(obj);

			return obj;
		}

		/// <summary>
		/// Same steps as Add_MyHeroObject, but the clone is set inactive and InitObject gets no
		/// rotation angle.
		/// </summary>
		public MiniMap_OtherHero Add_OtherHeroObject(string handle, Transform trans)
		{
			//중복으로 넣을 경우 무시
			if (_allObjectList.Exists(x => x.Handle == handle))
			{
				return null;
			}

			//필요한 정보를 이용해서 생성한다.
			var prefabName = MiniMap_OtherHero.PrefabName;
			var newObj = _createMinimapObject(prefabName);
			newObj.transform.SetParent(gameObject.transform);
			newObj.transform.localScale = Vector3.one;
			newObj.transform.localRotation = Quaternion.Euler(0, 0, -_mapRotateAngle);
			newObj.name = string.Format("{0}_{1}", prefabName, handle);
			newObj.SetActive(false);

			var obj = newObj.GetComponent<MiniMap_OtherHero>();
			obj.InitObject(handle, trans, _leftUp, _rightDown, _minimapSize);
			_allObjectList.Add(obj);

			return obj;
		}

		/// <summary>
		/// Party markers take a fixed position instead of a Transform. The duplicate check looks
		/// only at _partyObjectList, so a party marker can share a handle with a marker of another
		/// kind.
		/// </summary>
		public MiniMap_PartyMember Add_PartyMemberObject(string handle, Vector3 pos)
		{
			//중복으로 넣을 경우 무시
			if (_partyObjectList.Exists(v => v.Handle == handle))
			{
				return null;
			}

			var prefabName = MiniMap_PartyMember.PrefabName;
			var newObj = _createMinimapObject(prefabName);
			newObj.transform.SetParent(gameObject.transform);
			newObj.transform.localScale = Vector3.one;
			newObj.transform.localRotation = Quaternion.Euler(0, 0, -_mapRotateAngle);
			newObj.name = string.Format("{0}_{1}", prefabName, handle);
			newObj.SetActive(false);

			var obj = newObj.GetComponent<MiniMap_PartyMember>();
			obj.InitObject(handle, pos, _leftUp, _rightDown, _minimapSize);
			// Added to both lists, which DeletePartyObject and DestroyParty keep in step.
			_partyObjectList.Add(obj);
			_allObjectList.Add(obj);

			return obj;
		}

		/// <summary>
		/// isBossMonster is passed through to the marker; the clone starts inactive.
		/// </summary>
		public MiniMap_Monster Add_MonsterObject(string handle, Transform trans, bool isBossMonster = false)
		{
			//중복으로 넣을 경우 무시
			if (_allObjectList.Exists(x => x.Handle == handle))
			{
				return null;
			}

			//필요한 정보를 이용해서 생성한다.
			var prefabName = MiniMap_Monster.PrefabName;
			var newObj = _createMinimapObject(prefabName);
			newObj.transform.SetParent(gameObject.transform);
			newObj.transform.localScale = Vector3.one;
			newObj.transform.localRotation = Quaternion.Euler(0, 0, -_mapRotateAngle);
			newObj.name = string.Format("{0}_{1}", prefabName, handle);
			newObj.SetActive(false);

			var obj = newObj.GetComponent<MiniMap_Monster>();
			obj.InitObject(handle, trans, isBossMonster, _leftUp, _rightDown, _minimapSize);
			_allObjectList.Add(obj);

			return obj;
		}

		/// <summary>
		/// NPC, portal, capture and revive markers follow the same steps and stay active after
		/// cloning.
		/// </summary>
		public MiniMap_Npc Add_NpcObject(string handle, Transform trans)
		{
			//중복으로 넣을 경우 무시
			if (_allObjectList.Exists(x => x.Handle == handle))
			{
				return null;
			}

			var prefabName = MiniMap_Npc.PrefabName;
			var newObj = _createMinimapObject(prefabName);
			newObj.transform.SetParent(gameObject.transform);
			newObj.transform.localScale = Vector3.one;
			newObj.transform.localRotation = Quaternion.Euler(0, 0, -_mapRotateAngle);
			newObj.name = string.Format("{0}_{1}", prefabName, handle);

			var obj = newObj.GetComponent<MiniMap_Npc>();
			obj.InitObject(handle, trans, _leftUp, _rightDown, _minimapSize);
			_allObjectList.Add(obj);

			return obj;
		}

		public MiniMap_Gimmick_Portal Add_GimmickPortalObject(string handle, Transform trans)
		{
			//중복으로 넣을 경우 무시
			if (_allObjectList.Exists(x => x.Handle == handle))
			{
				return null;
			}

			var prefabName = MiniMap_Gimmick_Portal.PrefabName;
			var newObj = _createMinimapObject(prefabName);
			newObj.transform.SetParent(gameObject.transform);
			newObj.transform.localScale = Vector3.one;
			newObj.transform.localRotation = Quaternion.Euler(0, 0, -_mapRotateAngle);
			newObj.name = string.Format("{0}_{1}", prefabName, handle);

			var obj = newObj.GetComponent<MiniMap_Gimmick_Portal>();
			obj.InitObject(handle, trans, _leftUp, _rightDown, _minimapSize);
			_allObjectList.Add(obj);

			return obj;
		}

		/// <summary>
		/// gimmickID selects the icon rules in the capture marker's IconUpdate.
		/// </summary>
		public MiniMap_Gimmick_Occupy Add_GimmickOccupyObject(string handle, Transform trans, PParam3.PParamData_One._ID_Gimmick gimmickID)
		{
			//중복으로 넣을 경우 무시
			if (_allObjectList.Exists(x => x.Handle == handle))
			{
				return null;
			}

			var prefabName = MiniMap_Gimmick_Occupy.PrefabName;
			var newObj = _createMinimapObject(prefabName);
			newObj.transform.SetParent(gameObject.transform);
			newObj.transform.localScale = Vector3.one;
			newObj.transform.localRotation = Quaternion.Euler(0, 0, -_mapRotateAngle);
			newObj.name = string.Format("{0}_{1}", prefabName, handle);

			var obj = newObj.GetComponent<MiniMap_Gimmick_Occupy>();
			obj.InitObject(handle, trans, gimmickID, _leftUp, _rightDown, _minimapSize);
			_allObjectList.Add(obj);

			return obj;
		}

		public MiniMap_Gimmick_Revive Add_GimmickReviveObject(string handle, Transform trans, PParam3.PParamData_One.FactionGroupType factionType)
		{
			//중복으로 넣을 경우 무시
			if (_allObjectList.Exists(x => x.Handle == handle))
			{
				return null;
			}

			var prefabName = MiniMap_Gimmick_Revive.PrefabName;
			var newObj = _createMinimapObject(prefabName);
			newObj.transform.SetParent(gameObject.transform);
			newObj.transform.localScale = Vector3.one;
			newObj.transform.localRotation = Quaternion.Euler(0, 0, -_mapRotateAngle);
			newObj.name = string.Format("{0}_{1}", prefabName, handle);

			var obj = newObj.GetComponent<MiniMap_Gimmick_Revive>();
			obj.InitObject(handle, trans, factionType, _leftUp, _rightDown, _minimapSize);
			_allObjectList.Add(obj);

			return obj;
		}

        /// <summary>
        /// Starts inactive; myTeam and isHead are passed to the marker's InitObject.
        /// </summary>
        public MiniMap_HeadAndGuard Add_HeadBattle_Object(string handle, Transform trans, bool myTeam, bool isHead)
        {
            //중복으로 넣을 경우 무시
            if (_allObjectList.Exists(x => x.Handle == handle))
            {
                return null;
            }

            var prefabName = MiniMap_HeadAndGuard.PrefabName;
            var newObj = _createMinimapObject(prefabName);
            newObj.transform.SetParent(gameObject.transform);
            newObj.transform.localScale = Vector3.one;
            newObj.transform.localRotation = Quaternion.Euler(0, 0, -_mapRotateAngle);
            newObj.name = string.Format("{0}_{1}", prefabName, handle);
            newObj.SetActive(false);

            var obj = newObj.GetComponent<MiniMap_HeadAndGuard>();
            obj.InitObject(handle, trans, myTeam, isHead, _leftUp, _rightDown, _minimapSize);
            _allObjectList.Add(obj);

            return obj;
        }

		/// <summary>
		/// Linear scan that returns the first marker with this handle, or null.
		/// </summary>
		public MiniMap_Object GetMinimapObject(string handle)
		{
			MiniMap_Object obj = null;
			for (int i = 0; i < _allObjectList.Count; ++i)
			{
				if (_allObjectList[i].Handle == handle)
				{
					obj = _allObjectList[i];
					break;
				}
			}
			return obj;
		}

		/// <summary>
		/// Destroys and unlists the first match only, and removes it from _allObjectList alone.
		/// </summary>
		public void DeleteMinimapObject(string handle)
		{
			for (int i = 0; i < _allObjectList.Count; ++i)
			{
				if (_allObjectList[i].Handle == handle)
				{
					_allObjectList[i].Destroy();
					_allObjectList.RemoveAt(i);
					return;
				}
			}
		}

		/// <summary>
		/// Unloads the map texture, queues each listed marker's object for destruction at frame
		/// end, and destroys the templates at once. The marker list and the template dictionary
		/// both end up empty. Destroy(gameObject) inside resolves to UnityEngine.Object.Destroy,
		/// not to this method, because of its argument.
		/// </summary>
		public void Destroy()
		{
			//텍스쳐 언로드
			ResourceManager.unloadTexture(_minimapTexture.mainTexture);

			for (int i = 0; i < _allObjectList.Count; ++i)
			{
				Destroy(_allObjectList[i].gameObject);
			}
			_allObjectList.Clear();

			//즉시 삭제
			foreach (var each in _prototypes)
			{
				DestroyImmediate(each.Value);
			}
			_prototypes.Clear();
		}

		/// <summary>
		/// Searches party markers only and returns null when none matches.
		/// </summary>
		public MiniMap_Object GetPartyObject(string handle)
		{
			return _partyObjectList.Find(v => v.Handle == handle);
		}

		/// <summary>
		/// Removes the party entry and then the party marker with this handle from the full list.
		/// </summary>
		public void DeletePartyObject(string handle)
		{
			for (int i = 0; i < _partyObjectList.Count; ++i)
			{
				if (_partyObjectList[i].Handle == handle)
				{
					_partyObjectList[i].Destroy();
					_partyObjectList.RemoveAt(i);
					break;
				}
			}

			// 전체 리스트에서 삭제
			var obj = _allObjectList.Find(v => v.Handle == handle && v is MiniMap_PartyMember);
			if (obj != null)
			{
				_allObjectList.Remove(obj);
			}
		}

		/// <summary>
		/// Takes each party marker out of the full list and destroys its object, then empties the
		/// party list.
		/// </summary>
		public void DestroyParty()
		{
			for (int i = 0; i < _partyObjectList.Count; ++i)
			{
				_allObjectList.Remove(_partyObjectList[i]);
				Destroy(_partyObjectList[i].gameObject);
			}
			_partyObjectList.Clear();
		}

		/// <summary>
		/// Both background methods do nothing when no background is assigned.
		/// </summary>
		public void ShowBackground()
		{
			if (_background != null)
			{
				_background.SetActive(true);
			}
		}

		public void HideBackground()
		{
			if (_background != null)
			{
				_background.SetActive(false);
			}
		}
	}
}
