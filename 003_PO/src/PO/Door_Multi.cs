/*
 * Door whose look is chosen per instance by doorType. It either switches two named effect objects
 * on and off, fades material alpha like Door_FX, or plays open and close clips like
 * Door_Animation. Init prepares only what the chosen type needs, and Open, Close and update each
 * branch on the same field, so changing doorType after Init leaves the new mode without its setup.
 * Unknown types are logged at each step. The serialized index and the position accessors support
 * the data export described in the headers.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    /// <summary>
    /// Fx , 애니메이션 형태의 기믹도어
    /// </summary>
    public class Door_Multi : Door
    {
        #region Variables
        [HideInInspector]
        public PParam3.PParamData_One.GimmickType gimmickType = PParam3.PParamData_One.GimmickType.GST_Door_Multi;
                
        [Header("!!이 오브젝트는 타겟도어의 포지션 값과 일치하게 배치해야 합니다.!!")]
        [Header("문 스타일에 맞는 타입을 지정해주세요.")]
        public PParam3.PParamData_One.MultiDoorType doorType;
        [Header("데이터 내보내기 시 자동 부여되며 서버에서 사용합니다.")]
        public int _doorIndex;
        [Header("MDT_FxOnOff일 경우 맵리소스의 타겟도어 하위에 있는 FX오브젝트들을 지정해주세요")]
        [SerializeField]
        private string _openFxName = string.Empty;
        [SerializeField]
        private string _closeFxName = string.Empty;

        /// <summary>
        /// Filled only for MDT_Fx; maps each material to its color property name.
        /// </summary>
        private Dictionary<Material, string> _fxMaterialList = new Dictionary<Material, string>();
        private float _currAlpha = 1.0f;

        /// <summary>
        /// Both must be found for Open and Close to switch them; if either is null, those calls
        /// only log.
        /// </summary>
        private GameObject _opendDoorFx;
        private GameObject _closedDoorFx;

        private const string DOOR_OPEN_ANI = "DOOR_OPEN";
        private const string DOOR_CLOSE_ANI = "DOOR_CLOSE";

        private AnimationController _aniController;
        #endregion


        #region LifeCycle

        public override void Init(GameObject map_root)
        {
            base.Init(map_root);

            switch (doorType)
            {
                case PParam3.PParamData_One.MultiDoorType.MDT_FxOnOff:
                    {
                        if (_openFxName != string.Empty)
                            _opendDoorFx = Utility.findChild(GetLinkedModelRoot(), _openFxName);

                        if (_closeFxName != string.Empty)
                            _closedDoorFx = Utility.findChild(GetLinkedModelRoot(), _closeFxName);
                    }
                    break;
                case PParam3.PParamData_One.MultiDoorType.MDT_Fx:
                    {
                        // 파티클의 경우 변수가 없다.
                        var renderers = GetLinkedModelRoot().GetComponentsInChildren<Renderer>();
                        // Same collection as Door_FX: each renderer's own material instances with
                        // _Color, or else _TintColor.
                        foreach (var renderer in renderers)
                        {
                            foreach (var mat in renderer.materials)
                            {
                                if (mat.HasProperty("_Color"))
                                {
                                    _fxMaterialList.Add(mat, "_Color");
                                }
                                else if (mat.HasProperty("_TintColor"))
                                {
                                    _fxMaterialList.Add(mat, "_TintColor");
                                }
                            }
                        }
                    }
                    break;
                case PParam3.PParamData_One.MultiDoorType.MDT_Animation:
                    {
                        var ani_com = GetLinkedModelRoot().GetComponentInChildren<Animation>();
                        // A missing Animation leaves _aniController null, and _PlayAni then does
                        // nothing.
                        if (ani_com != null)
                            _aniController = ani_com.transform.GetOrAddComponent<AnimationController>();
                    }
                    break;
                default:
                    Logger.error("멀티도어 초기화 하려는데 doorType이 쓰이지 않는 타입이다 타입 : {0}", doorType);
                    break;
            }
        }

        /// <summary>
        /// Fade state used only in MDT_Fx mode; the timer holds the remaining seconds.
        /// </summary>
        private float _alphaBlendTimer = 0;
        private float _targetAlpha = 0;
        private float _lastAlpha = 0;

        public override void update(float elapsed_time)
        {
            base.update(elapsed_time);

            if (doorType == PParam3.PParamData_One.MultiDoorType.MDT_Fx)
            {
                if (_alphaBlendTimer > 0)
                {
                    _alphaBlendTimer -= elapsed_time;
                    // As in Door_FX, t is the remaining seconds clamped to 0..1, so only the last
                    // second of a fade is linear. A fade from 1 to 0 with 2 seconds left holds
                    // alpha at 1 until the timer drops below 1.
                    _currAlpha = Mathf.Lerp(_targetAlpha, _lastAlpha, _alphaBlendTimer);
                    _ShaderAlphaTo(_currAlpha);
                }
            }
        }
        #endregion


        #region Functions

        public override void Open()
        {
            // The base runs first, so state and nav obstacle handling happen for every type before
            // the visual branch.
            base.Open();

            switch (doorType)
            {
                case PParam3.PParamData_One.MultiDoorType.MDT_FxOnOff:
                    {
                        // Shows the open effect and hides the closed one; Close does the reverse.
                        if(_opendDoorFx!= null && _closedDoorFx != null)
                        {
                            _opendDoorFx.SetActive(true);
                            _closedDoorFx.SetActive(false);
                        }
                        else
                        {
                            Logger.error("Fx 타입 멀티door에서 오픈하려는데 fx 자체가 없다. _openFxName: {0}/ _closeFxName: {1}",_openFxName, _closeFxName);
                        }

                    }
                    break;
                case PParam3.PParamData_One.MultiDoorType.MDT_Fx:
                    {
                        // Fades to transparent over the base obstacle delay, taking at least 0.1
                        // seconds.
                        _TransitionFxAlpha(0f, GetOffDealyTime());
                    }
                    break;
                case PParam3.PParamData_One.MultiDoorType.MDT_Animation:
                    {
                        _PlayAni(DOOR_OPEN_ANI);
                    }
                    break;
                default:
                    Logger.error("멀티도어 오픈하려는데 doorType이 쓰이지 않는 타입이다 타입 : {0}", doorType);
                    break;
            }
        }

        public override void Close()
        {
            base.Close();

            switch (doorType)
            {
                case PParam3.PParamData_One.MultiDoorType.MDT_FxOnOff:
                    {
                        if (_opendDoorFx != null && _closedDoorFx != null)
                        {
                            _opendDoorFx.SetActive(false);
                            _closedDoorFx.SetActive(true);
                        }
                        else
                        {
                            Logger.error("Fx 타입 멀티door에서 오픈하려는데 fx 자체가 없다. _openFxName: {0}/ _closeFxName: {1}", _openFxName, _closeFxName);
                        }
                    }
                    break;
                case PParam3.PParamData_One.MultiDoorType.MDT_Fx:
                    {
                        // Fades back to opaque, starting from whatever alpha the last fade
                        // reached.
                        _TransitionFxAlpha(1f, GetOffDealyTime());
                    }
                    break;
                case PParam3.PParamData_One.MultiDoorType.MDT_Animation:
                    {
                        _PlayAni(DOOR_CLOSE_ANI);
                    }
                    break;
                default:
                    Logger.error("멀티도어 닫아 보려는데 doorType이 쓰이지 않는 타입이다 타입 : {0}", doorType);
                    break;
            }
        }

        private void _PlayAni(string name)
        {
            if (_aniController != null)
            {
                _aniController.PlayAni(name, false, 1.0f);
            }
        }

        private void _ShaderAlphaTo(float value)
        {
            var enumerator = _fxMaterialList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var key = enumerator.Current.Key;
                var val = enumerator.Current.Value;

                var color = key.GetColor(val);
                key.SetColor(val, new Color(color.r, color.g, color.b, value));
            }
        }

        private void _TransitionFxAlpha(float value, float duration)
        {
            // Minimum 0.1 seconds. Starting from _currAlpha keeps a reversed fade continuous.
            if (duration <= 0f)
                duration = 0.1f;

            _alphaBlendTimer = duration;
            _targetAlpha = value;
            _lastAlpha = _currAlpha;
        }


        #region 에디터 export를 위한 함수

        public Vector3 GetDoorPos()
        {
            // Local position relative to the door's parent, read for export.
            return this.gameObject.transform.localPosition;
        }
        public void SetGimmickPosition(Vector3 pos)
        {
            // Sets the local position, which the header requires to match the target door's
            // position.
            this.gameObject.transform.localPosition = pos;
        }

        #endregion

        #endregion
    }
}
