/*
 * Builds one duel participant's card and a live 3D model of the hero. The card shows an alliance
 * mark, level, name and battle power. SetData loads a camera prefab that renders into this item's
 * UI texture, then creates the hero and dresses it. It applies the DNA shape, helmet items, wing
 * and costumes. When the model finishes loading, _DeathMatchModelLoadComplete places it in front
 * of that camera one frame later. Because the hero is driven manually, update and lateUpdate
 * forward each frame tick to it. DisappearModel removes the hero, and SetLight toggles the lights
 * under the camera.
 */
using Shared;
#region using

using UnityEngine;
using System.Collections.Generic;
using PParam3;

#endregion using

namespace PO.UI
{
  class DeathMatchLoadingItem : ManagedMonoBehaviour
  {
    #region public fields

    #endregion public fields

    #region private fields and properties

    [SerializeField]
    private UITexture _imgAlliance;

    [SerializeField]
    private UILabel _lblLevel;

    [SerializeField]
    private UILabel _lblName;

    [SerializeField]
    private UILabel _lblBattlePower;

    [SerializeField]
    private UITexture _imgCharacterRTT;

    /// <summary>
    /// Handle to the created hero. Ref.check guards every use, since creation can fail.
    /// </summary>
    private HeroRef _heroRef;

    /// <summary>
    /// Camera prefab instance, kept across scene loads.
    /// </summary>
    private GameObject _rtt_go;

    private Camera     _heroRTTCamera;

    /// <summary>
    /// Slot index, 0 or 1. It sets the camera height and the sign of the model rotation.
    /// </summary>
    private int _idx;

    private const float HEIGHT_FOOT_ON_NAME_UI = 0.8f; // 바닥에서 이름표 & 카메라 높이 (캐릭터별로 달라서 최대한 키 작은 독보를 기준으로 설정)

    #endregion private fields and properties

    /// <summary>
    /// Registering for both Update and LateUpdate is what makes update and lateUpdate below get
    /// called.
    /// </summary>
    public DeathMatchLoadingItem() : base( UpdateType.Update | UpdateType.LateUpdate)
    {
    }

    /// <summary>
    /// The hero is ticked from here, and nothing is ticked when no model exists.
    /// </summary>
    public override void update(float elapsed_time)
    {
      if (Ref.check(_heroRef))
      {
        _heroRef.get().update(elapsed_time);
      }
    }
    public override void lateUpdate(float elapsed_time)
    {
      if (Ref.check(_heroRef))
      {
        _heroRef.get().lateUpdate(elapsed_time);
      }
    }

    #region public methods
    public void SetData(int idx, Shared.HeroSimpleData2 data)
    {
      _idx = idx;
      // Only the value 1 turns a flag on; any other value leaves the part hidden.
      bool showHelmet = data.HeroVisibleData.ShowHelmet == 1;
      bool showWing = data.HeroVisibleData.ShowWing == 1;
      // 마크
      if (data.AllianceType == 1)
      {
        // 알칸트
        _imgAlliance.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Item_arkend_1");
      }
      else
      {
        // 벨지라나
        _imgAlliance.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Item_belzabub_1");
      }
      // 레벨
      string levelFormat = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 757292);
      // The level is Level plus BeyondLevel, for example 80 and 5 give 85.
      _lblLevel.text = string.Format(levelFormat, data.Level + data.BeyondLevel);
      // 이름
      _lblName.text = data.HeroName;
      // 전투력
      _lblBattlePower.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", data.BattlePower);

      // The camera is kept across scene loads and moved under this item's parent, keeping its
      // world pose.
      _rtt_go = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_HeroRTTCamera", false) as GameObject;
      DontDestroyOnLoad(_rtt_go);
      _rtt_go.transform.SetParent(this.transform.parent, true);

      _heroRTTCamera = _rtt_go.GetComponent<Camera>();
      // The cameras sit far below the origin, one slot apart. Slot 0 is at y = -10 and slot 1 at y
      // = -20, so each renders only its own hero.
      _heroRTTCamera.transform.position = new Vector3(0f, -10f + idx * -10f, 0f);

