using System.Collections.Generic;
using PO;
using PO.UI;
using UnityEngine;

/// <summary>
/// Plays every clip of the given Animation as one chain of steps. Each step ends at a clip event
/// time, and each step can have its own callback.
/// </summary>
public class DungeonResult_AnimationController : MonoBehaviour
{
	/// <summary>The steps of a result animation with a start, a held end and an idle end.</summary>
	public enum AniStep { Start, End, IdleEnd }

	#region inspector member
	[SerializeField] private GameObject 	_objSkipAniButton;
	#endregion member

	#region private member
	private Animation						_animation			= null;
	private List<string>					_aniNames			= new List<string>();
    private string							_currentAniName		= string.Empty;
    private int								_currentAniIndex	= 0;
    private List<System.Action>             _aniStepEvents      = new List<System.Action>();
    private List<float>                     _aniStepEndTime     = new List<float>();
	private int								_currentAniStep		= 0;
    private int                             _enumMax            = 0;
	#endregion private member

	#region system method
	private void Awake()
	{
		ButtonHandler.Click( _objSkipAniButton, _SkipAni );
	}
	#endregion system method
	
	#region main method
    public void PlayFirstAni()
    {
        if( 0 < _aniNames.Count )
        {
            _currentAniIndex  = 0;
            _currentAniName		= _aniNames[0];
            _currentAniStep		= 0;
            _animation.Play( _currentAniName );
        }
    }
    /// <summary>
    /// 애니메이션 초기화
    /// </summary>
    /// <param name="animation"></param>
    public void         InitAniData( Animation animation )
    {
        if( animation == null )
        {        
            return;
        }
        _Refresh();
		_animation = animation;
        foreach( AnimationState state in _animation )
        {
            _aniNames.Add( state.name );
            AnimationClip      clip = state.clip;
            var				   evtCount = clip.events.Length;
            // Adds an end event at clip.length unless the last event already sits at or past it,
            // so every clip's tail counts as a step and reaching it advances play.
            if( evtCount == 0 || clip.events[evtCount - 1].time < clip.length )
            {
                AnimationEvent evt = new AnimationEvent();
                evt.functionName = "CallbackAniStepEnd";
                evt.time = clip.length;
                clip.AddEvent( evt );
                evtCount += 1;
            }
            for( int i = 0; i < evtCount; ++i )
            {
                // End times from all clips go into one flat list, so times restart at each clip
                // boundary. For example, events at 2 and 5 in clip A and 3 in clip B give [2, 5,
                // 3].
                _aniStepEndTime.Add( clip.events[i].time );
            }
        }
        PlayFirstAni();
        // Pads the callback list with one null slot per step, so AddAniStepEndCallback can set a
        // slot by index. This must run after all end times are collected.
        _SetEnumMax( _aniStepEndTime.Count );
    }

    /// <summary>
    /// 등록할 애니메이션 이벤트 개수
    /// </summary>
    /// <param name="enumMax"></param>
    private void        _SetEnumMax( int enumMax )
    {
        _enumMax = enumMax;
        for( int i = 0; i < enumMax; ++i )
        {
            _aniStepEvents.Add( null );
        }    
    }

    /// <summary>
    /// 전체 애니메이션 길이 리턴
    /// </summary>
    public  int GetMaxAniStep()
    {
        return _enumMax;
    }

    /// <summary>
    /// 해당 단계 애니메이션 길이 리턴
    /// >> 예) 0단계: index 0에 0~10 >> 해당 단계 시간 10
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public  float       GetCurAniStepRangeSecond( int index )
    {
        if( _aniStepEndTime.Count <= index )
        {
            return 0;
        }
        if( index == 0 )
        {
            return _aniStepEndTime[index];
        }
        float prev = _aniStepEndTime[index - 1];
        float curr = _aniStepEndTime[index];
        // A step whose clip differs from the previous step's clip is the first step of a new clip,
        // which is measured from zero. With [2, 5, 3], index 2 returns 3.
        if( _GetClipIndexOfStep( index - 1 ) != _GetClipIndexOfStep( index ) )
        {
            return curr;
        }
        return curr - prev;
    }

