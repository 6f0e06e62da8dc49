/*
 * Pauses the cutscene and hands playback of a movie file with subtitles to the MovieManager, which
 * resumes the cutscene through callbacks. The first callback resumes the cutscene and fires
 * OnMovieReady. The second can hide the loading screen and force a skip of the cutscene. Both
 * failure callbacks resume the cutscene and record the failure, so Stop can clear the fading
 * cover. Nothing runs while the cutscene is being previewed in the tool.
 */
using System;
using UnityEngine;
using PO;
using PO.UI;
using CinemaDirector;

namespace CinemaDirector
{
/// <summary>
/// 무비를 재생해준다.
/// </summary>
[CutsceneItemAttribute("ProjectOne", "Play Movie", CutsceneItemGenre.GlobalItem)]
public sealed class CDPlayMovie : CinemaGlobalEvent
{
    [SerializeField]
    private string movieFileName;

    [SerializeField]
    private string subTitlesFileName;

    [SerializeField]
    private bool _isHideLoading;

    [SerializeField]
    private bool _isForceCutSceneSkip;

    /// <summary>
    /// Passed to MovieManager.Play as the skip start time.
    /// </summary>
    [SerializeField]
    private float _SkipStartTime = 3.0f;

    public Action OnMovieReady; // 무비가 Loading이 끝나서 준비된 후 동작해야 할때

    /// <summary>
    /// Set after the first Trigger, so passing this event again does not restart the movie. It is
    /// set even when no MovieManager exists.
    /// </summary>
    private bool isProcessed;
    private bool _movieLoadFailed;
    private float _defaultDurationTimeSec;

    public override void Trigger()
    {
        if (Cutscene == null)
        {
            return;
        }

        // 컷씬툴 재생 중
        if(Cutscene.State == Cutscene.CutsceneState.PreviewPlaying)
        {
            return;
        }

        _defaultDurationTimeSec = Cutscene.Duration;

        if (isProcessed)
        {
            return;
        }

        if (Singleton<MovieManager>.Instance != null)
        {
            // 시네마틱이 끝나고 잠시 출력되는 컷신 파워쉐이브 이펙트때문에.
            UIPanel cutsceneUIPanel = Cutscene.transform.parent.GetComponentInChildren<UIPanel>();
            // A UIPanel under the cutscene's parent is moved to the movie depth.
            if (cutsceneUIPanel != null)
            {
                cutsceneUIPanel.depth = Constants.DEPTH_MOVIE;
            }

            // The cutscene is paused before the movie starts, so its timeline waits until one of
            // the callbacks calls Play.
            Cutscene.Pause();
            Singleton<MovieManager>.Instance.Play(
                                null,
                                movieFileName,
                                subTitlesFileName,
                                PO.UI.Manager.Layer.TOP,
                                Constants.DEPTH_MOVIE,
                                false,
                                false,
                                true,
                                true,
                                _SkipStartTime,
                                () =>
                                {
                                    // Resumes the timeline, then notifies any OnMovieReady
                                    // listener.
                                    Cutscene.Play();

                                    if (OnMovieReady != null)
                                    {
                                        OnMovieReady();
                                    }
                                },
                                () =>
                                {
                                    if (_isHideLoading)
                                    {
                                        SingletonMB<Loading>.Instance.Hide();
                                    }

                                    if (_isForceCutSceneSkip)
                                    {
                                        Cutscene.IsSkippable = true;
                                        Cutscene.Skip();
                                    }
                                },
                                _CallbackMovieLoadFailed,
                                _CallbackMovieLoadFailed);

        }

        isProcessed = true;
    }

    public override void Stop()
    {
        base.Stop();

        if (Cutscene == null)                           return;

        if (Cutscene.State == Cutscene.CutsceneState.PreviewPlaying)        return;

        // Stops the movie manager's playback. After a failed load the fading cover is also hidden
        // at once, with zero duration.
        if (Singleton<MovieManager>.Instance != null)
        {
            Singleton<MovieManager>.Instance.Stop();
        }

        // 로딩이 실패했으메
        if (_movieLoadFailed)
        {
            Singleton<PO.UI.Manager>.Instance.HideFadingCover(0f);
        }
    }

    /// <summary>
    /// Resumes the cutscene even though the movie failed, so the timeline continues; the flag lets
    /// Stop remove the fading cover later.
    /// </summary>
    void _CallbackMovieLoadFailed()
    {
        if (_isHideLoading)
        {
            SingletonMB<Loading>.Instance.Hide();
        }

        // 에러가 나도 의심없이 처리 시켜 준다.
        Cutscene.Play();
        _movieLoadFailed = true;
    }
}
}