      // 화면 전환 폴리싱
      HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
      {
        // The render texture is attached one frame later.
        _heroRTTCamera.targetTexture = (RenderTexture)_imgCharacterRTT.mainTexture;
      });
      

      // 캐릭터 생성
      // 진짜 캐릭터처럼 만들기 위해 한번에 패키지 형태로 만듦.

      _heroRef = UnitCreator.createSimpleHero(data, true, false, showHelmet, _DeathMatchModelLoadComplete);
      // On failure the labels and camera stay set up, but no model is built and nothing below
      // runs.
      if (!Ref.check(_heroRef))
      {
        Logger.error("히어로 유닛 생성 실패, UnitIdx:{0}/{1}", data.HIDX, data.HeroName);
        return;
      }

      // dna.
      _heroRef.get().ReservedDNADescription(CustomizingDNAValueConverter.HeroShapeDataToDescription(data.HeroShapeData), () =>
      {
        if (showHelmet)
        {
          List<ItemData> itemList = data.EquippedItemList;
          for (int idxItem = 0; idxItem < itemList.Count; idxItem++)
          {
            int subCategory = PParam.Instance.GetData_Item(itemList[idxItem].PParamID).SubCategory;
            if (subCategory == 4)
            {
              ItemHelper.equipItem(_heroRef, (PParamData_One._ID_Item)itemList[idxItem].PParamID, false);
            }
          }
        }
      });

      // The model is turned 180 degrees about the up axis, kept across scene loads, and put on the
      // RTT_Hero layer that the camera renders.
      _heroRef.get().getRootTransform().Rotate(Vector3.up, 180);
      DontDestroyOnLoad(_heroRef.get().getRootGameObject());
      _heroRef.get().setLayer("RTT_Hero");

      _heroRef.get().ExplicitDisappear = true;    // 움직이지 않는 경우 이펙트에서 아웃라인이 따라가는데 그걸 막기 위해서

      _heroRef.get().getRootGameObject().name = "RTTHero";
      _heroRef.get().IsRTTHero = true;
      // 윙
      if (showWing)
      {
        Shared.WingData wing = data.EquippedWingData;
        if (wing != null)
        {
          // The wing is attached only when showWing is on and wing data exists. Its display
          // variant comes from EquippedDisplayWing.First.
          PO.Logic.Wing.EquipWingObject(_heroRef, (PParamData_One._ID_WingInfo)wing.PParamID, (PParamData_One._ID_WingInfo)data.EquippedDisplayWing.First, layer: "RTT_Hero");
        }
      }

      // 컨스튬
      if (data.SecondClassID == 0)
      {
        List<CostumeData> costumeList = data.EquippedCostumeList;
        for (int idxCostume = 0; idxCostume < costumeList.Count; idxCostume++)
        {
          PO.Logic.Costume.EquipCostume(
            costumeList[idxCostume].PParamID,
            data.EquippedItemList,
            _heroRef,
            false,
            costumeList[idxCostume].EnchantLevel);
        }
      }
      else
      {
        List<CostumeData> costumeList = data.EquippedCostumeList;
        for (int idxCostume = 0; idxCostume < costumeList.Count; idxCostume++)
        {
          PParamData_One.Data_CostumeInfo costumeData = PParam.Instance.GetData_CostumeInfo(costumeList[idxCostume].PParamID);
          if (costumeData == null)
          {
            Logger.error("DeathMatchLoadingItem::SetData, {0} 코스튬 데이터를 못 찾음.", costumeList[idxCostume].PParamID);
            continue;
          }

          if (costumeData.Type == 1)
          {
            PO.Logic.Costume.EquipCostume(
              costumeList[idxCostume].PParamID,
              data.EquippedItemList,
              _heroRef,
              false,
              costumeList[idxCostume].EnchantLevel);
          }
        }
        // 2차 전직시 무기 보너스 코스튬 착용
        PParamData_One.Data_SecondClass secondClassData = PParam.Instance.GetData_SecondClass(data.SecondClassID);
        if (secondClassData != null)
        {
          PO.Logic.Costume.EquipCostume(
            secondClassData.Bonus_Costume,
            data.EquippedItemList,
            _heroRef,
            false);
        }
      }

