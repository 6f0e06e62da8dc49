/*
 * Plays a dubbing sound named _soundName plus the cutscene sound code from Options, and stops it
 * when the event is stopped. Initialize records the cutscene object only outside preview, and Stop
 * needs that object, so a stop during preview does nothing. The held sound handle stops a
 * restarted cutscene from starting the sound again until Stop clears the handle.
 */
using UnityEngine;
using PO;
using CinemaDirector;

namespace CinemaDirector
{
/// <summary>
/// 더빙 사운드를 Actor에 맞게 플레이한다.
/// </summary>
[CutsceneItemAttribute("ProjectOne", "Play Sound Dubbing", CutsceneItemGenre.ActorItem)]
public sealed class CDPlaySoundDubbing : CinemaActorEvent
{
    [SerializeField]
    private string _soundName = string.Empty;

    /// <summary>
    /// Set only by Initialize outside preview; Stop returns early while it is null.
    /// </summary>
    private GameObject _cutsceneObj;
    /// <summary>
    /// The playing handle. Non-null means the sound was already started, and only Stop clears it.
    /// </summary>
    private PO.SoundHelper _currentSound;

    public override void Initialize()
    {
        base.Initialize();

        if (Cutscene == null)
        {
            return;
        }

        // 컷씬툴 재생 중
        if (Cutscene.State == Cutscene.CutsceneState.PreviewPlaying)
        {
            return;
        }

        _cutsceneObj = Cutscene.gameObject;
    }

    public override void Trigger(GameObject Actor)
    {
        // 컷씬툴 재생 중
        if (Cutscene.State == Cutscene.CutsceneState.PreviewPlaying)
        {
            return;
        }

        // 컷씬 스킵
        if (Cutscene.TouchedSkip)
        {
            return;
        }

        // 컷씬이 재시작 하지만 사운드는 단일로 한번만 재시작 해야 한다. 
        if(_currentSound != null)
        {
            return;
        }

        // 언어에 맞춰서 설정하자
        string soundNameWithCutsceneRootOption = _soundName + Options.GetSoundCode(Options.SoundCodeType.Cutscene);
        _currentSound = PO.SoundHelper.startSound(soundNameWithCutsceneRootOption, null);
    }

    public override void Stop()
    {
        base.Stop();

        if (_cutsceneObj == null)
        {
            return;
        }

        if (Cutscene == null)
        {
            return;
        }

        // 컷씬툴 재생 중
        if (Cutscene.State == Cutscene.CutsceneState.PreviewPlaying)
        {
            return;
        }

        // 더빙 사운드 끊기
        if (Singleton<SoundManager>.Instance != null && _currentSound != null)
        {
            _currentSound.stop();
            _currentSound = null;
        }
    }
}
}
