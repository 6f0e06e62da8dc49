/*
 * Holds a fixed framing for the dungeon result screen instead of following input: update, rotate
 * and stopRotate do nothing, and setDirection only stores the negated direction. The camera moves
 * only through SetFocusingDirection. It records the focus side and, unless the anchor's previous
 * mode was already DungeonFinish, hides world UI, labels and targets and disables hero control. It
 * then places the current camera offset object once in front of the main hero, looking back at it
 * with a per-class distance and pitch.
 */
using UnityEngine;
using PParam3;
using PO.UI;

namespace PO
{
    public sealed class CameraOffset_DungeonFinish : CameraOffset
    {
        /// <summary>
        /// Only LEFT changes the placement, by adding a yaw turn. NONE and CENTER leave the camera
        /// facing the hero straight on.
        /// </summary>
        public enum FOCUS_DIRECTION
        {
            NONE = -1,
            LEFT,
            CENTER,
        }

        /// <summary>
        /// 카메라가 히어로의 어느 쪽을 바라보게 만들 건 지?
        /// </summary>
        private FOCUS_DIRECTION _focusDirection = FOCUS_DIRECTION.NONE;

        public override void update(float elapsed_time)
        {
            // Nothing to do
        }

        public override void setup(Camera camera, GameObject offset_go, CameraValues values)
        {
            base.setup(camera, offset_go, values);

            _target_to_dist = _values.TargetToDist;

            // LEFT is only a default. No placement happens until SetFocusingDirection is called.
            _focusDirection = FOCUS_DIRECTION.LEFT;
        }

        public override void rotate(float x_delta, float y_delta)
        {
            // Nothing to do
        }

        public override void stopRotate()
        {
            // Nothing to do
        }

        public override void setDirection(Vector3 direction, float speed, bool immediately = false)
        {
            // The speed and immediately arguments are ignored, and the direction is stored at
            // once.
            _direction = -direction;
        }

        public override Vector3 getDirection()
        {
            return -_direction;
        }

        public override float GetTargetToDist()
        {
            return _target_to_dist;
        }

        public override void SetTargetToDist(float dist)
        {
            _target_to_dist = dist;
        }

        private void _updateRotateDirection(float elapsed_time)
        {
            // Nothing to do
        }

        /// <summary>
        /// Stores the focus side first, because the placement below reads _focusDirection.
        /// </summary>
        public void SetFocusingDirection(FOCUS_DIRECTION focusDirection)
        {
            _focusDirection = focusDirection;
            _SetFocusingHeroAtCombatResult();
        }

        /// <summary>
        /// Runs only when the anchor did not come from DungeonFinish, so a repeated call while
        /// already in the result view changes nothing.
        /// </summary>
        private void _SetFocusingHeroAtCombatResult()
        {
            // 실전투에서 이긴 후 결과화면 뜰 때 세팅되는 카메라 연출
            if (SingletonMB<CameraAnchor>.Instance.getPreviousMode() != CameraMode.DungeonFinish)
            {
                // 전투결과 화면 출력 시 사라진 라벨이 되살아나는 걸 방지
                Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().Hide();
                Singleton<UI.Manager>.Instance.UnitLabelManager.HideAll();
                Singleton<UI.Manager>.Instance.QuestMarkManager.HideAll();
                Singleton<UI.Manager>.Instance.SimpleTargetManager.Clear(false);
                SingletonMB<World>.Instance.EnemyRootGO.GetComponent<UnitTopRoot>().Activation(false);

                Singleton<HeroController>.Instance.disable();

                // If the hero class matches none of the four branches, both values stay 0. The
                // camera then sits at the raised hero position with no extra pitch.
                float distanceFromHero = 0.0f;
                float slopeFromHero = 0.0f;
                HeroRef hero = SingletonMB<World>.Instance.getMainHero();
                if (Ref.check(hero) == false)
                {
                    Logger.error("던전 결과창 카메라 오프셋을 설정 하려고 했는데 MyHero = null 이다");
                    // This returns after the UI has already been hidden and hero control disabled,
                    // so those changes are not undone.
                    return;
                }
                PParamData_One._ID_Hero heroId = hero.get().HeroID;

                if (heroId == PParamData_One._ID_Hero.H_Warrior)
                {
                    distanceFromHero = Config.DungeonResult_CameraDist_W;
                    slopeFromHero = Config.DungeonResult_CameraRotX_W;
                }
                else if (heroId == PParamData_One._ID_Hero.H_Assassin)
                {
                    distanceFromHero = Config.DungeonResult_CameraDist_A;
                    slopeFromHero = Config.DungeonResult_CameraRotX_A;
                }
                else if (heroId == PParamData_One._ID_Hero.H_Mage)
                {
                    distanceFromHero = Config.DungeonResult_CameraDist_M;
                    slopeFromHero = Config.DungeonResult_CameraRotX_M;
                }
                else if (heroId == PParamData_One._ID_Hero.H_Gunslinger)
                {
                    distanceFromHero = Config.DungeonResult_CameraDist_G;
                    slopeFromHero = Config.DungeonResult_CameraRotX_G;
                }
                else
                {
                    Logger.error("던전 결과창 카메라 오프셋을 설정 하려고 했는데 내 히어로의 ID가 {0} 이다", heroId);
                }

                float ratio = (float)Screen.width / (float)Screen.height;
                float directionDegreeY = Config.DungeonResult_CameraRotate_Y / ratio * ratio;

                Vector3 direction = hero.get().getDirection();
                GameObject camOffsetGameObject = SingletonMB<CameraAnchor>.Instance.GetCurrentCameraOffsetObj();
                Vector3 heroPos = hero.get().getPosition();
                // The look-at point is raised above the hero's position by a height taken from the
                // hero reference.
                heroPos.y += Utility.GetLagHeightWithCustomize(hero);

                // Places the camera along the hero's facing direction, in front of the hero, at
                // the per-class distance.
                camOffsetGameObject.transform.position = heroPos + (direction * distanceFromHero);
                camOffsetGameObject.transform.LookAt(heroPos);
                // LookAt resets the rotation, so the pitch, and the yaw for LEFT, must be applied
                // after it. Transform.Rotate uses local axes here.
                camOffsetGameObject.transform.Rotate(Vector3.right, slopeFromHero);

                if (FOCUS_DIRECTION.LEFT == _focusDirection)
                {
                    camOffsetGameObject.transform.Rotate(Vector3.up, directionDegreeY);
                }

                // Field of view is set on the anchor's current camera and is not restored by this
                // class.
                SingletonMB<CameraAnchor>.Instance.CurrentCamera.fieldOfView = Config.DungeonResult_CameraFieldOfView;
            }
        }
    }
}
