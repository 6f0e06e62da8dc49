/*
 * Keeps a stackable skill's charge count and two countdown timers on a Property, and mirrors each
 * change onto optional UI widgets and callbacks. UseStack spends a charge and starts the recharge
 * timer if it is idle. UpdateStack runs once per frame and counts down both the block timer
 * (Remainder_Cooltime) and the recharge timer (Remainder_Stack_Cooltime). When the recharge timer
 * runs out, UpdateStack calls ChargeStack, which restarts the timer unless the stack is full.
 * ResetStack, SetStack and SetMaxStack overwrite the counts directly, and all state lives in the
 * Property passed in.
 */
using System;
using UnityEngine;

namespace PO.Skill
{
    public static class StackSkill_PropertyController
    {
        /// <summary>
        /// Each member is null-checked before use, so any widget or callback may be left unset.
        /// </summary>
        public class DisplayObjects
        {
            public UITexture Tex_FastTouchBlockTime;
            public UISprite Sprite_StackChargeWaitTime;
            public UISprite Sprite_ParentStackNumber;
            public UISprite Sprite_RemainStackNumber;

            public Action Action_OnCharged;
            /// <summary>
            /// Called with (remaining, max) after ResetStack, SetMaxStack and SetStack, and after
            /// any UseStack or ChargeStack that changes the count.
            /// </summary>
            public Action<int, int> Action_OnChanged_RemainStackCount;
        }

        /// <summary>
        /// The block timer starts at SkillRunningTime only while a charge remains, but the texture
        /// is filled either way. With zero charges, UpdateStack drives that texture from the
        /// recharge timer instead.
        /// </summary>
        public static void StartCooltime(Property destProperty, DisplayObjects displayObjs)
        {
            if (destProperty.RemainStackCount > 0)
            {
                destProperty.Remainder_Cooltime = destProperty.SkillRunningTime;
            }

            if (displayObjs.Tex_FastTouchBlockTime != null)
            {
                displayObjs.Tex_FastTouchBlockTime.fillAmount = 1f;
            }
        }

        /// <summary>
        /// Clears only the block timer and its texture; the charge count and the recharge timer are
        /// left as they are.
        /// </summary>
        public static void ResetCooltime(Property destProperty, DisplayObjects displayObjs)
        {
            destProperty.Remainder_Cooltime = 0;

            if (displayObjs.Tex_FastTouchBlockTime != null)
            {
                displayObjs.Tex_FastTouchBlockTime.fillAmount = 0f;
            }
        }

        /// <summary>
        /// Refills every charge, stops the recharge timer and shows the count with a full charge
        /// gauge.
        /// </summary>
        public static void ResetStack(Property destProperty, DisplayObjects displayObjs)
        {
            destProperty.RemainStackCount = destProperty.MaxStackCount;

            if (displayObjs.Action_OnChanged_RemainStackCount != null)
            {
                displayObjs.Action_OnChanged_RemainStackCount(destProperty.RemainStackCount,
                    destProperty.MaxStackCount);
            }

            destProperty.Remainder_Stack_Cooltime = 0;

            if (displayObjs.Sprite_ParentStackNumber != null)
            {
                displayObjs.Sprite_ParentStackNumber.gameObject.SetActive(true);
            }

            if (displayObjs.Sprite_RemainStackNumber != null)
            {
                // The count is appended after "number_0", so 3 gives "number_03" and 12 gives
                // "number_012".
                displayObjs.Sprite_RemainStackNumber.spriteName =
                    string.Format("number_0{0}", destProperty.RemainStackCount);
            }

            if (displayObjs.Sprite_StackChargeWaitTime != null)
            {
                displayObjs.Sprite_StackChargeWaitTime.fillAmount = 1;
            }
        }

