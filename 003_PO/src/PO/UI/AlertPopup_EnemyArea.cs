/*
 * Shows the enemy-territory alert. Show takes one alliance value, sets that alliance's icon and
 * name, and starts a countdown. The caller then feeds elapsed time to UpdatePopup and polls
 * IsFinished.
 */
using PO;
using PParam3;
using ProtoBuf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
namespace PO.UI {
using UnityEngine;

/// <summary>
/// 적국 입장 알림 (이미지만 다름. 아르칸, 벨자뷰)
/// </summary>
public class AlertPopup_EnemyArea : AlarmPopupBase
{
    [SerializeField]
    private UIUseResourceManagerTexture _enemyAllianceIcon;
    [SerializeField]
    private UILabel _enemyAllianceName;

    public static string PrefabName = "UIPrefab_AlertPopup_EnemyArea";

    public override void Show(object[] param)
    {
        // Any count other than one marks the popup finished at once, so it is dropped without
        // being shown.
        if (param.Length != 1)
        {
            _isFinished = true;
            Logger.error("필드보스 경고팝업이 떠야 하는데 입력된 파라미터가 1개가 아니고 {0}개 이다.", param.Length);
            return;
        }

        _isFinished = false;

        // The duration comes from a shared Config value rather than from a constant in this class.
        _remain_time = Config.PortalQuestPopup_RemainTime;

        AllianceType allianceType = (AllianceType)param[0];

        if (allianceType == AllianceType.Arkand)
        {
            _enemyAllianceIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Item_arkend_2");
        }
        else if (allianceType == AllianceType.Belzabue)
        {
            _enemyAllianceIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Item_belzabub_2");
        }
        else
        {
            // Alliances other than the two that have icons end the popup immediately and leave the
            // name label untouched.
            _isFinished = true;
            return;
        }
        _enemyAllianceName.text = Utility.GetAllianceName(allianceType);
    }

    public override void UpdatePopup(float elasped_time)
    {
        // A countdown that starts at zero or below never finishes by itself, so only Hide ends it.
        // For example, with 8 seconds left and 0.5 s per call, the 16th call finishes it.
        if (_remain_time > 0.0f)
        {
            _remain_time -= elasped_time;

            if (_remain_time <= 0.0f)
            {
                _remain_time = 0.0f;

                // Close
                _isFinished = true;
            }
        }
    }

    public override void Hide()
    {
        _isFinished = true;
    }

    public override bool IsFinished()
    {
        return _isFinished;
    }
}

} //end namespace
