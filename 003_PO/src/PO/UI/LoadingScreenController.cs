/*
 * Base loading screen. It keeps a percent label and progress bar up to date, plus a queue of
 * messages, each shown once progress reaches its percent. Show closes the view mode and redraws at
 * zero. Progress skips calls whose scaled integer value has not changed. Hide empties the queue
 * and drops the held message.
 */
#region using

using UnityEngine;
using System.Collections.Generic;
using System;

#endregion using

namespace PO.UI
{
  class LoadingScreenController : MonoBehaviour
  {
    #region public fields

    #endregion public fields

    #region private fields and properties

    [SerializeField]
    private UILabel progressLabel;

    [SerializeField]
    private UIProgressBar loadingBar;

    [SerializeField]
    private UILabel loadingProgressInfo;

    /// <summary>
    /// Messages wait here in the order they were added.
    /// </summary>
    private List<ProgressInfo> _progressInfos = new List<ProgressInfo>();

    /// <summary>
    /// The next message to show, held until progress reaches its percent.
    /// </summary>
    private ProgressInfo _reservedProgressInfo;

    /// <summary>
    /// Last scaled integer progress. Neither Show nor Hide resets it.
    /// </summary>
    private int _preProgressValue;

    #endregion private fields and properties

    #region public methods

    public virtual void Show(LoadingScreenData data)
    {
      Singleton<Manager>.Instance.CloseViewMode();

      _refreshUI(0.0f);
    }

    public virtual void Hide()
    {
      _progressInfos.Clear();
      _reservedProgressInfo = null;
    }

    public void AddProgressText(float percent, string text)
    {
      ProgressInfo progressInfo = new ProgressInfo();
      progressInfo.Percent = percent;
      progressInfo.Text = text;
      _progressInfos.Add(progressInfo);

      // The first message queued is pulled into the held slot at once through a redraw at zero.
      // That redraw also sets the label and bar back to the minimum.
      if(_progressInfos.Count == 1)
      {
        _refreshUI(0.0f);
      }
    }

    public void Progress(float rateValue)
    {
      // Calls that scale to the same integer as the last call skip the redraw.
      int progress = (int)(rateValue * Constants.DIVIDE_VALUE_HUNDRED_INT);
      if(_preProgressValue == progress)
      {
        return;
      }

      _preProgressValue = progress;
      _refreshUI(rateValue);
    }

    #endregion public methods

    #region private methods

    private void _refreshUI(float progress)
    {
      // Values at or below 0.01 are raised to 0.01, so the bar and label never go lower.
      if(progress <= 0.01f)
      {
        progress = 0.01f;
      }

      float percent = progress * Constants.DIVIDE_VALUE_HUNDRED_INT;
      progressLabel.text = string.Format("{0:0}%", percent);

      if(loadingBar != null)
      {
        loadingBar.value = Mathf.Clamp01(progress);
      }

      // A message pulled here is first compared against progress on the next redraw.
      if(_reservedProgressInfo == null)
      {
        _checkAndReserve();
        return;
      }

      // At most one message advances per redraw, so when progress passes several thresholds at
      // once, they show one per later call.
      if(percent >= _reservedProgressInfo.Percent)
      {
        loadingProgressInfo.text = _reservedProgressInfo.Text;
        _checkAndReserve();
      }
    }

    private void _checkAndReserve()
    {
      if(_progressInfos.Count == 0)
      {
        return;
      }
      ProgressInfo progressInfo = _progressInfos.GetFirst();
      _reservedProgressInfo = progressInfo;
      _progressInfos.RemoveAt(0);
    }

    private class ProgressInfo
    {
      public float  Percent;
      public string Text;
    }

    #endregion private methods
  }
}
