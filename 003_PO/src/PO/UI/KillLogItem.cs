/*
 * Drives one kill-log entry. Show fills in the killer and victim icons and names and plays the
 * appear tweens, and update counts its lifetime down while it is shown. Hide fades the entry out,
 * or hides it at once, and then reports its handle through the static HideCompleteCallback. A
 * caller polls IsTimeOver, calls Hide, and calls Clear to rewind the tweens before the item is
 * reused; Init supplies the handle that gets reported back.
 */
using UnityEngine;

namespace PO.UI
{
	/*
	 * 킬로그 단일 프리팹 컨트롤 
	 * WigKillLog / killLogManager 참고.
	 * killLogManager는 킬로그 큐관리하여 진행하도록 구성 
	 */
	public class KillLogItem : ManagedMonoBehaviour
	{
		/// <summary>
		/// Lifecycle: None is idle and reusable, Show is visible and timing, and Hiding is fading
		/// out. Only None accepts Show, and only Show accepts Hide.
		/// </summary>
		public enum State
		{
			None,
			Show,
			Hiding
		}
		
		[SerializeField] private TweenAlpha _tweenAlpha = null;
		
		[SerializeField] private TweenPosition _tweenPos = null;
		
		[SerializeField] private UISprite _killMarkIcon = null;
		
		[SerializeField] private UIUseResourceManagerTexture _killerIcon = null;
		
		[SerializeField] private UILabel _killerName = null;
		
		[SerializeField] private UIUseResourceManagerTexture _deadIcon = null;
		
		[SerializeField] private UILabel _deadName = null;
		
		private State _state = State.None;
		
		/// <summary>
		/// Stays -1 until Init is called; this is the value passed to HideCompleteCallback.
		/// </summary>
		private int _handle = -1;
		
		/// <summary>
		/// Seconds left before IsTimeOver reports true. It starts at 0, so an item that was never
		/// shown already reads as timed out.
		/// </summary>
		private float _hideTimer = 0.0f;

		/// <summary>
		/// Static and shared by every item, so one subscriber receives the handle of whichever item
		/// finished hiding.
		/// </summary>
		public static System.Action<int> HideCompleteCallback;
		
		
		public KillLogItem() : base(UpdateType.Update | UpdateType.WithAlwaysUpdate)
		{
		}

		public int Handle
		{
			get
			{
				return this._handle;
			}
		}
		
		public void Init(int handle)
		{
			this._handle = handle;
		}
		
		/// <summary>
		/// Rewinds both tweens and drops any pending fade-out handler while the object is briefly
		/// active, then leaves it inactive. It does not reset _handle.
		/// </summary>
		public void Clear()
		{
			this._hideTimer = 0.0f;
			this._state = State.None;
			this.gameObject.SetActive(true);
			this._tweenPos.ResetToBeginning();
			this._tweenAlpha.ResetToBeginning();
			this._tweenAlpha.onFinished.Clear();
			this.gameObject.SetActive(false);
		}


		/**
		 * Show 호출시 씬에 설정된 Sprite에 해당 이름을 설정합니다.
		 * 리소스 로드용이 아니라 UIAtlas에 별도 하드하게 집어넣어서 사용함. 
		 */
		public void Show(string IconName_KillMark, string IconName_killer, string heroName_killer, string IconName_dead, string heroName_dead)
		{
			// A second Show while the item is visible or fading is ignored, so a reused item must
			// reach None first.
			if (this._state != State.None)
				return;
			
			this._state = State.Show;
			this._hideTimer = Config.KillLog_Lifetime;
			this.gameObject.SetActive(true);
			this._killMarkIcon.spriteName = IconName_KillMark;
			
			this._killerIcon.mainTexture = ResourceManager.Instance.GetIcon(IconName_killer);
			this._killerName.text = heroName_killer;
			this._killerName.CalculateBounds();
			this._deadIcon.mainTexture = ResourceManager.Instance.GetIcon(IconName_dead);
			this._deadName.text = heroName_dead;
			this._deadName.CalculateBounds();
			// 나타나는 모션 
			this._tweenPos.duration = Config.KillLog_AppearDuration;
			this._tweenPos.ResetToBeginning();
			this._tweenPos.PlayForward();
			this._tweenAlpha.duration = Config.KillLog_AppearDuration;
			this._tweenAlpha.PlayForward();
			// Removes a completion handler left over from an earlier Hide, so only a later Hide
			// attaches one.
			this._tweenAlpha.onFinished.Clear();
			this._tweenAlpha.enabled = true;
		}

		public override void update(float elapsed_time)
		{
			// The timer runs only while shown; during Hiding it stays where it was.
			if (this._state != State.Show)
				return;
			
			if (this._hideTimer > 0.0f)
			{
				this._hideTimer -= elapsed_time;
				// Clamped at zero, e.g. 0.02 left minus a 0.05 frame gives 0, not -0.03.
				if (this._hideTimer <= 0.0f)
					this._hideTimer = 0.0f;
			}
		}
		
		public bool IsTimeOver()
		{
			return this._hideTimer <= 0.0f;
		}
		
		public void Skip()
		{
			// Makes IsTimeOver true at once without hiding anything; the caller still has to call
			// Hide.
			this._hideTimer = 0.0f;
		}
		
		/** 로그 감추기 
		 * @param immediatly true이면 No 모션 */
		public bool Hide(bool immediatly = false)
		{
			// Returns false unless the item is shown, so repeated Hide calls report the callback
			// only once.
			if (this._state != State.Show)
				return false;
			
			this._state = State.Hiding;

			if (immediatly)
			{
				this.gameObject.SetActive(false);
				this._state = State.None;
				if((null != HideCompleteCallback))
				{
					HideCompleteCallback(this._handle);
				}
			}
			else
			{
				this._tweenAlpha.duration = Config.KillLog_DisappearDuration;
				// Fades the alpha back over the disappear duration. The state returns to None only
				// inside the completion handler, so the item cannot be shown again until the fade
				// ends.
				this._tweenAlpha.PlayReverse();
				this._tweenAlpha.onFinished.Add(new EventDelegate(() =>
				{
					this.gameObject.SetActive(false);
					this._state = State.None;
					
					if((null != HideCompleteCallback))
					{
						HideCompleteCallback(this._handle);
					}
				}));
				this._tweenAlpha.enabled = true;
			}
			
			return true;
		}
	}
}
