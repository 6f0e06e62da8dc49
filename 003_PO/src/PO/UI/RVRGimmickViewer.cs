/*
 * Picks a sprite name for an occupation-tile marker once, in Awake, from the serialized gimmick
 * type and from whether the player's current alliance equals the serialized alliance. It then
 * assigns that name to the UISprite on the same GameObject.
 */
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 점령 타일
    /// </summary>
    public class RVRGimmickViewer : MonoBehaviour
    {
        [SerializeField]
        private GimmickType _type;
        [SerializeField]
        private AllianceType _allianceType;

        private UISprite _targetSprite;


        private void Awake()
        {
            // A UISprite must be on the same GameObject; if GetComponent returns null, the
            // spriteName assignment at the end throws.
            _targetSprite = GetComponent<UISprite>();

            // The alliance is compared only once, so later changes to the player's alliance don't
            // update the sprite.
            var isMyAlliance = Account.Instance.CurrentAlliance == _allianceType;
            // A gimmick type not handled by the switch leaves the name empty, and AncientPower
            // uses one sprite whatever the alliance.
            var sprite = string.Empty;
            switch (_type)
            {
                case GimmickType.Alter:
                    {
                        if (isMyAlliance == true)
                            sprite = "ETC_Occupy_Altar_Neutral_2";
                        else
                            sprite = "ETC_Occupy_Altar_Neutral_1";
                    }
                    break;
                case GimmickType.AncientPower:
                    {
                        sprite = "ETC_Occupy_AncientPower";
                    }
                    break;
                case GimmickType.BasePoint:
                    {
                        if (isMyAlliance == true)
                            sprite = "minimap_rvr_league_team_01";
                        else
                            sprite = "minimap_rvr_league_team_03";
                    }
                    break;
                case GimmickType.Catapult:
                    {
                        if (isMyAlliance == true)
                            sprite = "ETC_Occupy_Catapult_Neutral_2";
                        else
                            sprite = "ETC_Occupy_Catapult_Neutral_1";
                    }
                    break;
                case GimmickType.Stable:
                    {
                        if (isMyAlliance == true)
                            sprite = "ETC_Occupy_Stable_Neutral_2";
                        else
                            sprite = "ETC_Occupy_Stable_Neutral_1";
                    }
                    break;
            }


            _targetSprite.spriteName = sprite;
        }

    }
}
