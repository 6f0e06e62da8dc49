/*
 * Loads and drives the wing model attached to a unit. The constructor resolves the table row,
 * queues an asset load and reads the wing animation map, but loading only begins with
 * StartModelLoading. When the asset arrives, _loadCompleteCallback scales the model, sets up
 * dynamic bones, layer, renderer and grade effect, then attaches it to an owning Hero. Until then
 * _attachComplete keeps update, effects and renderer calls inert. update and lateUpdate advance
 * rendering and dynamic bones, ChangeCharAni maps character animations to wing clips, and Destroy
 * releases the load and model.
 */
using PParam3;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
	public class WingObject
	{
        GameObject _wingGameObject = null;
        AssetLoader _assetLoader = null;
		
		PParamData_One._ID_WingInfo _wingID = PParamData_One._ID_WingInfo.INVALID;
        /// <summary>
        /// When not INVALID, the display ID is used ahead of _wingID for the prefab, scale and
        /// effect lookups, while GetWingID and IsSameListGroup use _wingID.
        /// </summary>
        PParamData_One._ID_WingInfo _displayWingID = PParamData_One._ID_WingInfo.INVALID;
        PParamData_One._ID_Hero _targetHeroID;
		string _currentAniName = string.Empty;
        /// <summary>
        /// Maps character animation names to wing clip names, filled from the JSON file at
        /// construction.
        /// </summary>
        Dictionary<string, string> _wingAniData = new Dictionary<string, string>();
        List<DynamicBone> _all_dynamic_bones = new List<DynamicBone>();

        System.Action _loadCompleteExternCallback = null;
        /// <summary>
        /// Set when the asset callback runs; update, _showFX and SetEnableRenderer do nothing
        /// before that.
        /// </summary>
        bool _attachComplete = false;
        string _layer = "Hero";
        
		private UnitRef _owner = UnitRef.Null;
        private FXHelper _fx_maxLevel = null;
        /// <summary>
        /// Name of the effect now running, compared in _showFX so that the same effect is not
        /// restarted.
        /// </summary>
        string _fxName = string.Empty;

		const string FX_MAXLEVEL_WARRIOR = "FX_Item_Wing_Bone_Wr08";
        const string FX_MAXLEVEL_ASSASSIN = "FX_Item_Wing_Bone_As08";
        const string FX_MAXLEVEL_MAGE = "FX_Item_Wing_Bone_Mg08";
        const string FX_MAXLEVEL_GUNSLINGER = "FX_Item_Wing_Bone_Gu08";

        const string FX_HIGHLEVEL_WARRIOR = "FX_Item_Wing_Bone_Wr";
        const string FX_HIGHLEVEL_ASSASSIN = "FX_Item_Wing_Bone_As";
        const string FX_HIGHLEVEL_MAGE = "FX_Item_Wing_Bone_Mg";
        const string FX_HIGHLEVEL_GUNSLINGER = "FX_Item_Wing_Bone_Gu";

        MeshRender _renderMgr;

        public WingObject(UnitRef owner, PParamData_One._ID_WingInfo wingID, 
                          PParamData_One._ID_WingInfo displayWingID, 
                          string layer, System.Action callback = null)
		{
			_owner									= owner;
			_wingID									= wingID;
            _displayWingID = displayWingID;

            // The display row is tried first and the real wing row second. With neither, the
            // constructor stops early: there is no loader, render manager or callback, and the
            // animation map stays empty.
            PParamData_One.Data_WingInfo wingInfoData		= PParam.Instance.GetData_WingInfo( (int)displayWingID );
            if( wingInfoData == null )
            {
                wingInfoData = PParam.Instance.GetData_WingInfo((int)wingID);
                if (wingInfoData == null) return;
            }

            // An empty layer keeps the default "Hero".
            if (layer != string.Empty) _layer = layer;
            _assetLoader							= new AssetLoader(wingInfoData.PrefabName, "Items", true, _loadCompleteCallback);
			
			PParamData_One._ID_Hero heroID			= (PParamData_One._ID_Hero)owner.get().PParamID;
            _targetHeroID = heroID;
			// Example: hero H_Mage with link file "Wing01" gives "H_Mage_Wing01", and removing
			// every "H_" yields "Mage_Wing01"; any "H_" inside the link file name is removed too.
			string wingAnimationFilename			= heroID.ToString() + "_" + wingInfoData.Link_Data_File;
            wingAnimationFilename = wingAnimationFilename.Replace("H_", string.Empty);
            
            _resetWingAnimationData(wingAnimationFilename);

            _loadCompleteExternCallback             = callback;

            // The render manager is created now with its LOD distances, but it gets its mesh data
            // only after the model loads.
            _renderMgr                              = new UnitRender();
            _renderMgr.ChangeLodDistance(20, 35);
		}

        /// <summary>
        /// 모델 로딩을 시작합니다.
        /// </summary>
        public void StartModelLoading()
        {
		    // The constructor only queues the loader; nothing loads until this is called, and a
		    // call made while loading is ignored.
		    if (_assetLoader != null && _assetLoader.isLoading() == false)
            {
                _assetLoader.StartLoading();
            }
        }

        /// <summary>
        /// 레이어를 변경합니다.
        /// </summary>
        /// <param name="layer"></param>
        public void SetLayer(string layer)
        {
            if (layer == string.Empty) return;

            _layer = layer;
            // Before the model exists only the name is stored, and the load callback applies it.
            if (_wingGameObject != null)
            {
                NGUITools.SetChildLayer(_wingGameObject.transform, LayerMask.NameToLayer(_layer));
            }
        }

        /// <summary>
        /// 부모를 설정합니다.
        /// </summary>
        /// <param name="parent"></param>
        public void SetParent(GameObject parent)
        {
            if( _wingGameObject != null && parent != null)
            {
                _wingGameObject.transform.SetParent(parent.transform, false);
            }
        }
		
		public void update(float elapsed_time)
		{
            if (_attachComplete == false) return;

            if (_renderMgr != null)
            {
                _renderMgr.Update(elapsed_time);
            }			
		}

        public void lateUpdate(float elapsed_time)
		{
            // Dynamic bones are stepped here by hand, update then lateUpdate, for each enabled
            // bone; the list stays empty until the model has loaded.
            for (int i = 0; i < _all_dynamic_bones.Count; i++)
            {
                if (_all_dynamic_bones[i] != null &&
                    _all_dynamic_bones[i].enabled == true)
                {
                    _all_dynamic_bones[i].update(elapsed_time);
                    _all_dynamic_bones[i].lateUpdate(elapsed_time);
                }
            }
		}
		
		public List<DynamicBone> GetDynamicBone()
		{
			return _all_dynamic_bones;
		}
		
		public void ChangeCharAni(string charAniName)
		{
            if (_wingAniData == null) return;
            // Character animations with no entry fall back to the wing's "IDLE" clip.
            string wingAni  = "IDLE";
            if (_wingAniData.ContainsKey(charAniName))
            {
                wingAni      = _wingAniData[charAniName];
            }
                       
			_setAnimation(wingAni);
		}
		
		private void _setAnimation(string aniName)
		{
            if (_wingGameObject == null) return;

            Animation anim = _wingGameObject.GetComponent<Animation>();
            // The name is recorded before the clip lookup, so repeating a name whose clip is
            // missing does nothing; a missing clip stops playback instead of cross-fading.
            if (_currentAniName == aniName) return;
			
			_currentAniName = aniName;
            AnimationClip clip = anim.GetClip(aniName);
            if (clip == null) 
			{
                anim.Stop();
			}
			else
			{
                anim.CrossFade(clip.name, PO.Config.AnimationBlendTime);
			}
		}
		
		public PParamData_One._ID_WingInfo GetWingID()
		{
			return _wingID;
		}

		public bool IsSameListGroup(PParamData_One._ID_WingInfo wingID)
		{
            var newData                     = PParam.Instance.GetData_WingInfo((int)wingID);
            // Returns false when either table row is missing, so unknown IDs never count as the
            // same group.
            if (newData == null) return false;
            var currData                    = PParam.Instance.GetData_WingInfo((int)_wingID);
            if (currData == null) return false;

            return (newData.ListGroup == currData.ListGroup);
		}

		public void UpdateWingInfo(PParamData_One._ID_WingInfo wingID)
		{
            _wingID										= wingID;
            int pparamID = (int)wingID;
            // Only the effect follows the new grade; the loaded model, scale and animation map are
            // not changed here, and before loading completes _showFX ignores the call.
            if (_displayWingID != PParamData_One._ID_WingInfo.INVALID) pparamID = (int)_displayWingID;

            var wingData                = PParam.Instance.GetData_WingInfo(pparamID);
            if( wingData != null)
            {
                _showFX(wingData.Grade);
            }
		}
		
		public void Destroy(bool with_texture = false)
		{
            // Only an in-progress load is cancelled; after that the model is destroyed and the
            // animation name, bone list and animation map are cleared.
            if (_assetLoader != null && _assetLoader.isLoading())
            {
                _assetLoader.Destroy();
            }
			if( _wingGameObject != null )
			{
				GameObject.Destroy( _wingGameObject );
			}

            _currentAniName                     = string.Empty;

            if (_all_dynamic_bones != null) _all_dynamic_bones.Clear();
            if (_wingAniData != null) _wingAniData.Clear();
        }
		
		void _loadCompleteCallback()
		{
            if (this == null) return;
            
			if(_assetLoader == null)
			{
                Logger.error("날개가 생성이 완료됬는데 _assetLoader가 널이다.");
				return;
			}

            _attachComplete                             = true;
			_wingGameObject 							= _assetLoader.getAsset();
            if (_wingGameObject == null)
            {
                Logger.error("날개가 생성이 완료됬는데 날개오브젝트가 널이다.");
                return;
            }

            _wingGameObject.transform.localPosition = Vector3.zero;
            _wingGameObject.transform.localRotation = Quaternion.identity;
						
            if (PParam.Instance == null)
            {
                Logger.error("날개가 생성이 완료됬는데 PParam.Instance = null 이다.");
                return;
            }

            // The display ID, when set, picks the row used for scale and effect.
            int pparamID = (int)_wingID;
            if (_displayWingID != PParamData_One._ID_WingInfo.INVALID) pparamID = (int)_displayWingID;

            float wingModelScale = 1.0f;
            var wingData                = PParam.Instance.GetData_WingInfo( pparamID );
            if (wingData != null)
            {
                // Scale is the hero-specific table value times Constants.DIVIDE_VALUE; it stays 1
                // when the row is missing or the hero is none of the four listed.
                if (_targetHeroID == PParamData_One._ID_Hero.H_Warrior)
                    wingModelScale = (float)wingData.WarriorScale * Constants.DIVIDE_VALUE;
                else if (_targetHeroID == PParamData_One._ID_Hero.H_Assassin)
                    wingModelScale = (float)wingData.AssassinScale * Constants.DIVIDE_VALUE;
                else if (_targetHeroID == PParamData_One._ID_Hero.H_Mage)
                    wingModelScale = (float)wingData.MageScale * Constants.DIVIDE_VALUE;
                else if (_targetHeroID == PParamData_One._ID_Hero.H_Gunslinger)
                    wingModelScale = (float)wingData.GunSlingerScale * Constants.DIVIDE_VALUE;
                // _attachComplete is already true here, so the grade effect can start on the
                // loaded model.
                _showFX(wingData.Grade);
            }
            else
            {
                Logger.error("날개 로드가 완료 되었는데 날개ID : {0}를 피파람테이블에서 찾을 수 없다.", pparamID);
            }

			_wingGameObject.transform.localScale = new Vector3(wingModelScale, wingModelScale, wingModelScale);
			
            _all_dynamic_bones.Clear();
            // Bones found under the model are cached for lateUpdate, and each gets InitTransforms
            // then SetupParticles; null entries are logged and skipped.
            DynamicBone[] findDynamicBoneList = _wingGameObject.GetComponentsInChildren<DynamicBone>();
            if(findDynamicBoneList != null && findDynamicBoneList.Length > 0)
            {
                _all_dynamic_bones.AddRange(findDynamicBoneList);
            }
            
            for (int dyIndex = 0; dyIndex < _all_dynamic_bones.Count; dyIndex++)
            {
                DynamicBone dy = _all_dynamic_bones[dyIndex];
                if (dy == null)
                {
                    Logger.error("날개 로드가 완료 되었는데 날개에 붙어있는 다이나믹본중에 {0}번째에 null이 들어있다.", dyIndex + 1);
                    continue;
                }
                dy.InitTransforms();
                dy.SetupParticles();
            }
            
            // The caller's callback runs before the layer is applied and before the render manager
            // receives the mesh.
            if( _loadCompleteExternCallback != null )
                _loadCompleteExternCallback();

            SetLayer(_layer);
            NGUITools.SetChildLayer(_wingGameObject.transform, LayerMask.NameToLayer(_layer));

            if (_renderMgr == null)
            {
                Logger.error("날개 로드가 완료되었는데 랜더매니저가 널이다.");
                return;
            }

            _renderMgr.InitManager();
            _renderMgr.InitMeshData(_wingGameObject, null);

            if( Ref.check(_owner) == true )
            {
                SetEnableRenderer(_owner.get().IsShow(), false);
                // A negative UnitIdx is treated as a UI unit, which turns distance LOD off; other
                // units keep it on.
                bool bIsUILive = _owner.get().UnitIdx < 0;
                _renderMgr.EnableDistanceLod(!bIsUILive);

                // 로비 히어로
                Hero hero = _owner.get() as Hero;
                // Only an owner that is a Hero gets the wing attached; other unit kinds only set
                // its visibility.
                if (hero != null)
                {
                    hero.AttachWing(this);
                }
            }
            else
            {
                // Without a valid owner the wing is shown.
                SetEnableRenderer(true, false);
            }
        }

        /// <summary>
        /// 날개 개선 이펙트를 표시합니다.
        /// </summary>
        /// <param name="grade"></param>
        private void _showFX(int grade)
        {
            if (_attachComplete == false) return;
            // An existing effect is replaced only when the effect name changes.

            string fxName = _getFXName(grade);
            // An empty name, which comes from a grade below 7 or a hero outside the four, leaves
            // any running effect in place.
            if (string.IsNullOrEmpty(fxName)) return;

            if (!_fxName.Equals(fxName))
            {
                _fxName = fxName;
                if (_fx_maxLevel != null)
                {
                    _fx_maxLevel.destroyImmediately();
                    _fx_maxLevel = null;
                }

                // Example: a wing going from grade 7 to 8 switches from the high-level name to the
                // max-level name, so the old effect is destroyed and the new one is started on the
                // model.
                _fx_maxLevel = FXHelper.startFX(fxName, _wingGameObject, Vector3.zero, FXHelper.eFxLodLevel.High, true);
            }
        }

        /// <summary>
        /// 현재의 날개 등급과 히어로 타입에 연출할 이펙트 이름을 가지고 옴.
        /// </summary>
        /// <param name="grade"></param>
        /// <returns></returns>
        string _getFXName(int grade)
        {
            string fxName = string.Empty;
            // Grade 8 picks the max-level names; grades 7 and above other than 8 use the
            // high-level ones, and lower grades get an empty name.
            if (grade == 8)
            {
                if (_targetHeroID == PParamData_One._ID_Hero.H_Warrior)
                    fxName = FX_MAXLEVEL_WARRIOR;
                else if (_targetHeroID == PParamData_One._ID_Hero.H_Assassin)
                    fxName = FX_MAXLEVEL_ASSASSIN;
                else if (_targetHeroID == PParamData_One._ID_Hero.H_Mage)
                    fxName = FX_MAXLEVEL_MAGE;
                else if (_targetHeroID == PParamData_One._ID_Hero.H_Gunslinger)
                    fxName = FX_MAXLEVEL_GUNSLINGER;
            }
            else if (grade >= 7)
            {
                if (_targetHeroID == PParamData_One._ID_Hero.H_Warrior)
                    fxName = FX_HIGHLEVEL_WARRIOR;
                else if (_targetHeroID == PParamData_One._ID_Hero.H_Assassin)
                    fxName = FX_HIGHLEVEL_ASSASSIN;
                else if (_targetHeroID == PParamData_One._ID_Hero.H_Mage)
                    fxName = FX_HIGHLEVEL_MAGE;
                else if (_targetHeroID == PParamData_One._ID_Hero.H_Gunslinger)
                    fxName = FX_HIGHLEVEL_GUNSLINGER;
            }
            return fxName;
        }

        /// <summary>
        /// 날개의 애니메이션 데이터를 리셋합니다.
        /// </summary>
        /// <param name="filename"></param>
        private void _resetWingAnimationData(string filename)
        {
            // The file is read as a TextAsset through ResourceManager and parsed as one JSON
            // object.
            string filepath = string.Format("GameData/WingAnimationInfo/{0}", filename);
            UnityEngine.Object jsonData = SingletonMB<ResourceManager>.Instance.Load(filepath);
            TextAsset txt = jsonData as TextAsset;

            // A missing file returns before the map is cleared; a parse error is logged and leaves
            // the map empty.
            if (txt == null)
            {
                Logger.error("JSON file was not fount : {0}", filename);
                return;
            }

            Dictionary<string, object> data = null;
            try
            {
                data = JsonFx.Json.JsonReader.Deserialize<Dictionary<string, object>>(txt.text);
            }
            catch (Exception e)
            {
                Logger.error("Json 파일형식이 잘못되었다.  파일이름:{0} / e:{1}", filename, e);
            }

            _wingAniData.Clear();
            if (data == null) return;
            var enumerator = data.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Each value must be a string; any other JSON value makes the cast throw.
                _wingAniData.Add(enumerator.Current.Key, (string)enumerator.Current.Value);
            }
        }

        private string _getWingAniName(string charAni_name)
        {
            string wingAni = string.Empty;
            // A missing key leaves the result null, not empty.
            _wingAniData.TryGetValue(charAni_name, out wingAni);
            return wingAni;
        }

        public void ActiveWing(bool isActive)
        {
            // Does nothing before the model loads.
            if (_wingGameObject != null)
                _wingGameObject.SetActive(isActive);
        }

        public void SetEnableRenderer(bool bEnable, bool immediately = false)
        {
            // Requests made before the load completes are dropped; the load callback sets
            // visibility itself from the owner.
            if (!_attachComplete) return;

            if( _renderMgr != null)
            {
                // Visibility is set on the render manager even without a model, but meshes are
                // shown or hidden only when the model exists.
                _renderMgr.SetVisible(bEnable);
                if (_wingGameObject != null)
                {
                    _renderMgr.ShowMesh(bEnable, immediately);
                }
            }
        }

        public GameObject GetModelGameobject()
        {
            // Null until the asset load has completed.
            return _wingGameObject;
        }
	}
}
