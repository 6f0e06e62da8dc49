/*
 * Shows one quest marker sprite above a unit tag and decides each frame whether it is visible.
 * Init caches the transforms, builds the shared layer masks once and looks up the tag data, and
 * SetQuestMark picks the icon. late_update is called from outside on every frame. It runs a chain
 * of hide conditions, then a camera raycast that can be throttled, then moves and rescales the
 * mark from the tag's distance ratio. _SetActive calls _Reset only when the mark goes from hidden
 * to shown, so occlusion, position and scale are refreshed at once instead of waiting for the next
 * change.
 */
using UnityEngine;

namespace PO.UI
{
    public class QuestMarkItem : MonoBehaviour
    {
        [SerializeField]
        private UISprite spriteMark;

        private const float FADE_OUT_DIST_RATIO = 0.3f;

        /// <summary>
        /// These layer masks are shared by every instance. Zero means they are not built yet, so
        /// the first Init fills them and later instances reuse them.
        /// </summary>
        private static int COLLISION_LAYER_MAP;
        private static int COLLISION_LAYER_UNIT;

        /// <summary>
        /// _prePos and _preDistRatio cache the last applied values, so the transforms are written
        /// only when the tag data changes.
        /// </summary>
        private Vector3 _prePos = Vector3.zero;
        private UnitTag _baseData;
        private float _preDistRatio = 0.0f;
        
        private QuestMarkType _markType = QuestMarkType.Hide;
        private Transform _thisTransform;
        private Transform _questMarkTransform;

        /// <summary>
        /// The occlusion raycast runs only once this timer has fallen to zero or below. With
        /// _cameraCheckInterval left at 0, the timer is reset to 0 each time, so the raycast runs
        /// on every frame.
        /// </summary>
        private float _cameraCheckTimer = 0.0f;
        private float _cameraCheckInterval = 0.0f;
        private bool _camCollision = false;

        /// <summary>
        /// Must run before late_update. If GetUnitTagBase returns null, late_update keeps the mark
        /// hidden for good, because its first test is on _baseData.
        /// </summary>
        public void Init(int tagIdx)
        {
            _thisTransform = transform;
            _questMarkTransform = spriteMark.transform;

            if (COLLISION_LAYER_MAP == 0)
            {
                COLLISION_LAYER_MAP = LayerMask.GetMask("Terrain", "Cam_Collider");
            }

            if (COLLISION_LAYER_UNIT == 0)
            {
                COLLISION_LAYER_UNIT = LayerMask.GetMask("Prop", "Hero", "RemoteHero",
                    "DynamicOccludee", "NPC", "Monster", "Enemy");
            }

            _baseData = Singleton<UnitTagManager>.Instance.GetUnitTagBase(tagIdx);
        }

        /// <summary>
        /// Each early return hides the mark. The null test must come first, because every later
        /// test reads _baseData.
        /// </summary>
        public void late_update(float elapsed_time)
        {
            if (_baseData == null)
            {
                _SetActive(false);
                return;
            }

            if (Singleton<Manager>.Instance.QuestMarkManager.IsHideAll)
            {
                _SetActive(false);
                return;
            }

            if (_markType == QuestMarkType.Hide)
            {
                _SetActive(false);
                return;
            }

            if (_baseData.CameraEnable == false)
            {
                _SetActive(false);
                return;
            }

            if (_baseData.DistRatio <= 0.0f)
            {
                _SetActive(false);
                return;
            }

            if (_baseData.IsEnabled == false)
            {
                _SetActive(false);
                return;
            }

            if (_cameraCheckTimer > 0.0f)
            {
                _cameraCheckTimer -= elapsed_time;
            }
            else
            {
                _cameraCheckTimer = _cameraCheckInterval;
                _camCollision = _CameraCheck(_baseData.WorldPos);
            }

            if (_camCollision)
            {
                _SetActive(false);
                return;
            }
            else
            {
                // _SetActive(true) may run _Reset, which already applies position and scale, so
                // the two checks below then find nothing changed.
                _SetActive(true);
            }

            if (_prePos != _baseData.TagUIPos)
            {
                _prePos = _baseData.TagUIPos;
                _thisTransform.position = _prePos;
                // The mark is lifted above the tag by an offset lerped between 30 *
                // NameTagMinScale and 30. For example, with NameTagMinScale 0.5 and DistRatio 0.5
                // the offset is lerp(15, 30, 0.5) = 22.5.
                _questMarkTransform.localPosition = Vector3.up * Mathf.Lerp(30.0f * Config.NameTagMinScale, 30.0f, _baseData.DistRatio);
            }

            if (_preDistRatio != _baseData.DistRatio)
            {
                _preDistRatio = _baseData.DistRatio;
                // Scale uses the same lerp, from NameTagMinScale at ratio 0 up to 1 at ratio 1, so
                // the mark shrinks as the ratio falls.
                _questMarkTransform.localScale = Vector3.one * Mathf.Lerp(Config.NameTagMinScale, 1.0f, _preDistRatio);
            }
        }