    public  void        Pause()
    {
        if( _animation == null )
        {
            return;
        }
        // Once play is past the last step, this only moves time to just before the last end.
        // Otherwise it parks the clip on the current step's end and stops it.
        if( _aniStepEndTime.Count <= _currentAniStep )
        {
            int prevEvtIndex = _currentAniStep - 1;
            if( _aniStepEndTime.Count > prevEvtIndex && 0 <= prevEvtIndex )
            {
                _animation[_currentAniName].time = _aniStepEndTime[prevEvtIndex] - 0.1f;
            }
            _currentAniStep = _aniStepEndTime.Count;
        }
        else
        {
            _animation[_currentAniName].time = _aniStepEndTime[_currentAniStep];
            _animation.enabled = false;
        }
    }

    public  void        Resume()
    {
        _animation.enabled = true;
    }
    /// <summary>
    /// 모션별로 markup해둔 점에서 실행할 메서드 정의. parameter로 넣어준 object를 실행. index로 특정 단계만 발동 가능
    /// 예) 3단계: 3단계에  3개의 추가연출
    /// >> AddAniStepEndCallback([인덱스], MotionAction.ActionFunc())
    /// >> AddAniStepEndCallback([인덱스], MotionAction.OpenPopup(""))
    /// >> AddAniStepEndCallback([인덱스], MotionAction.OpenPopup(""))
    /// 특정 인덱스 지정할 경우 >> AddAniStepEndCallback( 5, () =%  StartCoroutine(PopupData("|some_path|/WaveClearPopup.prefab")) );
    /// </summary>
    /// <param name="index">
    /// -1: target list에 add. 시간 순으로 뒤에 붙는 형식
    /// 0~ : 해당 인덱스 값에 고유하게 넣는 경우. list size보다 크거나 같으면 무시.
    /// </param>
    /// <param name="action"></param>
    public  void        AddAniStepEndCallback( int index = -1, System.Action action = null )
    {
        // Indices at or beyond the step count are ignored. With -1 the callback takes the first
        // step, in time order, that has none yet; when every step has one it is ignored.
        if( _aniStepEvents.Count <= index )
        {
            return;
        }
        if( index == -1 )
        {
            index = _aniStepEvents.IndexOf( null );
            if( index != -1 )
            {
                _aniStepEvents[index] = action;
            }
        }
        else
        {
            _aniStepEvents[index] = action;
        }
    }
    /// <summary>
    /// 지정한 단계에 도달했을 때
    /// </summary>
	private void        _AniStepEnd()
    {
        if( _aniStepEvents.Count <= _currentAniStep )
        {
            return;
        }
        if( _aniStepEvents[_currentAniStep] != null )
        {
            _aniStepEvents[_currentAniStep].Invoke();
        }
    }
    /// <summary>
    /// Called by name from the events added in InitAniData. The finished step's callback runs
    /// before the step counter moves on.
    /// </summary>
    public  void        CallbackAniStepEnd()
    {
        _AniStepEnd();
		_NextAniStep();
    }
	/// <summary>
	/// 애니메이션을 특정 단계까지 스킵
	/// 예) 3단계에서 나가는 애니메이션이 있는 모션에서, 현재 1단계인 상태에서 강제로 스킵했어도 3단계의 나가는 애니메이션까지 출력되도록 함
	/// </summary>
	/// <param name="targetStep"></param>
	public void			JumpToAniStep( int targetStep )
	{
		// Stops one step short so the target step's own animation still plays. From step 1 to step
		// 3 the loop runs once: step 2 is entered and its end is jumped to. The callbacks of steps
		// advanced here are not invoked.
		int total = targetStep - _currentAniStep - 1;
		for( int step = 0; step < total; ++step )
		{
			_NextAniStep();
            _SkipAni( null );
		}
	}
    public  void        SkipAni( int count = 1 )
    {
        for( int i = 0; i < count; ++i )
        {
            _SkipAni2();
        }
    }
    public  void        NextAniStep()
    {
        _NextAniStep();
    }
    private void        _NextAniStep()
    {
        if( _animation == null )
        {
            return;
        }
        // Pinning the counter to the step count marks play as finished for Pause and the skip
        // methods.
        if( _aniStepEndTime.Count <= _currentAniStep + 1 )
        {
            _currentAniStep     = _aniStepEndTime.Count;
            return;
        }
        _currentAniStep++;
        // The next clip starts once the new step belongs to it. Otherwise
        // the counter advances within the same clip.
        if( _GetClipIndexOfStep( _currentAniStep ) != _currentAniIndex )
        {
            _currentAniIndex++;
            if( _aniNames.Count > _currentAniIndex )
            {
                _currentAniName	= _aniNames[_currentAniIndex];
                _animation.Play( _currentAniName, PlayMode.StopAll );
            }
        }
    }
    #endregion main method

