/*
 * Lists deathmatch rewards in a window. Each time the window opens, one prefab instance per reward
 * table entry is created under the grid and given that entry's reward group and description.
 * Closing destroys those instances, so the next open starts from an empty grid instead of stacking
 * duplicates.
 */
using UnityEngine;
using System;
using PParam3;

namespace PO
{
    namespace UI
    {
        public class WinDeathmatchReward : WindowBase
        {
            public WinDeathmatchReward() : base(WinID.DeathmatchReward, UpdateType.None)
            {

            }

            [SerializeField]
            private UIGrid _grid;

            [SerializeField]
            private GameObject _rewardPrefab;

            protected override void Awake()
            {
                base.Awake();

                ButtonHandler.Click(gameObject, "CloseButton", e => Close());
            }

            protected override void OnOpenWindow()
            {
                base.OnOpenWindow();
                var iter = PParam.Instance.GetAllData_DeathMatchReward().GetEnumerator();
                while (iter.MoveNext())
                {
                    PParamData_One.Data_DeathMatchReward data = iter.Current.Value;
                    // Scale and rotation are reset after parenting, so each copy sits at unit
                    // scale under the grid.
                    var obj = Instantiate(_rewardPrefab, _grid.transform);
                    obj.transform.localScale = Vector3.one;
                    obj.transform.localRotation = Quaternion.identity;

                    var control = obj.GetComponent<DeathmatchRewardItem>();
                    string desc = StringTable.GetString((int)PParam._Table_ID.DeathMatchReward, 0, data.Index);
                    control.SetReward(data.RewardGroup, desc);
                }

                _grid.Reposition();
            }

            protected override void OnCloseWindow()
            {
                base.OnCloseWindow();

                // Passing true also collects inactive items, so hidden rows are removed as well;
                // DestroyImmediate removes them at once rather than at the end of the frame.
                var temp = _grid.GetComponentsInChildren<DeathmatchRewardItem>(true);
                foreach (var node in temp)
                {
                    DestroyImmediate(node.gameObject);
                }
            }
        }
    }
}
