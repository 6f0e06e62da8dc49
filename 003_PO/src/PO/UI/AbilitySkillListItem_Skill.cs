using static PParam3.PParamData_One;
using System;
using System.Text;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// 패시브 - 스킬 데이터를 갱신하는 UI 객체.
	/// (스킬 - 초월의 징표 - 초월 패시브 - x행 탭 - 스킬 항목 객체)
	/// </summary>
	public class AbilitySkillListItem_Skill : AbilitySkillListItem
	{
		/// <summary>
		/// Every instance of this item reports PassiveType.Skill to the base class.
		/// </summary>
		public AbilitySkillListItem_Skill() : base(PassiveType.Skill)
		{ }


		/// <summary>
		/// 빙고 포인터의 방향.
		/// </summary>
		public enum FXDirection
		{
			None,
			Horizontal,
			Diagonal,
			Vertical,
		}
		

		[SerializeField]
		private UISprite _bingoLine;

		/// <summary>
		/// FX 출력시 _bingoLine을 사용하기 때문에 FX 출력시에는 보일 필요가 없다
		/// 그렇기 떄문에 해당 타입은 개별 FX의 방향값을 가진다.
		/// </summary>
		[SerializeField]
		private FXDirection _fxDirection;


		/// <summary>
		/// 빙고 FX 경로(가로).
		/// </summary>
		private const string FXPath_BingoHorizontal = "FX/Prefabs/FXUI/FX_UI_PassiveBingo_Line";

		/// <summary>
		/// 빙고 FX 경로(세로).
		/// </summary>
		private const string FXPath_BingoVertical = "FX/Prefabs/FXUI/FX_UI_PassiveBingo_Line_03";

		/// <summary>
		/// 빙고 FX 경로(대각선).
		/// </summary>
		private const string FXPath_BingoDiagonal = "FX/Prefabs/FXUI/FX_UI_PassiveBingo_Line_02";

		/// <summary>
		/// 빙고 FX 경로(빙고가 됬을시 출력 되는 FX).
		/// </summary>
		private const string FXPath_BingoOn = "FX/Prefabs/FXUI/FX_UI_PassiveBingo_On";

		/// <summary>
		/// 빙고 FX 경로(Select).
		/// </summary>
		private const string FXPath_BINGOSLECT = "FX/Prefabs/FXUI/FX_UI_PassiveBingo_Loop";

		/// <summary>
		/// 패시브 - 스킬 설정시 출력하는 빙고 FX 객체.
		/// FX_UI_PassiveBingo_Line
		/// </summary>
		private GameObject _fxObject_Line;
		
		/// <summary>
		/// 패시브 - 스킬 설정시 출력하는 빙고 FX 객체.
		/// FX_UI_PassiveBingo_On
		/// </summary>
		private GameObject _fxObject_On;

		private GameObject _fxObject_Bingo;


		/// <summary>
		/// Widget 최초로 등장시.
		/// </summary>
		private void Awake() { }

		/// <summary>
		/// 스킬 항목을 설정.
		/// </summary>
		/// <param name="handle">아이템 고유번호</param>
		/// <param name="onTouchCallback">스킬 선택시 아이템 처리를 수행하는 핸들러</param>
		public override void Setup(int handle, Action<PassiveType, int> onTouchCallback)
		{
			//먼저 기본 설정을 마친다.
			base.Setup(handle, onTouchCallback);
			
			//스킬 데이터는 패시브 보너스 그룹에서 그룹으로 검색한다.
			var pp_passiveBonusGroup = PParam.FindData(PParam.Instance.GetAllData_PassiveBonusGroup(), x => (x.Group == handle));
			// When no bonus group matches the handle, the name and icon keep whatever an earlier
			// setup left on this item.
			if (pp_passiveBonusGroup != null)
			{
				//이름 설정
				this._nameLabel.text = StringTable.GetString((_ID_TextTable)pp_passiveBonusGroup.SlotName);

				//스킬 데이터를 패시브 보너스 그룹에서 가져온다.
				var pp_skillData = PParam.Instance.GetData_Skill(pp_passiveBonusGroup.BonusSkill);
				if (pp_skillData != null)
				{
					Texture tex = SingletonMB<ResourceManager>.Instance.GetIcon(pp_skillData.Icon);
					// A missing icon leaves the previous texture in place rather than clearing it.
					if (tex != null)
						this._iconTexture.mainTexture = tex;
				}
			}
			else
			{
				Logger.error("패시브아이템(스킬) UI를 갱신 하려는데 보너스 스킬 PParamID: {0}는 패시브 보너스그룹 테이블에 없는 값이다.", (_ID_Passive)handle);
			}
		}
		
		/// <summary>
		/// 선택 표시.
		/// </summary>
		/// <param name="selected">true라면 선택시 표시하는 오브젝트가 active 된다.</param>
		public override void Select(bool selected)
		{
			this._selectedGO.SetActive(selected);
		}

		/// <summary>
		/// 활성/비활성 설정사항.
		/// </summary>
		/// <param name="activate">false라면 비활성상태로 전환한다..</param>
		public override void Activate(bool activate)
		{
			if (activate == true)
			{
				this._nameLabel.color = new Color(1, 1, 1, 1);
				this._bingoLine.spriteName = "window_line_4";
			}
			else
			{
				this._nameLabel.color = new Color(1, 1, 1, 0.5f);
				this._bingoLine.spriteName = "window_line_3";
			}

			// The icon is greyed whenever the slot is inactive, alongside the half-alpha name and
			// dimmer line sprite.
			this._iconTexture.SetGray(!activate);
		}

		/// <summary>
		/// 빙고 항목을 선택 되었을때 FX효과를 추가한다. - Select 상태
		/// </summary>
		/// <param name="selected"></param>
		public override void SetBingoFX(bool selected)
		{
			if (selected == true)
			{
				// Only one select effect exists at a time; repeated true calls keep the existing
				// one.
				if (this._fxObject_Bingo == null)
				{
					this._fxObject_Bingo = FXUIHelper.GetFxUI(
						FXPath_BINGOSLECT,
						this._frame.transform,
						this._frame.GetComponent<UIWidget>(),
						depthOffset: 0,
						afterDepthOffset: -1);
					this._fxObject_Bingo.transform.localPosition = Vector3.zero;
					this._fxObject_Bingo.transform.localRotation = Quaternion.identity;

					this._fxObject_Bingo.SetActive(true);
				}
			}
			else
			{
				if (this._fxObject_Bingo != null)
				{
					// DestroyImmediate is used so the null check on the next Select call sees the
					// object gone at once and creates a fresh one.
					GameObject.DestroyImmediate(this._fxObject_Bingo);
					this._fxObject_Bingo = null;
				}
			}
		}


		/// <summary>
		/// 데이터를 초기화한다.
		/// </summary>
		public override void Clear()
		{
			if (this._fxObject_Line != null)
			{
				GameObject.DestroyImmediate(this._fxObject_Line);
				this._fxObject_Line = null;
			}

			if (this._fxObject_On != null)
			{
				GameObject.DestroyImmediate(this._fxObject_On);
				this._fxObject_On = null;
			}

			if (this._fxObject_Bingo != null)
			{
				GameObject.DestroyImmediate(this._fxObject_Bingo);
				this._fxObject_Bingo = null;
			}
		}

		/// <summary>
		/// 빙고 FX 재생.
		///  _fxDirection을 가지고 FX 출력 유무를 확인하므로
		///  FX가 필요하지 않은 오브젝트에 이 메소드를 사용해도 문제 없다.
		/// </summary>
		public void ShowBingofx()
		{
			string fxPath = string.Empty;
			
			switch(this._fxDirection)
			{
				case FXDirection.Horizontal:
					fxPath = FXPath_BingoHorizontal;
					break;

				case FXDirection.Diagonal:
					fxPath = FXPath_BingoDiagonal;
					break;

				case FXDirection.Vertical:
					fxPath = FXPath_BingoVertical;
					break;

				default:
					// None, or any value outside the three directions, plays nothing, so this may
					// be called on every slot.
					return;
			}

			if (this._fxObject_Line == null)
			{
				// The line effect is created once and reused; later calls only replay it. Its
				// depth follows the line sprite, and the icon-based effect below is placed above
				// the icon.
				this._fxObject_Line = FXUIHelper.GetFxUI(fxPath
					, this._bingoLine.transform
					, this._bingoLine.GetComponent<UIWidget>()
					, depthOffset: 0
					, afterDepthOffset: -1);
				this._fxObject_Line.transform.localPosition = Vector3.zero;
				this._fxObject_Line.transform.localRotation = Quaternion.identity;
			}
						
			if(this._fxObject_Line != null)
			{
				this._fxObject_Line.SetActive(false);
				this._fxObject_Line.SetActive(true);
			}


			if (this._fxObject_On == null)
			{
				this._fxObject_On = FXUIHelper.GetFxUI(FXPath_BingoOn
					, this._bingoLine.transform
					, this._iconTexture
					, depthOffset: 0
					, afterDepthOffset: 1);
				this._fxObject_On.transform.localPosition = Vector3.zero;
				this._fxObject_On.transform.localRotation = Quaternion.identity;
			}

			if (this._fxObject_On != null)
			{
				this._fxObject_On.SetActive(false);
				this._fxObject_On.SetActive(true);
			}
		}

		/// <summary>
		/// Disabling destroys all effect objects, so the next show or select rebuilds them rather
		/// than resuming.
		/// </summary>
		private void OnDisable()
		{
			if (this._fxObject_Line != null)
			{
				GameObject.DestroyImmediate(this._fxObject_Line);
				this._fxObject_Line = null;
			}

			if (this._fxObject_On != null)
			{
				GameObject.DestroyImmediate(this._fxObject_On);
				this._fxObject_On = null;
			}

			if (this._fxObject_Bingo != null)
			{
				GameObject.DestroyImmediate(this._fxObject_Bingo);
				this._fxObject_Bingo = null;
			}
		}
	}
}
