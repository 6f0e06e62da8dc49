/*
 * Fills the wing detail panel for one wing ID: the name with grade color and enchant level, the
 * grade markers, the equip-effect stat list, the promotion materials, the hero preview wearing the
 * wing, and the icon of the account's display wing. SetWingDisplay remembers the last WingData,
 * and the hero model and material list are refreshed only when the ID differs. Closing the window
 * clears that data, so the next show counts as new. Each step hides its part when the wing data
 * lookup returns null.
 */
using UnityEngine;

namespace PO.UI
{
	public class WigWingDisplayInfo : Widget
	{
		[SerializeField]
		private UIGrid _gradeRoot;

		[SerializeField]
		private UILabel _wingName;

		[SerializeField]
		private WigWingPromotionMaterialInfo _wigPromotionMaterialInfo;
		
		[SerializeField]
		private WigInvenHeroViewer _wigInvernHeroViewer;

		[SerializeField]
		private WigWingEquipEffectInfo _wigEquipEffectInfo;

		[SerializeField]
		private GameObject _displayWingInfoRoot;

		[SerializeField]
		private UITexture _displayWingIconTex;

		private WingData _wingData;

		public WigWingDisplayInfo() : base(UpdateType.None) { }

		
		//!::OPEN_WINDOW_HERO_VIEWER_SHOW::
		public override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();

			// When the hero viewer is ready, the preview model's root rotation is reset to the
			// configured initial rotation.
			_wigInvernHeroViewer.Init(()=>
			                          {
				HeroRef hero = _wigInvernHeroViewer.GetHero();
				if (Ref.check(hero))
				{
					hero.get().getRootTransform().localRotation = Quaternion.Euler(Config.RTTInitRotation);
				}
			}, false);
		}

		public override void OnCloseWindowDone()
		{
			base.OnCloseWindowDone();

			ResetWingData();
		}

		public void ResetWingData()
		{
			_wingData = null;
		}

		public void SetWingDisplay(int wingID)
		{
			bool newWing = true;
			if (_wingData != null && _wingData.PParamID == wingID)
			{
				newWing = false;
			}
			
			_wingData = Singleton<Account>.Instance.WingContainer.GetWingDataByPparamID(wingID);

			_setWingName();
			_setWingGrade();
			_setWingObject(newWing);
			_setWingEquipEfect();
			_setWingmaterialList(newWing);
			_setDisplayWingInfo(wingID);
		}

		private void _setWingName()
		{
			bool active = (_wingData != null);
			_wingName.gameObject.SetActive(active);
			if (!active)
			{
				return;
			}

			// The zero-based grade indexes Config.TxtGradeColors, and that entry becomes the
			// "[color]...[-]" markup wrapped around the enchant-level text and the wing name.
			int grade = ItemHelper.GetItemGradeNumberZeroBase((PParam3.PParamData_One.ItemGrade)_wingData.WingPParamData.Grade);
			
			string enchantLevelStr = string.Format(StringTable.GetString(300500), _wingData.EnchantLevel);

			_wingName.text = string.Format("[{0}]{1} {2}[-]", Config.TxtGradeColors[grade], enchantLevelStr, StringTable.GetString((int)PParam._Table_ID.WingInfo, (int)PParam_WingInfo._Column.Name, _wingData.PParamID));
		}

		private void _setWingGrade()
		{
			bool active = (_wingData != null);
			_gradeRoot.gameObject.SetActive(active);
			if (!active)
			{
				return;
			}

			for (int i = 0; i < _gradeRoot.transform.childCount; ++i)
			{
				// Child i is shown when Grade is at least i + 1, so grade 3 with five markers
				// shows the first three; Reposition then re-lays out the grid.
				_gradeRoot.transform.GetChild(i).gameObject.SetActive(_wingData.WingPParamData.Grade >= i + 1);
			}

			_gradeRoot.Reposition();
		}

		//!::OPEN_WINDOW_HERO_VIEWER::
		private void _setWingObject(bool newWing)
		{
			if (!newWing)
			{
				return;
			}
			
			if (_wingData == null)
			{
				return;
			}
			
			HeroRef hero = _wigInvernHeroViewer.GetHero();
			if (!Ref.check(hero))
			{
				return;
			}
			
			WingObject wingObject = hero.get().GetWingObject();
			// Skips re-equipping when the preview hero already wears this wing.
			if (wingObject != null && (int)wingObject.GetWingID() == _wingData.PParamID)
			{
				return;
			}
			
			// 인벤UI에서 RTT_Hero에 wing옵젝 장착한 캐릭터가 보이게.
			PO.Logic.Wing.UnequipWingObject(_wigInvernHeroViewer.GetHero());
			// The previous wing object is removed first, so only the selected wing ends up
			// attached to the preview hero.
			PO.Logic.Wing.EquipWingObject(_wigInvernHeroViewer.GetHero(), (PParam3.PParamData_One._ID_WingInfo)_wingData.PParamID, 0, "RTT_Hero", null);
			
		}
		
		private void _setWingEquipEfect()
		{
			bool active = (_wingData != null);
			_wigEquipEffectInfo.SetEnable(active);
			if (!active)
			{
				return;
			}

			_wigEquipEffectInfo.SetStatList(_wingData.GetWingEquipStatInfoList());
		}

		public bool IsEnablePromotionMaterialCount()
		{
			return _wigPromotionMaterialInfo.GetIsEnablePromotion();
		}

		private void _setWingmaterialList(bool newWing)
		{
			if (!newWing)
			{
				return;
			}

			bool active = (_wingData != null);
			_wigPromotionMaterialInfo.gameObject.SetActive(active);
			if (!active)
			{
				return;
			}

			
			// Wings with no transcendence result, or wings not owned, show an empty material list
			// and no promotion mark.
			if (_wingData.WingPParamData.TranscendenceResultID == 0 || _wingData.HasItem == false)
			{
				_wigPromotionMaterialInfo.Clear();
				_wigPromotionMaterialInfo.EnablePromotionMark(false);
				return;
			}

			_wigPromotionMaterialInfo.SetMaterials(_wingData.WingPParamData.TranscendenceResultID);
			// The promotion mark appears only once the enchant level has reached the wing's max
			// level.
			_wigPromotionMaterialInfo.EnablePromotionMark(_wingData.EnchantLevel >= _wingData.WingPParamData.MaxLevel);
		}

		private void _setDisplayWingInfo(int wingID)
		{
			if (wingID == 0)
			{
				_displayWingInfoRoot.SetActive(false);
				return;
			}

			_displayWingInfoRoot.SetActive(true);

			// The icon shows the account's display wing, not the wing being viewed; an ID of 0
			// means none is set and hides the icon.
			int displayWingID = (int)Singleton<Account>.Instance.WingContainer.DISPLAY_WING_ID;
			if (displayWingID == 0)
			{
				_displayWingIconTex.enabled = false;
				return;
			}
			
			PParam3.PParamData_One.Data_WingInfo displayWingInfo = PParam.Instance.GetData_WingInfo(displayWingID);
			if (displayWingInfo == null)
			{
				Logger.error("날개외형으로 설정된 날개ID : {0}는 테이블에 없는 값이다.", Singleton<Account>.Instance.WingContainer.DISPLAY_WING_ID);
				_displayWingIconTex.enabled = false;
				return;
			}
			
			_displayWingIconTex.enabled = true;
			_displayWingIconTex.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(displayWingInfo.IconName);
		}
	}
}