        /// <summary>
        /// Acts only on a real change of activeSelf, so _Reset runs once each time the mark
        /// reappears, not on every frame.
        /// </summary>
        private void _SetActive(bool active)
        {
            if (gameObject.activeSelf != active)
            {
                gameObject.SetActive(active);
                if (active)
                {
                    _Reset();
                }
            }
        }

        private void _Reset()
        {
            // Occlusion is recomputed here regardless of the timer, so a freshly shown mark does
            // not keep an old result.
            _camCollision = _CameraCheck(_baseData.WorldPos);

            if (_prePos != _baseData.TagUIPos)
            {
                _prePos = _baseData.TagUIPos;
                _thisTransform.position = _prePos;
                _questMarkTransform.localPosition = Vector3.up * Mathf.Lerp(30.0f * Config.NameTagMinScale, 30.0f, _baseData.DistRatio);
            }

            if (_preDistRatio != _baseData.DistRatio)
            {
                _preDistRatio = _baseData.DistRatio;
                _questMarkTransform.localScale = Vector3.one * Mathf.Lerp(Config.NameTagMinScale, 1.0f, _preDistRatio);
            }
        }

        /// <summary>
        /// Casts a ray from the mark toward the current camera, no longer than the distance between
        /// them. Terrain or camera colliders hide the mark fully: alpha 0 and a true result, which
        /// makes late_update deactivate it. Units or props in the way only dim it to 0.4 and it
        /// still counts as visible. With nothing in the way, full alpha is restored. The map layers
        /// are tested first, so a map hit wins even when a unit also blocks.
        /// </summary>
        private bool _CameraCheck(Vector3 markPosition)
        {
            Vector3 invDir = SingletonMB<CameraAnchor>.Instance.CurrentCamera.transform.position - markPosition;
            float dist = Vector3.Magnitude(invDir);
            Ray ray = new Ray(markPosition, Vector3.Normalize(invDir));

            if (Physics.Raycast(ray, dist, COLLISION_LAYER_MAP))
            {
                _SetMarkAlpha(0.0f);
                return true;
            }

            if (Physics.Raycast(ray, dist, COLLISION_LAYER_UNIT))
            {
                _SetMarkAlpha(0.4f);
                return false;
            }

            _SetMarkAlpha(1.0f);
            return false;
        }

        /// <summary>
        /// Skips the write when the alpha already matches.
        /// </summary>
        private void _SetMarkAlpha(float targetAlpha)
        {
            if (spriteMark.alpha == targetAlpha)
            {
                return;
            }
            spriteMark.alpha = targetAlpha;
        }

        /// <summary>
        /// Stores the type for the Hide test in late_update and swaps the sprite. Hide, and any
        /// type not listed, leaves the sprite name unchanged and relies on late_update to hide the
        /// object.
        /// </summary>
        public void SetQuestMark(QuestMarkType markerType)
        {
            _markType = markerType;

            switch(markerType)
            {
                case QuestMarkType.YellowQuestion:
                    spriteMark.spriteName = "Icon_MainQuest_question";
                    break;
                case QuestMarkType.YellowExclamation:
                    spriteMark.spriteName = "Icon_MainQuest_Exclamationmark";
                    break;
                case QuestMarkType.GreenQuestion:
                    spriteMark.spriteName = "Icon_SubQuest_question2";
                    break;
                case QuestMarkType.GreenExclamation:
                    spriteMark.spriteName = "Icon_SubQuest_Exclamationmark2";
                    break;
                case QuestMarkType.BlueQuestion:
                    spriteMark.spriteName = "Icon_SubQuest_question";
                    break;
                case QuestMarkType.BlueExclamation:
                    spriteMark.spriteName = "Icon_SubQuest_Exclamationmark";
                    break;
                case QuestMarkType.GrayQuestion:
                    spriteMark.spriteName = "Icon_Quest_question_off";
                    break;
                case QuestMarkType.GrayExclamation:
                    spriteMark.spriteName = "Icon_Quest_Exclamationmark_off";
                    break;
            }
        }

        private void OnDestroy()
        {
            if (_baseData != null)
            {
                _baseData = null;
            }
        }
    }
}