    #region support method
    private void		_SkipAni( ButtonHandler touchedButton )
    {
        if( _animation == null )
        {
            return;
        }
        Resume();
        if( _aniStepEndTime.Count <= _currentAniStep )
        {
            int prevEvtIndex = _currentAniStep - 1;
            if( _aniStepEndTime.Count > prevEvtIndex && 0 <= prevEvtIndex )
            {
                // Lands 0.01 s before the end time so play still crosses that point.
                _animation[_currentAniName].time = _aniStepEndTime[prevEvtIndex] - 0.01f;
            }
            _currentAniStep = _aniStepEndTime.Count;
        }
        else
        {
	        // Stops 0.01 s short of the step end, while _SkipAni2 lands exactly on it.
	        _animation[_currentAniName].time = _aniStepEndTime[_currentAniStep] - 0.01f;
        }
    }

    /// <summary>
    /// 이전 모션 이벤트 호출후 애니메이션 Skip
    /// </summary>
    private void        _SkipAni2()
    {
        if( _animation == null )
        {        
            return;
        }
        Resume();
        if( _aniStepEndTime.Count <= _currentAniStep )
        {
            int prevEvtIndex = _currentAniStep - 1;
            if( _aniStepEndTime.Count > prevEvtIndex && 0 <= prevEvtIndex )
            {
                _animation[_currentAniName].time = _aniStepEndTime[prevEvtIndex];
            }
            _currentAniStep = _aniStepEndTime.Count;
        }
        else 
        {
            _animation[_currentAniName].time = _aniStepEndTime[_currentAniStep];
        }
    }
    private int _GetClipIndexOfStep( int step )
    {
        for( int i = 0; i < _aniNames.Count; ++i )
        {
            int count = _animation[_aniNames[i]].clip.events.Length;
            if( step < count )
            {
                return i;
            }
            step -= count;
        }
        return _aniNames.Count - 1;
    }
    /// <summary>
    /// Empties all step data so a repeated InitAniData starts fresh rather than appending.
    /// </summary>
    private void _Refresh()
    {
        _currentAniName 	= null;
        _currentAniIndex    = 0;
        _currentAniStep     = 0;
        _aniStepEndTime.Clear();

        for( int i = 0; i < _aniNames.Count; ++i )
        {
            _aniNames[i] = null;
        }
        _aniNames.Clear();    
        for( int i = 0; i < _aniStepEvents.Count; ++i )
        {
            _aniStepEvents[i] = null;
        }
        _aniStepEvents.Clear();
    }
    private void OnDestroy()
    {
        _Refresh();

        _objSkipAniButton = null;
        _animation = null;
        _currentAniName = null;
        _aniNames = null;
        _aniStepEndTime = null;
        _aniStepEvents = null;
    }
    #endregion support method
}
