/*
 * Declares a MonoBehaviour whose Inspector-assigned fields point at two labels, an input field, a
 * background sprite, a slider and four button objects. Alongside them it keeps private state for a
 * unit reference, one stat info record, a submitted integer, a skill flag and two lists.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using PO;
using PO.Logic;
using PParam3;
using Random = UnityEngine.Random;

namespace PO.UI
{
    public class DEV_StatLabel : MonoBehaviour
    {
        [SerializeField] private UILabel statName = null;
        [SerializeField] private UILabel statValue = null;
        [SerializeField] private UIInput statInput = null;
        [SerializeField] private UISprite BackGround = null;
        [SerializeField] private UISlider SliderForPercentage = null;

        [SerializeField] private GameObject BtnConfirm = null;
        [SerializeField] private GameObject BtnUndoStat = null;
        [SerializeField] private GameObject BtnMaxStat = null;
        [SerializeField] private GameObject BtnOneSkill = null;

        private UnitRef targetRef = null;

        private PParamData_One.Data_StatInfo _stat_info = null;
        private int _summitted_Value;
        private bool _isSkillCheat;
        /// <summary>
        /// Both lists start as empty lists rather than null.
        /// </summary>
        private List<PParamData_One.Data_StatCorrection> _statCorrection = new List<PParamData_One.Data_StatCorrection>();

        private List<PParamData_One.Data_StatInfo> _inner_Stats = new List<PParamData_One.Data_StatInfo>();
    }
}
