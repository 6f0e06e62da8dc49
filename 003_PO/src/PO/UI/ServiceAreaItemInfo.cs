/*
 * Binds one service-area entry of a reusable scroll list and shows its ping as a row of signal
 * icons. UpdateData draws the selection marker, the area name and the current ping. The per-frame
 * update redraws only when the data's PingState reports Received, then resets it to None, so each
 * ping result is drawn once. A touch asks the owning list to accept the area ID before marking the
 * cell selected.
 */
using UnityEngine;

using PO.UI;

using FLOAT = System.Single;
using PLAYER_LV = System.Int32;
using BOOL = System.Boolean;
using PLAYER_LV_EXP = System.UInt64;
using ITEM_UNIQUE_KEY = System.UInt64;
using SLOT_ORDER = System.Int32;
using ABIL = System.Single;
using ACTOR_HP = System.Int64;
using ACTOR_SP = System.Int32;
using PLAYER_NAME = System.String;
using BYTE = System.Byte;
using POINT = System.Int32;
using STRING_KEY = System.UInt64;

using STRING_ID = System.UInt32;
using PARAM_ID = System.Int32;
using ASSET_ID = System.Int32;

namespace PO.UI
{
	public class ServiceAreaItemInfo : UIReuseScrollViewCell
	{
		[SerializeField]
		private UILabel _serviceAreaName = null;

		[SerializeField]
		private GameObject _selectObject = null;

		[SerializeField]
		private UISprite[] _connectionValue= null;

		[SerializeField]
		private GameObject _disconnectedObject = null;


		public override int Index { get { return _currentCellData.Index; } }

		private WigServiceAreaList.AreaInfoCellData _currentCellData;

		/// <summary>
		/// The base is built with PO.UpdateType.Update, which pairs with the update override below.
		/// </summary>
		public ServiceAreaItemInfo()
			: base(PO.UpdateType.Update)
		{ }

		void Awake()
		{
			ButtonHandler btnHandler = ButtonHandler.Click(this.gameObject,this._OnTouch);
			btnHandler.UseOffset = false;

			// All signal icons and the disconnected marker start hidden until a ping value is
			// drawn.
			_disconnectedObject.SetActive(false);
			for (int index = 0, cnt = _connectionValue.Length; index < cnt; index++)
			{
				_connectionValue[index].gameObject.SetActive(false);
			}
		}

		public override void UpdateData(IReuseCellData CellData)
		{
			_currentCellData = (WigServiceAreaList.AreaInfoCellData)CellData;
			// A null bind leaves the previous display unchanged.
			if (_currentCellData != null)
			{
				if (_selectObject != null)
				{
					_selectObject.SetActive(_currentCellData.isSelected);
				}
				if (_serviceAreaName != null)
				{
					_serviceAreaName.text = _currentCellData.AreaName;
				}

				_SetNetworkStrength(_currentCellData.PING);
			}
		}

		public override void update(float elapsed_time)
		{
			if (_currentCellData != null)
			{
				if (_currentCellData.PingState == PingCondition.Received)
				{
					_SetNetworkStrength(_currentCellData.PING);
					// Resetting the state stops the same ping from being redrawn every frame.
					_currentCellData.PingState = PingCondition.None;
				}
			}
		}

		#region Private Methods

		private void _OnTouch(ButtonHandler buttonHandler)
		{
			// Selection is keyed by the area ID, and the marker is lit only if the parent accepts
			// it.
			if (_currentCellData.parent.SelectedArea(_currentCellData.ID) == false)
				return;

			_currentCellData.isSelected = true;
			_selectObject.SetActive(_currentCellData.isSelected);
		}

		/// <summary>
		/// The config arrays are read at indexes 0 and 1 as a lower and upper bound. A value below
		/// 0 means disconnected.
		/// </summary>
		private void _SetNetworkStrength(int ping_value = 0)
		{
			if ( _connectionValue == null || _disconnectedObject == null)
			{
				Logger.error("_SetNetworkStrength 에서 UI 오브젝트가 없어 리턴, 오브젝트 물려있는지 확인 필요.");
				return;
			}

			int ping_icon_amount = _connectionValue.Length;


			if (Config.GamePing_Rates == null)
			{
				Logger.error("Config 클래스에서 GamePing_Rates 항목이 초기화 되지 않았다. 초기화가 제대로 안되었을 수 있다.");
				return;
			}

			int[] values_great = Config.GamePing_Rates["Great"];
			int[] values_good = Config.GamePing_Rates["Good"];
			int[] values_normal = Config.GamePing_Rates["Normal"];
			if (values_great == null || values_good == null || values_normal == null)
			{
				Logger.error("_SetNetworkStrength 에서 GamePing_Rates 항목 중 없는 항목이 있어 리턴,Config 파일 확인 필요.");
				return;
			}


			// A negative ping shows only the disconnected marker.
			if (ping_value < 0)
			{
				_disconnectedObject.SetActive(true);
				for (int i = 0; i < ping_icon_amount; i++)
				{
					_connectionValue[i].gameObject.SetActive(false);
				}
			}
			else
			{
				// For a ping of 0 or more, every icon first gets the base sprite. A ping of
				// exactly 0 keeps that look.
				_disconnectedObject.SetActive(false);
				for (int i = 0; i < ping_icon_amount; i++)
				{
					_connectionValue[i].spriteName = "icon_wifi_2";
					_connectionValue[i].gameObject.SetActive(true);
				}

				if (ping_value > 0)
				{
					// 최상
					if (ping_value > 0 && ping_value <= values_great[1])
					{
						for (int i = 0; i < ping_icon_amount; i++)
						{
							_connectionValue[i].spriteName = "icon_wifi_5";
						}
					}
					else if (ping_value >= values_good[0] && ping_value <= values_good[1])
					{
						for (int i = 0; i < ping_icon_amount - 1; i++)
						{
							_connectionValue[i].spriteName = "icon_wifi_5";
						}
					}
					else if (ping_value >= values_normal[0] && ping_value <= values_normal[1])
					{
						for (int i = 0; i <ping_icon_amount - 2; i++)
						{
							_connectionValue[i].spriteName = "icon_wifi_4";
						}
					}
					// 회선 불안정(회선이 원활하지 않습니다)
					else
					{
						_connectionValue[0].spriteName = "icon_wifi_3";
						return;
					}
				}
			}
		}
		#endregion
	}
}