      // 애니메이션
      _heroRef.get().enableAlwaysAnimate();

      // The assassin hero also has its base dynamic bones disabled.
      if (data.PParamID == (int)PParamData_One._ID_Hero.H_Assassin)
      {
        _heroRef.get().disableBaseDynamicBones();
      }
    }

    /// <summary>
    /// Runs when the model is loaded, one frame later. The model is briefly parented to the camera,
    /// keeping its world pose, and placed using its pelvis-to-left-foot height. For example, with a
    /// height of 1.0 the local position is (0, -1.8, 2.5) plus the class offset. The rotation and
    /// field of view come from Config for the four listed classes. Any other class gets a field of
    /// view of 1 and a rotation of (1, 1, 1).
    /// </summary>
    private void _DeathMatchModelLoadComplete(UnitRef loadedHero)
    {
      // 화면 전환 폴리싱
      HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
      {

        if (Ref.check(loadedHero))
        {
          var root_go = loadedHero.get().getRootGameObject();
          if (root_go != null && _heroRTTCamera != null)
          {
            root_go.transform.SetParent(_heroRTTCamera.transform, true);

            float pelvis = Mathf.Abs(loadedHero.get().getBone("Pelvis").transform.position.y - loadedHero.get().getBone("L Foot").transform.position.y);
            Vector3 additionalOffset = Vector3.zero;
            float fov = 1f; 
            Vector3 rot = Vector3.one;
            if (loadedHero.get().PParamID == (int)PParamData_One._ID_Hero.H_Warrior)
            {
              additionalOffset = Config.DeathMatchHeroPos_Warrior;
              rot = Config.DeathMatchHeroRot_Warrior;
              fov = Config.DeathMatchHeroFov_Warrior;
            }
            else if (loadedHero.get().PParamID == (int)PParamData_One._ID_Hero.H_Assassin)
            {
              additionalOffset = Config.DeathMatchHeroPos_Assassin;
              rot = Config.DeathMatchHeroRot_Assassin;
              fov = Config.DeathMatchHeroFov_Assassin;
            }
            else if (loadedHero.get().PParamID == (int)PParamData_One._ID_Hero.H_Mage)
            {
              additionalOffset = Config.DeathMatchHeroPos_Mage;
              rot = Config.DeathMatchHeroRot_Mage;
              fov = Config.DeathMatchHeroFov_Mage;
            }
            else if (loadedHero.get().PParamID == (int)PParamData_One._ID_Hero.H_Gunslinger)
            {
              additionalOffset = Config.DeathMatchHeroPos_Gunslinger;
              rot = Config.DeathMatchHeroRot_Gunslinger;
              fov = Config.DeathMatchHeroFov_Gunslinger;

            }
            _heroRTTCamera.fieldOfView = fov;
            root_go.transform.localPosition = new Vector3(0f, -(pelvis + HEIGHT_FOOT_ON_NAME_UI), 2.5f) + additionalOffset;
            // Slot 1 negates all three Euler angles, mirroring slot 0.
            root_go.transform.localRotation = Quaternion.Euler(rot * (_idx == 0 ? 1 : -1));
            loadedHero.get().playAni("N_IDLE", true);
            // Clearing the parent keeps the world pose, leaving the model detached in front of the
            // camera.
            root_go.transform.parent = null;
          }
        }
      });
      
    }

    /// <summary>
    /// ExplicitDisappear is cleared before asking UnitManager to remove and clean up the hero.
    /// </summary>
    public void DisappearModel()
    {
      if (Ref.check(_heroRef))
      {
        _heroRef.get().ExplicitDisappear = false;
        Singleton<UnitManager>.Instance.disappear(_heroRef.get().getHandle());
        Singleton<UnitManager>.Instance.cleanupDisappeared();
      }
    }

    /// <summary>
    /// Enables or disables every Light found under this item's camera.
    /// </summary>
    public void SetLight(bool enable)
    {
      var cam_list = _heroRTTCamera.GetComponentsInChildren<Light>();
      foreach (var cam in cam_list)
      {
        cam.enabled = enable;
      }
    }

    #endregion public methods

    #region private methods



    #endregion private methods
  }
}