        /// <summary>
        /// Does nothing at zero charges, so the count never goes below zero here.
        /// </summary>
        public static void UseStack(Property destProperty, DisplayObjects displayObjs)
        {
            if (destProperty.RemainStackCount > 0)
            {
                destProperty.RemainStackCount--;

                if (displayObjs.Action_OnChanged_RemainStackCount != null)
                {
                    displayObjs.Action_OnChanged_RemainStackCount(destProperty.RemainStackCount,
                        destProperty.MaxStackCount);
                }

                // The recharge timer is started only when it is idle, so quick repeated uses don't
                // restart it. For example, with Cooltime 10, uses at t=0 and t=4 leave 6 remaining
                // rather than 10.
                if (destProperty.Remainder_Stack_Cooltime <= 0f)
                {
                    destProperty.Remainder_Stack_Cooltime = destProperty.Cooltime;
                }

                if (displayObjs.Sprite_RemainStackNumber != null)
                {
                    displayObjs.Sprite_RemainStackNumber.spriteName =
                        string.Format("number_0{0}", destProperty.RemainStackCount);
                }

                if (displayObjs.Sprite_StackChargeWaitTime != null)
                {
                    // UpdateStack recomputes this fill from the recharge timer on its next call
                    // while that timer is running.
                    displayObjs.Sprite_StackChargeWaitTime.fillAmount = 0;
                }

                if (displayObjs.Sprite_ParentStackNumber != null)
                {
                    // The count display is hidden once the last charge is spent, and ChargeStack
                    // or ResetStack shows it again.
                    if (destProperty.RemainStackCount == 0)
                    {
                        displayObjs.Sprite_ParentStackNumber.gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one charge if below max. remain_stack_cooltime is the length of the next recharge,
        /// and UpdateStack passes Cooltime.
        /// </summary>
        public static void ChargeStack(Property destProperty, float remain_stack_cooltime, DisplayObjects displayObjs)
        {
            if (destProperty.RemainStackCount < destProperty.MaxStackCount)
            {
                destProperty.RemainStackCount++;

                if (displayObjs.Action_OnChanged_RemainStackCount != null)
                {
                    displayObjs.Action_OnChanged_RemainStackCount(destProperty.RemainStackCount,
                        destProperty.MaxStackCount);
                }

                if (displayObjs.Sprite_ParentStackNumber != null)
                {
                    displayObjs.Sprite_ParentStackNumber.gameObject.SetActive(true);
                }

                if (displayObjs.Sprite_RemainStackNumber != null)
                {
                    displayObjs.Sprite_RemainStackNumber.spriteName =
                        string.Format("number_0{0}", destProperty.RemainStackCount);
                }

                if (displayObjs.Sprite_StackChargeWaitTime != null)
                {
                    displayObjs.Sprite_StackChargeWaitTime.fillAmount = 1;
                }

                if (displayObjs.Tex_FastTouchBlockTime != null)
                {
                    // The texture is cleared only when it reads completely full, for example after
                    // StartCooltime ran with no charges left and so no block timer was counting.
                    // Partial fills are left for UpdateStack.
                    if (displayObjs.Tex_FastTouchBlockTime.fillAmount >= 1f)
                    {
                        displayObjs.Tex_FastTouchBlockTime.fillAmount = 0f;
                    }
                }

                // A full stack stops recharging; otherwise the next recharge begins. For example,
                // with max 3, going from 1 to 2 charges restarts the timer at the given length.
                if (destProperty.RemainStackCount == destProperty.MaxStackCount)
                {
                    destProperty.Remainder_Stack_Cooltime = 0f;
                }
                else
                {
                    destProperty.Remainder_Stack_Cooltime = remain_stack_cooltime;

                    // A non-positive length leaves the timer idle, so UpdateStack will not
                    // recharge the next charge.
                    if (destProperty.Remainder_Stack_Cooltime <= 0f)
                    {
                        destProperty.Remainder_Stack_Cooltime = 0f;
                    }
                }

                if (displayObjs.Action_OnCharged != null)
                {
                    displayObjs.Action_OnCharged();
                }
            }
        }

        /// <summary>
        /// Keeps the number of spent charges while changing the maximum. For example, with max 3
        /// and 1 remaining (2 used), a new max of 5 gives 3 remaining. The recharge timer and the
        /// count's visibility are not touched.
        /// </summary>
        public static void SetMaxStack(Property destProperty, int max_stack_cnt, DisplayObjects displayObjs)
        {
            var used_stackCnt = destProperty.MaxStackCount - destProperty.RemainStackCount;

            // Used is negative when remaining exceeded max; clamping it makes remaining equal the
            // new max.
            if (used_stackCnt < 0)
            {
                used_stackCnt = 0;
            }

            destProperty.MaxStackCount = max_stack_cnt;
            destProperty.RemainStackCount = max_stack_cnt - used_stackCnt;

            if (displayObjs.Action_OnChanged_RemainStackCount != null)
            {
                displayObjs.Action_OnChanged_RemainStackCount(destProperty.RemainStackCount,
                    destProperty.MaxStackCount);
            }

            if (displayObjs.Sprite_RemainStackNumber != null)
            {
                displayObjs.Sprite_RemainStackNumber.spriteName =
                    string.Format("number_0{0}", destProperty.RemainStackCount);
            }
        }

        /// <summary>
        /// used_stackCnt is subtracted from the current max, so SetMaxStack must run first if the
        /// max is changing.
        /// </summary>
        public static void SetStack(Property destProperty, int used_stackCnt, float remaintime,
            DisplayObjects displayObjs)
        {
            destProperty.RemainStackCount = destProperty.MaxStackCount - used_stackCnt;

            if (displayObjs.Action_OnChanged_RemainStackCount != null)
            {
                displayObjs.Action_OnChanged_RemainStackCount(destProperty.RemainStackCount,
                    destProperty.MaxStackCount);
            }

            if (displayObjs.Sprite_RemainStackNumber != null)
            {
                displayObjs.Sprite_RemainStackNumber.spriteName =
                    string.Format("number_0{0}", destProperty.RemainStackCount);
            }

            if (displayObjs.Sprite_ParentStackNumber != null)
            {
                // The count display is visible only while at least one charge remains.
                displayObjs.Sprite_ParentStackNumber.gameObject.SetActive(0 < destProperty.RemainStackCount);
            }

            if (destProperty.RemainStackCount == destProperty.MaxStackCount)
            {
                destProperty.Remainder_Stack_Cooltime = 0f;

                if (displayObjs.Sprite_StackChargeWaitTime != null)
                {
                    displayObjs.Sprite_StackChargeWaitTime.fillAmount = 1;
                }
            }
            else
            {
                // Stored as remaintime multiplied by Constants.DIVIDE_VALUE, and a result of zero
                // or less leaves the timer idle.
                destProperty.Remainder_Stack_Cooltime = remaintime * Constants.DIVIDE_VALUE;

                if (destProperty.Remainder_Stack_Cooltime <= 0f)
                {
                    destProperty.Remainder_Stack_Cooltime = 0f;
                }
            }
        }

        /// <summary>
        /// deltaTime must be in the same unit as SkillRunningTime and Cooltime, because it is
        /// subtracted from both timers directly.
        /// </summary>
        public static void UpdateStack(Property destProperty, float deltaTime, DisplayObjects displayObjs)
        {
            if (destProperty.Remainder_Cooltime > 0f)
            {
                destProperty.Remainder_Cooltime -= deltaTime;

                if (destProperty.Remainder_Cooltime <= 0f)
                {
                    destProperty.Remainder_Cooltime = 0f;
                }

                // With zero charges this fill is skipped, because the recharge branch below owns
                // the texture then.
                if (destProperty.RemainStackCount > 0)
                {
                    if (displayObjs.Tex_FastTouchBlockTime != null)
                    {
                        displayObjs.Tex_FastTouchBlockTime.fillAmount =
                            destProperty.Remainder_Cooltime / destProperty.SkillRunningTime;
                    }
                }
            }

            if (destProperty.Remainder_Stack_Cooltime > 0f)
            {
                destProperty.Remainder_Stack_Cooltime -= deltaTime;

                if (destProperty.Remainder_Stack_Cooltime <= 0f)
                {
                    destProperty.Remainder_Stack_Cooltime = 0f;

                    // ChargeStack restarts the timer at Cooltime unless the stack is now full, so
                    // the fill below reflects the new timer. For example, a fresh 10 out of
                    // Cooltime 10 gives a fill of 0, while a full stack gives 1.
                    ChargeStack(destProperty, destProperty.Cooltime, displayObjs);
                }

                if (displayObjs.Sprite_StackChargeWaitTime != null)
                {
                    // The fill grows as the recharge progresses. For example, 2.5 remaining of
                    // Cooltime 10 gives 0.75.
                    displayObjs.Sprite_StackChargeWaitTime.fillAmount =
                        1f - destProperty.Remainder_Stack_Cooltime / destProperty.Cooltime;
                }

                // This branch runs after any charge above, so a zero count here means a charge is
                // still pending.
                if (destProperty.RemainStackCount == 0)
                {
                    if (displayObjs.Tex_FastTouchBlockTime != null)
                    {
                        // With no charges left, the block texture shows the recharge still to go.
                        // For example, 2.5 of 10 gives 0.25.
                        displayObjs.Tex_FastTouchBlockTime.fillAmount =
                            destProperty.Remainder_Stack_Cooltime / destProperty.Cooltime;
                    }
                }
            }
        }
    }
}
