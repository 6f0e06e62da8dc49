/*
 * Shows a popup box for a skill, with title, effect rate, energy cost, description and cooldown,
 * placed next to a given world position. SetSkillInfo fills the labels, refreshes the frame, then
 * offsets the box toward the screen centre so it stays on screen. The popup closes on a touch of
 * its background area, the Escape key or a game server reconnect. Each path goes through _Close,
 * which destroys the popup through the main UI and releases the Escape listener registered in
 * Awake.
 */
#pragma warning disable 1591
namespace PO.UI
{
	using static PParam3.PParamData_One;
	using UnityEngine;

	public class FairySkillToolTip : MonoBehaviour, IConnectListner, IEscapeKeyListener
	{
		#region --- Inspector 인터페이스

		[SerializeField]
		private GameObject _tooltipBoxRoot;

		/// <summary>
		/// 이 오브젝트를 눌르면 팝업이 사라진다.
		/// </summary>
		[SerializeField]
		private GameObject _touchArea;

		[SerializeField]
		private UISprite _frame;

		[SerializeField]
		private UILabel _titleLabel;

		[SerializeField]
		private UILabel _effectLabel;

		[SerializeField]
		private UILabel _costLabel;

		[SerializeField]
		private UILabel _descLabel;

		[SerializeField]
		private UILabel _cooltimeLabel;

		#endregion

		// ESC키 핸들러
		private EscapeListenerInfo _escapeInfo;

		/// <summary>
		/// Registering in Awake ties the Escape listener to the popup's lifetime, and _Close
		/// releases it.
		/// </summary>
		private void Awake()
		{
			var handler = ButtonHandler.Click(_touchArea, (ButtonHandler e) =>
			{
				this._Close();
			});
			handler.UseOffset = false;
			_escapeInfo = World.Instance.EscapeManager.AddListner(this);
		}

		#region --- interface

		public void SetSkillInfo(FairySkillInfo fairySkillInfo, Vector3 position, Vector2 offset = default)
		{
			var skillData = PParam.Instance.GetData_Skill(fairySkillInfo.SkillID);

			// A skill ID missing from the table hides the box and returns, so the labels keep
			// whatever text they held before.
			if (skillData == null)
			{
				Logger.error("수호요정 스킬 툴팁 팝업을 띄우려고 했는데 수호요정 스킬 SkillID : {0}는 스킬 테이블에없는 값이다.", fairySkillInfo.SkillID);
				_tooltipBoxRoot.SetActive(false);
				return;
			}
			else
			{
				_tooltipBoxRoot.SetActive(true);
			}

			_titleLabel.text = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, skillData.ID);
			_effectLabel.text = StringTable.GetString(_ID_TextTable.T_WINDOW_FAIRY_SKILL_TOOL_TIP_ENERGY_EFFECT_FORMAT, fairySkillInfo.SkillUseRate * Constants.DIVIDE_VALUE);
			_costLabel.text = StringTable.GetString(_ID_TextTable.T_WINDOW_FAIRY_SKILL_TOOL_TIP_ENERGY_COST_FORMAT, fairySkillInfo.UseEnergy);
			_descLabel.text = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Desc, skillData.ID);
			_cooltimeLabel.text = StringTable.GetString(_ID_TextTable.T_WINDOW_SKILL_SKILLINFOCOOLTIMEFORMAT, skillData.Cooltime * Constants.DIVIDE_VALUE);

			// Both widgets are updated before _frame.localSize is read below, so the placement
			// uses the size after the new text.
			_descLabel.update(0f);
			_frame.update(0f);

			Vector3 screenPosition = Singleton<Manager>.Instance.UICamera.WorldToViewportPoint(position);
			var skillTooltipBoxSize = _frame.localSize;

			float offsetX = 0f;
			float offsetY = 0f;
			// Viewport coordinates run from 0 to 1, so a point right of centre pushes the box left
			// by the offset plus half its width. Example: width 300, offset.x 50 and x 0.7 give
			// offsetX -200; x 0.3 gives +200.
			if (screenPosition.x > 0.5f) {
				offsetX -= offset.x + skillTooltipBoxSize.x / 2f;
			} else {
				offsetX += offset.x + skillTooltipBoxSize.x / 2f;
			}

			if (screenPosition.y > 0.5f) {
				offsetY -= offset.y + skillTooltipBoxSize.y / 2f;
			} else {
				offsetY += offset.y + skillTooltipBoxSize.y / 2f;
			}

			// The world position is set first, then the offset is added in local units, the same
			// units as the frame's size.
			_tooltipBoxRoot.transform.position = position;
			_tooltipBoxRoot.transform.localPosition += new Vector3(offsetX, offsetY, 0f);
		}

		#endregion

		private void _Close()
		{
			Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<FairySkillToolTip>(Manager.Layer.MIDDLE, this.gameObject.name);
			// The null check keeps a second close, such as Escape after a touch, from releasing
			// the listener twice.
			if(_escapeInfo != null)
			{
				_escapeInfo.Release();
				_escapeInfo = null;
			}
		}

		#region --- IConnectListner

		public void OnReconnectedGameServer()
		{
			// 다른 게임서버에 재접속 성공했을 때 발생
			this._Close();
		}

		public void OnDisconnectedGameServer()
		{
		}

		/// <summary>
		/// ESC키 이벤트 리스너
		/// </summary>
		public void OnTouchEscapeKey()
		{
			_Close();
		}
		#endregion
	}
}
