/*
 * Shows a quest chapter banner that fades in, stays for a configured time and fades out. Show
 * fills three labels from string-table rows 0, 1 and 2 of the chapter ID, starts the fade-in and
 * arms a countdown. The per-frame update decrements that countdown, and when it reaches zero a
 * 0.35 s fade-out runs. The finish handler of the fade-out deactivates the widget and fires the
 * caller's callback once.
 */
using UnityEngine;
using System;

namespace PO.UI
{
	public class WigQuestChapter : Widget
	{
		[SerializeField]
		UIPanel					_panel;
		[SerializeField]
		TweenAlpha 				_tweenAlpha;
		[SerializeField]
		UILabel					_chapter;
		[SerializeField]
		UILabel					_mainTitle;
		[SerializeField]
		UILabel					_subTitle;

		private System.Action	_finishCallback;
		private float			_fadeTimer;
		private float			_fade_in_time;

		public WigQuestChapter():base(PO.UpdateType.Update){}

		protected override void Awake()
		{
			base.Awake();
			gameObject.SetActive(false);
			// The editor-set tween duration is saved here because the fade-out overwrites
			// _tweenAlpha.duration; fade-ins restore it from this field.
			_fade_in_time = _tweenAlpha.duration;
		}

		public override void update(float elapsed_time)
		{
			// The timer is zero while idle, so hiding triggers only once per Show, on the frame it
			// first drops to zero or below.
			if (_fadeTimer > 0f)
			{
				_fadeTimer -= elapsed_time;
				if (_fadeTimer <= 0f)
				{
					_Hide();
				}
			}
		}

		public void Show(PParam3.PParamData_One.Data_QuestChapter data, System.Action finishCallback)
		{
			// Alpha starts at 0 so the widget stays invisible until the fade-in raises it.
			_panel.depth = 970;
			_panel.alpha = 0;
			gameObject.SetActive(true);
			
			_finishCallback = finishCallback;

			_chapter.text = StringTable.GetString((int)PParam._Table_ID.QuestChapter, 0, data.ID);
			_mainTitle.text = StringTable.GetString((int)PParam._Table_ID.QuestChapter, 1, data.ID);
			_subTitle.text = StringTable.GetString((int)PParam._Table_ID.QuestChapter, 2, data.ID);
						
			_Animation(true);

			SoundHelper.startSound( "SndUI_Chapter_Title_Loop" );

			_fadeTimer = Config.QuestChapterUI_OpenDuration;
		}
		
		private void _Animation(bool isShow)
		{
			// Clearing first stops an earlier hide handler from firing at the end of a new
			// fade-in.
			_tweenAlpha.onFinished.Clear();
			if (isShow)
			{
				_tweenAlpha.duration = _fade_in_time;
				_tweenAlpha.from = 0;
				_tweenAlpha.to = 1;
			}
			else
			{
				_tweenAlpha.duration = 0.35f;
				_tweenAlpha.from = 1;
				_tweenAlpha.to = 0;
			}
			_tweenAlpha.ResetToBeginning();
			_tweenAlpha.ignoreTimeScale = false;
			_tweenAlpha.enabled = true;
		}
		
		private void _Hide()
		{						
			_Animation(false);
			// The handler is added after _Animation clears the list, so it runs only when this
			// fade-out ends.
			_tweenAlpha.onFinished.Add(new EventDelegate(()=>
			{
				gameObject.SetActive(false);		
				if (_finishCallback != null) 
				{ 
					_finishCallback(); 
					// The callback is nulled after the call, so a second hide cannot fire it
					// again.
					_finishCallback = null; 
				}
			}));	
		}
	}
}
