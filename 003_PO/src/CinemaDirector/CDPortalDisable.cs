/*
 * Hides one portal while the action runs. The portal is the object named _objectName under the
 * map's Gimmicks/Portal hierarchy, together with the Area_TriggerPortal whose target name matches
 * the same string. _InitObject finds both, from the World's map root or from a scene search when
 * no World exists, and Trigger and CacheState call it before use. Trigger deactivates both; End,
 * Stop and ReverseTrigger reactivate them, and ReverseEnd hides them again. CacheState records
 * each one's current active state for revert.
 */
using System.Collections.Generic;
using UnityEngine;
using PO;
using CinemaDirector;
using CinemaDirector.Helpers;

namespace CinemaDirector
{
/// <summary>
/// 포탈을 비활성화 한다. 켜고 끄고 두개 기능이 있으며, 이동된 포탈 오브젝트의 이름을 그대로 적어줘야한다...
/// </summary>
[CutsceneItemAttribute("ProjectOne", "Portal Hide", CutsceneItemGenre.GlobalItem)]
public sealed class CDPortalDisable : CinemaGlobalAction, IRevertable
{
    /// <summary>
    /// Must match both a child name under Gimmicks/Portal and the target name of a trigger-portal
    /// area.
    /// </summary>
    [SerializeField]
    [Tooltip("Portal 오브젝트 하위에 있는 오브젝트 이름을 적어주세요.")]
    private string _objectName;

    #region IRevertable Implementation

    [SerializeField]
    private RevertMode editorRevertMode;
    [SerializeField]
    private RevertMode runtimeRevertMode;

    /// <summary>
    /// Found by _InitObject and kept between calls; End uses the last values found without looking
    /// them up again.
    /// </summary>
    private Area_TriggerPortal _portalArea;
    private GameObject _objPortal;

    /// <summary>
    /// Runs the lookup first, so the recorded state belongs to the current portal objects.
    /// </summary>
    public RevertInfo[] CacheState()
    {
        List<RevertInfo> state = new List<RevertInfo>();

        _InitObject();

        if (_objPortal != null)
        {
            RevertInfo revertInfo = new RevertInfo(this, _objPortal, "SetActive", _objPortal.activeInHierarchy);
            state.Add(revertInfo);
        }

        if (_portalArea != null)
        {
            RevertInfo revertInfo = new RevertInfo(this, _portalArea.gameObject, "SetActive", _portalArea.gameObject.activeInHierarchy);
            state.Add(revertInfo);
        }

        return state.ToArray();
    }

    public RevertMode EditorRevertMode
    {
        set { editorRevertMode = value; }
        get { return editorRevertMode; }
    }

    public RevertMode RuntimeRevertMode
    {
        set { runtimeRevertMode = value; }
        get { return runtimeRevertMode; }
    }
    #endregion

    #region Override

    public override void Trigger()
    {
        _InitObject();

        if (_objPortal != null)
        {
            _objPortal.SetActive(false);
        }

        if (_portalArea != null)
        {
            _portalArea.gameObject.SetActive(false);
        }
    }

    public override void End()
    {
        if (_objPortal != null)
        {
            _objPortal.SetActive(true);
        }

        if (_portalArea != null)
        {
            _portalArea.gameObject.SetActive(true);
        }
    }

    public override void Stop()
    {
        base.Stop();

        End();
    }

    public override void ReverseTrigger()
    {
        End();
    }

    public override void ReverseEnd()
    {
        Trigger();
    }

    #endregion

    /// <summary>
    /// Walks MapRoot/Gimmicks/Portal/_objectName. Any missing level logs an error naming the
    /// cutscene and returns before the area lookup as well. If no map root is found, the object
    /// lookup is skipped but the area lookup still runs.
    /// </summary>
    private void _InitObject()
    {
        MapRoot mapRoot = null;
        if (SingletonMB<World>.Instance == null)
        {
            // 월드 안만들고 무비 플레이하는 경우가 있어서
            // 한번 찾아본다
            mapRoot = FindObjectOfType<MapRoot>();
        }
        else
        {
            mapRoot = SingletonMB<World>.Instance.MapRoot;
        }

        if (mapRoot != null)
        {
            Transform gimmicks = mapRoot.transform.Find("Gimmicks");
            if (gimmicks == null)
            {
                PO.Logger.error("Root밑에 Gimmicks 이름의 오브젝트가 없다, 현재컷씬:{0}", Cutscene.name);
                return;
            }

            Transform portal = gimmicks.Find("Portal");
            if (portal == null)
            {
                PO.Logger.error("Map밑에 Portal 이름의 오브젝트가 없다, 현재컷씬:{0}", Cutscene.name);
                return;
            }

            Transform portalObject = portal.Find(_objectName);
            if (portalObject == null)
            {
                PO.Logger.error("Portal밑에 {0} 이름의 오브젝트가 없다, 현재컷씬:{1}", _objectName, Cutscene.name);
                return;
            }

            _objPortal = portalObject.gameObject;
        }

        // Example: _objectName Portal_A matches the area whose GetTargetName returns Portal_A, and
        // the first match from Find is used. A miss leaves any area found on an earlier call in
        // place.
        if (Singleton<AreaManager>.Instance != null)
        {
            Area_TriggerPortal area = Singleton<AreaManager>.Instance.getAreas<Area_TriggerPortal>().Find(
                (Area_TriggerPortal v) => {
                    return v.GetTargetName() == _objectName;
                }
            );

            if (area != null)
            {
                _portalArea = area;
            }
        }
    }
}
}
