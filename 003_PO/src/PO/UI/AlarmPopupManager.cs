/*
 * Queues in-game alert popups and plays them one at a time in each of two lanes, a top and a
 * bottom panel created under this object in Awake. Awake instantiates one popup prefab per Type
 * and keeps those carrying an AlarmPopupBase. The Add methods pack each alert's arguments into a
 * PopupData and enqueue it on the lane fixed for its type. An outside caller drives update each
 * frame; per lane, None shows the next alert, FadeIn ticks it until finished and starts a
 * fade-out, whose callback returns the lane to None.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// アラームポップアップ管理クラス.
	/// </summary>
	public class AlarmPopupManager : MonoBehaviour
	{
		/// <summary>
		/// 状態.
		/// </summary>
		public enum State
		{
			/// <summary>
			/// Per-lane cycle: None takes the next queued alert, FadeIn runs it, and FadeOut waits
			/// for the fade-out tween whose callback sets the lane back to None. The update
			/// switches have no FadeOut case, so a lane does nothing while fading out.
			/// </summary>
			None	= 0,
			FadeIn,
			FadeOut,
		}
		private State			_stateAtTop = State.None;		//	このクラスの状態（最前面用）
		private State			_stateAtBottom = State.None;	//	このクラスの状態（最背面用）

		/// <summary>
		/// タイプ.
		/// </summary>
		public enum Type
		{
			Leader = 0,			//	リーダー交代
			Deathmatch,			//	デスマッチ報酬
			AllianceClass,		//	アライアンスクラスアップ（爵位アップ）
			Contents,			//	エイリアン（スイッチ型）孵化
			ContentsOpen,		//	コンテンツ開放
			Awakening,			//	アライアンス覚醒
			FieldBoss,		//イベント
			EnemyArea,
			RVRReady,
			GuildWar,			//	ギルド戦支配拠点集計（サーバーから来る文字のみ）
			RankerBuff,			//	[術]Rankerバフ

			/// <summary>
			/// Max is the count of real types; Awake loops from 0 up to it, so any new type must be
			/// placed above Max.
			/// </summary>
			Max,
		}

		/// <summary>
		/// Holds only types whose prefab loaded and carried an AlarmPopupBase; each popup object is
		/// created once and reused for every alert of its type.
		/// </summary>
		Dictionary<Type, AlarmPopupBase>	_popupObjectDic = new Dictionary<Type, AlarmPopupBase>(Comparer.AlarmPopupManagerTypeComparer.Instance);

		/// <summary>
		/// The current popup is set by _showPopup and cleared only in the fade-out callback, so a
		/// non-null value also blocks the next dequeue on that lane.
		/// </summary>
		AlarmPopupBase _currentPopupAtBottom = null;
		Queue<PopupData> 					_reservedAlarmListAtTop = new Queue<PopupData>();

		AlarmPopupBase _currentPopupAtTop = null;
		Queue<PopupData> 					_reservedAlarmListAtBottom = new Queue<PopupData>();


		/// <summary>
		/// Cleared by Pause; while false, update returns at once, but the Add methods still
		/// enqueue, so alerts accumulate and play after Resume.
		/// </summary>
		private bool _isEnable = true;

		void Awake()
		{
			//	---------------------------------------------------
			//	２つのルート：最背面
			GameObject rootBottom = new GameObject();
			rootBottom.name = "BottomPopupRoot";
			rootBottom.transform.SetParent(gameObject.transform);
			// Fetches or adds the UIPanel whose alpha the fade tweens drive for this whole lane.
			_rootPanelBottom = rootBottom.GetOrAddComponent<UIPanel>();
			_rootPanelBottom.depth = 995;
			//	---------------------------------------------------
			//	２つのルート：最前面
			GameObject rootAtTop = new GameObject();
			rootAtTop.name = "TopPopupRoot";
			rootAtTop.transform.SetParent(gameObject.transform);
			_rootPanelTop = rootAtTop.GetOrAddComponent<UIPanel>();
			_rootPanelTop.depth = 625;	//	DWindowの後ろに
			//	---------------------------------------------------
			//	レイヤー設定
			NGUITools.SetLayer(gameObject, LayerMask.NameToLayer("NGUI_UI"));
			//	---------------------------------------------------
			//	プレファブのレジスト
			for (int i = 0; i < (int)Type.Max; ++i)
			{
				// Null for a type with no prefab name, a failed load or no AlarmPopupBase; such
				// types stay out of the dictionary and their alerts are dropped by _showPopup.
				AlarmPopupBase popupObj = _createPopupObj((Type)i);
				if (popupObj != null)
				{
					_popupObjectDic.Add((Type)i, popupObj);
				}
			}
		}

		/// <summary>
		/// 表示.
		/// </summary>
		public void Show()
		{
			transform.localPosition = Vector3.zero;
		}

		/// <summary>
		/// 非表示.
		/// </summary>
		public void Hide()
		{
			// Moves the object off screen instead of deactivating it, so popup objects, queues and
			// states keep their values.
			transform.localPosition = new Vector3(-10000.0f, 0.0f, 0.0f);
		}

		//	敵勢力アラート（エリア）
		public void AddEnemyAreaAlert(AllianceType enemyAlliance)
		{
			if (!_enableCheck())
				return;
			
			// Type picks the reused popup object and Params carries the arguments by position, so
			// the order here is the order that popup's Show receives them in.
			PopupData data = new PopupData();
			data.Type = Type.EnemyArea;
			data.Params = new object[1];
			data.Params[0] = enemyAlliance;
			// Top-lane types are EnemyArea, FieldBoss, GuildWar, RVRReady, ContentsOpen and
			// RankerBuff, the same ones _createPopupObj parents under the top panel.
			_reservedAlarmListAtTop.Enqueue( data );
		}

		//	イベントボス登場アラート
		public void AddFieldBossAlert( string bossInfo, bool isRaidBoss, string portraitName)
		{
			if (!_enableCheck())
				return;
			
			PopupData data = new PopupData();
			data.Type = Type.FieldBoss;
			data.Params = new object[3];
			data.Params[0] = bossInfo;
			data.Params[1] = isRaidBoss;
			data.Params[2] = portraitName;
			_reservedAlarmListAtTop.Enqueue( data );
		}

		public void AddGuildWar( string text )
		{
			if (!_enableCheck())
				return;
			
			PopupData data = new PopupData();
			data.Type = Type.GuildWar;
			data.Params = new object[1];
			data.Params[0] = text;
			_reservedAlarmListAtTop.Enqueue( data );
		}

		//	レイドウォーまもなくアラート
		public void AddRVRReadyAlert(AlertPopup_RVRReady.ALERT_STATE alertState, string layerName, string layerIconName, int minute, int textTabeID, string contentsName)
		{
			if (!_enableCheck())
				return;
			
			PopupData data = new PopupData();
			data.Type = Type.RVRReady;
			data.Params = new object[6];
			data.Params[0] = alertState;
			data.Params[1] = layerName;
			data.Params[2] = layerIconName;
			data.Params[3] = minute;
			data.Params[4] = textTabeID;
			data.Params[5] = contentsName;
			_reservedAlarmListAtTop.Enqueue( data );
		}

		//	パーティーオーダー達成お知らせ用
		public void AddContentsOpenAlarm( string icon, string menuName, string contentsName, string openMessage )
		{
			if (!_enableCheck())
				return;
			
			PopupData data = new PopupData();
			data.Type = Type.ContentsOpen;
			data.Params = new object[4];
			data.Params[0] = icon;
			data.Params[1] = menuName;
			data.Params[2] = contentsName;
			data.Params[3] = openMessage; 
			_reservedAlarmListAtTop.Enqueue( data );
		}

		//	コンテンツ報酬取得お知らせ用
		public void AddContentsAcquireAlarm(string name, string iconName, string helpMsg)
		{
			if (!_enableCheck())
				return;
			
			PopupData data = new PopupData();
			data.Type = Type.Contents;
			data.Params = new object[3];
			data.Params[0] = name;
			data.Params[1] = iconName;
			data.Params[2] = helpMsg;		//	helpMsg... 備考演出に必要
			// Bottom-lane types are Contents, Leader, Deathmatch and AllianceClass, which
			// _createPopupObj parents under the bottom panel.
			_reservedAlarmListAtBottom.Enqueue( data );
		}

		//	リーダー委譲お知らせ用
		public void AddLeaderAlaram()
		{
			if (!_enableCheck())
				return;
			
			PopupData data = new PopupData();
			data.Type = Type.Leader;
			// Show receives an empty array for this type rather than null.
			data.Params = new object[0];
			_reservedAlarmListAtBottom.Enqueue( data );
		}

		//	デスマッチ報酬取り逃げお知らせ用
		public void AddDeathmatchRewardAlaram( int rewardID, string rankInfo )
		{
			if (!_enableCheck())
				return;
			
			PopupData data = new PopupData();
			data.Type = Type.Deathmatch;
			data.Params = new object[2];
			data.Params[0] = rewardID;
			data.Params[1] = rankInfo;
			_reservedAlarmListAtBottom.Enqueue( data );
		}

		//	爵位昇格
		public void AddAllianceClassUpAlaram( string iconFront, string iconBack, string className, bool isPeerageUp = true)
		{
			if (!_enableCheck())
				return;
			
			PopupData data = new PopupData();
			data.Type = Type.AllianceClass;
			data.Params = new object[4];
			data.Params[0] = iconFront;
			data.Params[1] = iconBack;
			data.Params[2] = className;
			data.Params[3] = isPeerageUp;	//	爵位アップの通知か、序列アップの通知か
			_reservedAlarmListAtBottom.Enqueue( data );
		}

		//	[術]Rankerバフの告知（リベンジ）
		public void AddRankerBuffAlaram( string textPath, string message )
		{
			if (!_enableCheck())
				return;
			
			PopupData data = new PopupData();
			data.Type = Type.RankerBuff;
			data.Params = new object[2];
			data.Params[0] = textPath;
			data.Params[1] = message;
			_reservedAlarmListAtTop.Enqueue( data );
		}

		/// <summary>
		/// Alerts raised while power save mode is on are discarded, not deferred, so they do not
		/// appear once it is turned off.
		/// </summary>
		private bool _enableCheck()
		{
			if (Logic.PowerSaveMode.IsPowerSaveModeOn())
				return false;		//	電力節約モード中は表示しない
			
			return true;
		}
		
		/// <summary>
		/// 全クリア.
		/// </summary>
		public void Clear()
		{
			foreach( KeyValuePair<Type,AlarmPopupBase> pair in _popupObjectDic )
			{
				// Destroys every popup object and empties the dictionary; queued alerts stay in
				// the queues and are dropped by _showPopup because their types are gone.
				UnityEngine.Object.DestroyImmediate( pair.Value.gameObject );
			}
			_popupObjectDic.Clear();
		}

		/// <summary>
		/// 更新.
		/// </summary>
		/// <param name="elasped_time"></param>
		private void _updatePopupUIAtBottom( float elasped_time )
		{
			switch( _stateAtBottom )
			{
			case State.None:
				// A lane shows at most one new alert per frame, and only after the previous
				// popup's fade-out callback has cleared it.
				if( _currentPopupAtBottom != null ) break;
				if( _reservedAlarmListAtBottom.Count == 0 ) break;
				_showPopup( _reservedAlarmListAtBottom.Dequeue(),
				            ref _stateAtBottom, ref _currentPopupAtBottom, _tweenAlphaBottom, _rootPanelBottom );
				break;
			case State.FadeIn:
				if( ! _touched )
				{
					// Either mouse button held during FadeIn sets _touched, which the top lane
					// also reads and every _showPopup resets.
					if( Input.GetMouseButton( 0 ) || Input.GetMouseButton( 1 ) )
					{
						_touched = true;
					}
				}

				if( _touched )
				{
					// With the base Skip, _finish_time becomes the current _remain_time, so the
					// next UpdatePopup drops below it and marks the popup finished. Example:
					// remain 2.0, Skip sets finish 2.0, an update of 0.016 gives 1.984 <= 2.0.
					_currentPopupAtBottom.Skip();
				}

				// IsFinished is checked before UpdatePopup, so the popup is hidden in the frame
				// after the update that finished it.
				if( _currentPopupAtBottom.IsFinished() )
				{
					_hidePopupAtBottom();
				}
				else
				{
					_currentPopupAtBottom.UpdatePopup( elasped_time );
				}
				break;
			}
		}

		/// <summary>
		/// 更新.
		/// </summary>
		/// <param name="elasped_time"></param>
		private void _updatePopupUIAtTop( float elasped_time )
		{
			// Same cycle as the bottom lane, using the top queue, current popup, tween and panel.
			switch( _stateAtTop )
			{
			case State.None:
				if( _currentPopupAtTop != null ) break;
				if( _reservedAlarmListAtTop.Count == 0 ) break;
				_showPopup( _reservedAlarmListAtTop.Dequeue(),
				           ref _stateAtTop, ref _currentPopupAtTop, _tweenAlphaTop, _rootPanelTop );
				break;
			case State.FadeIn:
				if( ! _touched )
				{
					if( Input.GetMouseButton( 0 ) || Input.GetMouseButton( 1 ) )
					{
						_touched = true;
					}
				}
				
				if( _touched )
				{
					_currentPopupAtTop.Skip();
				}
				
				if( _currentPopupAtTop.IsFinished() )
				{
					_hidePopupAtTop();
				}
				else
				{
					_currentPopupAtTop.UpdatePopup( elasped_time );
				}
				break;
			}
		}

		/// <summary>
		/// 更新(再定義).
		/// </summary>
		/// <param name="elasped_time"></param>
		public void update( float elasped_time )
		{
			// Called from outside with the elapsed seconds; Unity does not call it as its Update
			// message because the name is lowercase. The bottom lane is processed before the top
			// lane each frame.
			if( ! _isEnable ) return;

			//	最背面の更新
			_updatePopupUIAtBottom( elasped_time );
			
			//	最前面の更新
			_updatePopupUIAtTop( elasped_time );
		}

		/// <summary>
		/// ポップアップ生成.
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private AlarmPopupBase _createPopupObj( Type type )
		{
			// Maps each type to its prefab name; any value not listed, such as Max, yields null
			// before anything is loaded.
			string prefabName = string.Empty;
			switch( type )
			{
			case Type.Leader:
				prefabName = "UIPrefab_AlarmPopup_Leader";
				break;
			case Type.Deathmatch:
				prefabName = "UIPrefab_AlarmPopup_Deathmatch";
				break;
			case Type.AllianceClass:
				prefabName = "UIPrefab_AlarmPopup_AllianceClass";
				break;
			case Type.Contents:
				prefabName = "UIPrefab_AlarmPopup_Contents";
				break;
			case Type.ContentsOpen:
				prefabName = "UIPrefab_AlarmPopup_ContentsOpen";
				break;
			case Type.Awakening:
				prefabName = "UIPrefab_AlarmPopup_Awakening";
				break;
			case Type.EnemyArea:
				prefabName = AlertPopup_EnemyArea.PrefabName;
				break;
			case Type.FieldBoss:
				prefabName = AlertPopup_FieldBoss.PrefabName;
				break;
			case Type.RVRReady:
				prefabName = AlertPopup_RVRReady.PrefabName;
				break;
			case Type.GuildWar:
				prefabName = AlertPopup_GuildWar.PrefabName;
				break;
			case Type.RankerBuff:
				prefabName = AlarmPopup_RankerMessage.PrefabName;
				break;
			default:
				return null;
			}

			//	プレファブ生成
			GameObject obj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs", prefabName, false) as GameObject;
			if (obj == null) return null;

			switch( type )
			{
			case Type.EnemyArea:
			case Type.FieldBoss:
			case Type.ContentsOpen:
			case Type.RVRReady:
			case Type.GuildWar:
			case Type.RankerBuff:
				obj.transform.SetParent( _rootPanelTop.gameObject.transform );
				// These four are placed 200 units above the top root's centre; EnemyArea and
				// ContentsOpen keep the position they had.
				if( type == Type.FieldBoss || type == Type.RVRReady || type == Type.GuildWar || type == Type.RankerBuff )
				{
					obj.transform.localPosition = new Vector3( 0.0f, 200.0f, 0.0f );
				}
				break;
			default:
				obj.transform.SetParent( _rootPanelBottom.gameObject.transform );
				obj.transform.localPosition = Vector3.zero;
				break;
			}
			obj.transform.localRotation = Quaternion.identity;
			// Kept inactive until the popup's own Show runs; its Hide is what the fade-out
			// callback calls.
			obj.SetActive(false);

			//	スクリプトを取得 
			AlarmPopupBase alarmPopup = obj.GetComponent<AlarmPopupBase>();
			if( alarmPopup == null )
			{
				// An object without AlarmPopupBase is destroyed so nothing unusable stays under
				// the root panels.
				UnityEngine.Object.DestroyImmediate( obj );
				return null;
			}

			return alarmPopup;
		}

		private UIPanel _rootPanelBottom;
		private TweenAlpha _tweenAlphaBottom = null;
		private UIPanel _rootPanelTop;
		private TweenAlpha _tweenAlphaTop = null;

		/// <summary>
		/// 表示.
		/// </summary>
		/// <param name="popupData"></param>
		/// <param name="state"></param>
		/// <param name="currentPopup"></param>
		/// <param name="tween"></param>
		/// <param name="panel"></param>
		void _showPopup( PopupData popupData, ref State state, ref AlarmPopupBase currentPopup, TweenAlpha tween, UIPanel panel )
		{
			// An unknown type is dropped before the state changes, so the lane stays in None and
			// can take the next alert.
			if( state != State.None ) return;
			if( ! _popupObjectDic.ContainsKey( popupData.Type ) ) return;

			state = State.FadeIn;

			currentPopup = _popupObjectDic[popupData.Type];
			currentPopup.Show( popupData.Params );

			// Cleared for each new popup so a touch during the previous popup does not carry over
			// and skip this one.
			_touched = false;

			panel.alpha = 0.0f;
			// The zero-duration tween snaps the panel to fully transparent, then the second fades
			// it to opaque over 0.3 seconds.
			tween = TweenAlpha.Begin( panel.gameObject, 0.0f, 0.0f, 0.0f );
			tween = TweenAlpha.Begin( panel.gameObject, 0.3f, 1.0f, 0.0f );
			tween.onFinished.Clear();
		}

		//	最背面
		//	非表示
		void _hidePopupAtBottom()
		{
			// Acts once per popup: a call while already in FadeOut returns, so only one hide
			// callback is added.
			if( _stateAtBottom != State.FadeIn ) return;
			_stateAtBottom = State.FadeOut;

			// Fades the whole bottom panel, and with it the current popup, to transparent over 0.3
			// seconds.
			_tweenAlphaBottom = TweenAlpha.Begin( _rootPanelBottom.gameObject, 0.3f, 0.0f, 0.0f );
			
			_tweenAlphaBottom.onFinished.Add( new EventDelegate(() =>
			{
				// Only here does the lane return to None and release its popup, so the next queued
				// alert waits for the fade-out to complete.
				_stateAtBottom = State.None;
				_currentPopupAtBottom.Hide();
				_currentPopupAtBottom = null;
			}));
		}

		//	最前面
		//	非表示
		void _hidePopupAtTop()
		{
			// Same steps as _hidePopupAtBottom, applied to the top lane's state, panel and popup.
			if( _stateAtTop != State.FadeIn ) return;
			_stateAtTop = State.FadeOut;

			_tweenAlphaTop = TweenAlpha.Begin( _rootPanelTop.gameObject, 0.3f, 0.0f, 0.0f );

			_tweenAlphaTop.onFinished.Add( new EventDelegate(() =>
			{
				_stateAtTop = State.None;
				_currentPopupAtTop.Hide();
				_currentPopupAtTop = null;
			}));
		}
		
		/// <summary>
		/// 一時停止.
		/// </summary>
		public void Pause()
		{
			// Leaves queues, lane states and any running tween as they are; each lane continues
			// from where it stopped once Resume re-enables update.
			Hide();
			_isEnable = false;
		}
		
		/// <summary>
		/// 再生.
		/// </summary>
		public void Resume()
		{
			Show();
			_isEnable = true;
		}
		
		/// <summary>
		/// ポップアップ・データクラス.
		/// </summary>
		public class PopupData
		{
			/// <summary>
			/// Params is untyped; its length and order are fixed by the Add method that builds each
			/// Type.
			/// </summary>
			public Type 		Type;
			public object[]		Params;
		}
		
#region 初期化
		/// <summary>
		/// Read by both lanes: a press while either lane is fading in makes every lane in FadeIn
		/// skip its popup until the next _showPopup clears it.
		/// </summary>
		private bool	_touched = false;	//	タッチされたことがあるかどうか.
#endregion
	}
}
