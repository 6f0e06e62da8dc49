using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace PO.UI;

public class ChatDisplayInfo : MonoBehaviour
{
    private class ChatDisplayUI
    {
        public GameObject parentObj;

        public UILabel nameLabel;

        public UILabel sendTimeLabel;

        public UILabel messageLabel;

        public UISprite backgroundSprite;
    }

    public static float ColliderPaddingY;

    private const int _BASE_FRAME_HEIGHT = 76;

    private ChatDisplayUI _mine;

    private ChatDisplayUI _other;

    private ChatDisplayUI _currentChatDisplayUIInfo;

    private ChatData _currentRecvChatData;

    private void Awake()
    {
        // Child names must match the prefab hierarchy exactly. Both Mine and Other are resolved
        // once here, and Init only toggles between them.
        Func<string, ChatDisplayUI> func = delegate (string parentName)
        {
            ChatDisplayUI chatDisplayUI = new ChatDisplayUI
            {
                parentObj = Utility.findChild(base.gameObject, parentName)
            };
            chatDisplayUI.nameLabel = Utility.findChildComponent<UILabel>(chatDisplayUI.parentObj, "LabelName");
            chatDisplayUI.sendTimeLabel = Utility.findChildComponent<UILabel>(chatDisplayUI.parentObj, "LabelSendTime");
            chatDisplayUI.messageLabel = Utility.findChildComponent<UILabel>(chatDisplayUI.parentObj, "Message");
            chatDisplayUI.backgroundSprite = Utility.findChildComponent<UISprite>(chatDisplayUI.parentObj, "Backgroud");
            return chatDisplayUI;
        };
        _mine = func("Mine");
        _other = func("Other");
        Reset();
    }

    public void Reset()
    {
    }

    /// <summary>
    /// Returns 0 before Init.
    /// </summary>
    public long GetChatIndex()
    {
        return _currentRecvChatData?.chatIndex ?? 0;
    }

    /// <summary>
    /// Returns -1 before Init, which cannot be confused with a real day of 1 to 31.
    /// </summary>
    public int GetDay()
    {
        return _currentRecvChatData?.recvServerTime.Day ?? (-1);
    }

    /// <summary>
    /// Requires Init. It only reformats the receive time of the current data.
    /// </summary>
    public void UpdateDate()
    {
        _currentChatDisplayUIInfo.sendTimeLabel.text = Utility.GetDateTimeStep2(_currentRecvChatData.recvServerTime);
    }

    /// <summary>
    /// Exactly one of the two layouts is active afterwards. Every later call works on the chosen
    /// one.
    /// </summary>
    public void Init(ChatData recvChatData, Action<int, long, string> callbackTouchMessage = null)
    {
        _currentRecvChatData = recvChatData;
        if (recvChatData.isMine)
        {
            _other.parentObj.SetActive(value: false);
            _mine.parentObj.SetActive(value: true);
            _currentChatDisplayUIInfo = _mine;
        }
        else
        {
            _other.parentObj.SetActive(value: true);
            _mine.parentObj.SetActive(value: false);
            _currentChatDisplayUIInfo = _other;
        }
    }

    /// <summary>
    /// Requires Init first. System messages get a label and size but no click handlers.
    /// </summary>
    public void SetChatData()
    {
        _SetLabel();
        _CalculateWidgetSize();
        if (_currentRecvChatData.messageType == ChatMsgType.SYSTEM)
        {
            return;
        }
        ButtonHandler.Click(_currentChatDisplayUIInfo.nameLabel.gameObject, _OnClickName).UseOffset = false;
        ButtonHandler.Click(_currentChatDisplayUIInfo.backgroundSprite.gameObject, _OnClickMessage).UseOffset = false;
    }

    /// <summary>
    /// Run after SetChatData so the widgets have their final sizes. Each UpdateWidgetCollider call
    /// refits the box to its widget, so padding is added only after the refit and does not build up
    /// over repeated calls.
    /// </summary>
    public void UpdataWidgetCollider()
    {
        NGUITools.UpdateWidgetCollider(_currentChatDisplayUIInfo.nameLabel.gameObject);
        BoxCollider component = _currentChatDisplayUIInfo.nameLabel.GetComponent<BoxCollider>();
        // Enlarges the name hit area by 5 in x and y. The two-argument Vector3 sets z to 0.
        component.size = new Vector3(component.size.x + 5f, component.size.y + 5f);
        NGUITools.UpdateWidgetCollider(_currentChatDisplayUIInfo.backgroundSprite.gameObject);
        NGUITools.UpdateWidgetCollider(base.gameObject);
        component = base.gameObject.GetComponent<BoxCollider>();
        // Extends the root collider by ColliderPaddingY, with z also reset to 0.
        component.size = new Vector3(component.size.x, component.size.y + ColliderPaddingY);
    }

    public ChatData GetChatData()
    {
        return _currentRecvChatData;
    }

    private void _OnClickName(ButtonHandler buttonHandler)
    {
        string urlAtPosition = _currentChatDisplayUIInfo.nameLabel.GetUrlAtPosition(UICamera.lastWorldPosition);
        if (string.IsNullOrEmpty(urlAtPosition))
        {
            return;
        }
        long num = 0L;
        // The id stays 0 when the hero key is absent. Convert.ToInt64 throws when the remainder is
        // not numeric.
        if (urlAtPosition.Contains(ChatManager.heroIDXKey))
        {
            num = Convert.ToInt64(urlAtPosition.Replace(ChatManager.heroIDXKey, ""));
        }
        // Clicking the player's own hero name opens nothing.
        if (num != 0L && num != Account.Instance.CurrentHeroData.HIDX)
        {
            Logic.RefreshUI.OtherHeroMenu(num, _currentRecvChatData.senderName, OtherHeroMenu.Pivot.Center);
        }
    }

    private void _OnClickMessage(ButtonHandler buttonHandler)
    {
        ChatManager.UserChatMessageType userChatMessageType = _GetUserChatMessageType();
        switch (userChatMessageType)
        {
            case ChatManager.UserChatMessageType.ItemLink:
            case ChatManager.UserChatMessageType.PositionLink:
            case ChatManager.UserChatMessageType.SpellPatternLink:
            case ChatManager.UserChatMessageType.PassiveCardLink:
                {
                    // Same swap as in _GetUserChatMessageType: the URL is hit-tested against the
                    // raw message, then the displayed text is restored before any parsing.
                    string text = _currentChatDisplayUIInfo.messageLabel.text;
                    _currentChatDisplayUIInfo.messageLabel.text = _currentRecvChatData.srcMessage;
                    string urlAtPosition2 = _currentChatDisplayUIInfo.messageLabel.GetUrlAtPosition(UICamera.lastWorldPosition);
                    _currentChatDisplayUIInfo.messageLabel.text = text;
                    // Fixed-position item format. Fields are split on '|' and each field carries
                    // its own key prefix, which is stripped before parsing.
                    if (urlAtPosition2.Contains(ChatManager.itemPParmIDKey))
                    {
                        string[] array2 = urlAtPosition2.Split('|');
                        // At least id, enchant level and one more field are needed. With fewer,
                        // the click does nothing.
                        if (array2.Length < 3)
                        {
                            return;
                        }
                        int itemID2 = Convert.ToInt32(array2[0].Replace(ChatManager.itemPParmIDKey, ""));
                        int.TryParse(array2[1].Replace(ChatManager.itemEnchatnLevelKey, ""), out var result3);
                        int result4 = 0;
                        List<int> list3 = new List<int>();
                        List<int> list4 = new List<int>();
                        int result5 = 0;
                        int result6 = 0;
                        int result7 = 0;
                        int extraSocketCount2 = 0;
                        List<int> list5 = new List<int>();
                        List<int> list6 = new List<int>();
                        List<OptionSkillData> list7 = new List<OptionSkillData>();
                        List<JewelLink> itemJewelLinkData2 = new List<JewelLink>();
                        List<int> list8 = new List<int>();
                        List<GrowthAttributeData> list9 = new List<GrowthAttributeData>();
                        // The extended block reads fixed indices 3 through 56, so more than 56
                        // fields are required. Otherwise only the item id and enchant level reach
                        // the tooltip, and every other value stays 0 or empty.
                        if (array2.Length > 56 && array2[2].Contains(ChatManager.itemBreakCountKey))
                        {
                            int.TryParse(array2[2].Replace(ChatManager.itemBreakCountKey, ""), out result4);
                            // An option is kept only when its id parses to non-zero. An unparsable
                            // ratio becomes 0. Id and ratio lists stay parallel, because
                            // ShowItemTooltip indexes both with the same i.
                            Action<string, string, bool> action = delegate (string optionPParamIDStr, string itemOptionRatioStr, bool isUniqueOption)
                            {
                                int result = 0;
                                int.TryParse(optionPParamIDStr, out result);
                                int result2 = 0;
                                int.TryParse(itemOptionRatioStr, out result2);
                                if (result != 0)
                                {
                                    if (isUniqueOption)
                                    {
                                        list5.Add(result);
                                        list6.Add(result2);
                                    }
                                    else
                                    {
                                        list3.Add(result);
                                        list4.Add(result2);
                                    }
                                }
                            };
                            // Seven regular option pairs occupy fields 3 to 16, four scalars 17 to
                            // 20, and six unique option pairs 21 to 32.
                            action(array2[3].Replace(ChatManager.itemOptionPParamIDKey_1, ""), array2[4].Replace(ChatManager.itemOptionRatioKey_1, ""), arg3: false);
                            action(array2[5].Replace(ChatManager.itemOptionPParamIDKey_2, ""), array2[6].Replace(ChatManager.itemOptionRatioKey_2, ""), arg3: false);
                            action(array2[7].Replace(ChatManager.itemOptionPParamIDKey_3, ""), array2[8].Replace(ChatManager.itemOptionRatioKey_3, ""), arg3: false);
                            action(array2[9].Replace(ChatManager.itemOptionPParamIDKey_4, ""), array2[10].Replace(ChatManager.itemOptionRatioKey_4, ""), arg3: false);
                            action(array2[11].Replace(ChatManager.itemOptionPParamIDKey_5, ""), array2[12].Replace(ChatManager.itemOptionRatioKey_5, ""), arg3: false);
                            action(array2[13].Replace(ChatManager.itemOptionPParamIDKey_6, ""), array2[14].Replace(ChatManager.itemOptionRatioKey_6, ""), arg3: false);
                            action(array2[15].Replace(ChatManager.itemOptionPParamIDKey_7, ""), array2[16].Replace(ChatManager.itemOptionRatioKey_7, ""), arg3: false);
                            int.TryParse(array2[17].Replace(ChatManager.itemSubGrade, ""), out result5);
                            int.TryParse(array2[18].Replace(ChatManager.itemAcquireType, ""), out result6);
                            int.TryParse(array2[19].Replace(ChatManager.itemExtraLevel, ""), out result7);
                            int.TryParse(array2[20].Replace(ChatManager.itemExtraSocketCount, ""), out extraSocketCount2);
                            action(array2[21].Replace(ChatManager.itemUniqueOptionPParamIDKey_1, ""), array2[22].Replace(ChatManager.itemUniqueOptionRatioKey_1, ""), arg3: true);
                            action(array2[23].Replace(ChatManager.itemUniqueOptionPParamIDKey_2, ""), array2[24].Replace(ChatManager.itemUniqueOptionRatioKey_2, ""), arg3: true);
                            action(array2[25].Replace(ChatManager.itemUniqueOptionPParamIDKey_3, ""), array2[26].Replace(ChatManager.itemUniqueOptionRatioKey_3, ""), arg3: true);
                            action(array2[27].Replace(ChatManager.itemUniqueOptionPParamIDKey_4, ""), array2[28].Replace(ChatManager.itemUniqueOptionRatioKey_4, ""), arg3: true);
                            action(array2[29].Replace(ChatManager.itemUniqueOptionPParamIDKey_5, ""), array2[30].Replace(ChatManager.itemUniqueOptionRatioKey_5, ""), arg3: true);
                            action(array2[31].Replace(ChatManager.itemUniqueOptionPParamIDKey_6, ""), array2[32].Replace(ChatManager.itemUniqueOptionRatioKey_6, ""), arg3: true);
                            // Fields 33 to 40 hold an optional unique skill. int.Parse throws on a
                            // malformed value here, unlike the TryParse calls around it.
                            if (array2[33].Contains(ChatManager.itemUniqueSkillPParmIDKey))
                            {
                                OptionSkillData optionSkillData = new OptionSkillData();
                                optionSkillData.PParamID = int.Parse(array2[33].Replace(ChatManager.itemUniqueSkillPParmIDKey, ""));
                                optionSkillData.Prop = int.Parse(array2[34].Replace(ChatManager.itemUniqueSkillProb, ""));
                                // The byte casts keep only the low 8 bits; for example, 300
                                // becomes 44.
                                optionSkillData.Level = (byte)int.Parse(array2[35].Replace(ChatManager.itemUniqueSkillLevel, ""));
                                optionSkillData.elememtal = (byte)int.Parse(array2[36].Replace(ChatManager.itemUniqueSkillElemental, ""));
                                // Only positive values are added. A zero value is skipped, so
                                // later values move down a position in EffectValues.
                                Action<int, string> action2 = delegate (int index, string skillValuesStr)
                                {
                                    int.TryParse(skillValuesStr, out var result) ;
                                    if (result > 0)
                                    {
                                        optionSkillData.EffectValues.Add(result);
                                    }
                                };
                                action2(0, array2[37].Replace(ChatManager.itemUniqueSkillValue_1, ""));
                                action2(1, array2[38].Replace(ChatManager.itemUniqueSkillValue_2, ""));
                                action2(2, array2[39].Replace(ChatManager.itemUniqueSkillValue_3, ""));
                                action2(3, array2[40].Replace(ChatManager.itemUniqueSkillValue_4, ""));
                                list7.Add(optionSkillData);
                            }
                            // Four jewel slots of four fields each start at 41 and end at 56 (41 +
                            // 4 × 4 = 57). The key suffix is the 1-based slot number followed by
                            // ':'.
                            int num2 = 41;
                            for (int j3 = 0; j3 < 4; j3++)
                            {
                                int.TryParse(array2[num2++].Replace(ChatManager.itemJewelSocketKey + (j3 + 1) + ":", ""), out var result8);
                                int.TryParse(array2[num2++].Replace(ChatManager.itemJewelPParamIDKey + (j3 + 1) + ":", ""), out var result9);
                                int.TryParse(array2[num2++].Replace(ChatManager.itemJewelSocketTypeKey + (j3 + 1) + ":", ""), out var result10);
                                int.TryParse(array2[num2++].Replace(ChatManager.itemJewelEnchantLevelKey + (j3 + 1) + ":", ""), out var result11);
                                // A slot is kept only with a non-zero socket. The enchant level
                                // list stays parallel to the jewel list, because ShowItemTooltip
                                // pairs them by index.
                                if (result8 != 0)
                                {
                                    JewelLink item = new JewelLink
                                    {
                                        Socket = (byte)result8,
                                        ItemIdx = result9,
                                        SocketType = result10
                                    };
                                    itemJewelLinkData2.Add(item);
                                    list8.Add(result11);
                                }
                            }
                            // The optional growth attribute block is a count at 57, followed by
                            // triples from 58. For example, a count of 2 reads fields 58 to 63 and
                            // needs at least 64 fields. A trailing incomplete triple is dropped.
                            // Regex.Replace treats each key as a pattern, not as literal text.
                            if (array2.Length > 57 && array2[57].Contains(ChatManager.growthAttributePParamCountKey))
                            {
                                int.TryParse(Regex.Replace(array2[57], ChatManager.growthAttributePParamCountKey, ""), out var result12);
                                int num3 = 58;
                                for (int k = 0; k < result12 && num3 + 2 < array2.Length; k++)
                                {
                                    GrowthAttributeData growthAttributeData2 = new GrowthAttributeData();
                                    int.TryParse(Regex.Replace(array2[num3], ChatManager.growthAttributePParamIDKey, ""), out var result13);
                                    growthAttributeData2.AttrPParamID = result13;
                                    int.TryParse(Regex.Replace(array2[++num3], ChatManager.growthAttributePParamLevelKey, ""), out var result14);
                                    growthAttributeData2.GrowthLevel = (short)result14;
                                    int.TryParse(Regex.Replace(array2[++num3], ChatManager.growthAttributePParamExpKey, ""), out var result15);
                                    growthAttributeData2.GrowthExp = result15;
                                    list9.Add(growthAttributeData2);
                                    num3++;
                                }
                            }
                        }
                        // Narrowing casts drop high bits of out-of-range values.
                        ShowItemTooltip(itemID2, (byte)result5, (byte)result6, (short)result3, (byte)result4, (short)result7, extraSocketCount2, list3, list4, list5, list6, list7, itemJewelLinkData2, list8, list9);
                    }
                    else if (urlAtPosition2.Contains(ChatManager.spellPatternPParmIDKey))
                    {
                        string text2 = urlAtPosition2.Split('|')[0].Replace(ChatManager.spellPatternPParmIDKey, "");
                        // A non-numeric id throws here before TryParse is reached.
                        int result2 = Convert.ToInt32(text2);
                        int.TryParse(text2, out result2);
                        ShowSpellPatternTooltip(result2);
                    }
                    else if (urlAtPosition2.Contains(ChatManager.passiveCardPParmIDKey))
                    {
                        string[] array = urlAtPosition2.Split('|');
                        // Needs the id, the percentage and two stat values.
                        if (array.Length < 4)
                        {
                            return;
                        }
                        string text3 = array[0].Replace(ChatManager.passiveCardPParmIDKey, "");
                        // A non-numeric id throws here.
                        int result16 = Convert.ToInt32(text3);
                        int.TryParse(text3, out result16);
                        string value20 = array[1].Replace(ChatManager.passiveCardPercentage, "");
                        string value21 = array[2].Replace(ChatManager.passiveStatValue1, "");
                        string value22 = array[3].Replace(ChatManager.passiveStatValue2, "");
                        ShowPassiveCardToolTip(result16, value20, value21, value22);
                    }
                    else if (urlAtPosition2.Contains(ChatManager.userChatMessageTypeKey))
                    {
                        string[] array3 = urlAtPosition2.Split('|');
                        int.TryParse(array3[0].Replace(ChatManager.userChatMessageTypeKey + ":", ""), out var result19);
                        ChatManager.UserChatMessageType userChatMessageType2 = (ChatManager.UserChatMessageType)result19;
                        if (userChatMessageType2 != ChatManager.UserChatMessageType.ItemLink)
                        {
                            if (userChatMessageType2 == ChatManager.UserChatMessageType.PositionLink)
                            {
                                // Needs type, map id and x, y, z. An unparsable coordinate stays
                                // 0.
                                if (array3.Length < 5)
                                {
                                    return;
                                }
                                Vector3 position = default(Vector3);
                                int.TryParse(array3[1].Replace(ChatManager.positionLinkMapIDKey + ":", ""), out var result27);
                                float.TryParse(array3[2].Replace(ChatManager.positionLinkXKey + ":", ""), out position.x);
                                float.TryParse(array3[3].Replace(ChatManager.positionLinkYKey + ":", ""), out position.y);
                                float.TryParse(array3[4].Replace(ChatManager.positionLinkZKey + ":", ""), out position.z);
                                string text4 = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, result27);
                                // Navigation starts only when auto-play navigation is off or
                                // heading to a different map. A link to the map already being
                                // navigated to is ignored.
                                if (!World.Instance.AutoPlayManager.IsEnabledNavMove() || result27 != (int)World.Instance.AutoPlayManager.GetAutoPlay().GetDestNavPointInfo().MapID)
                                {
                                    // These two maps also need a guild-territory check. It uses
                                    // the connected hero for the player's own messages and the
                                    // message's refHeroIdx otherwise. When the check fails, a
                                    // system message is pushed instead of navigating.
                                    if (result27 == 325600 || result27 == 738312)
                                    {
                                        if (_currentRecvChatData != null)
                                        {
                                            long targetHIdx = 0L;
                                            if (_currentRecvChatData.isMine)
                                            {
                                                targetHIdx = Account.Instance.ConnectedHeroIdx;
                                            }
                                            else
                                            {
                                                targetHIdx = _currentRecvChatData.refHeroIdx;
                                            }
                                            if (Logic.Map.IsValidGuildTerritory(targetHIdx))
                                            {
                                                Logic.Map.SetNavigator((PParamData_One._ID_Map)result27, position, text4);
                                                return;
                                            }
                                            World.Instance.SystemMsgDeliverer.PushMessage(98994);
                                        }
                                    }
                                    else
                                    {
                                        Logic.Map.SetNavigator((PParamData_One._ID_Map)result27, position, text4);
                                    }
                                }
                            }
                            else if (userChatMessageType2 == ChatManager.UserChatMessageType.SpellPatternLink)
                            {
                                // _GetLinkField returns an empty string past the end, so a missing
                                // field parses to 0.
                                int.TryParse(_GetLinkField(array3, 1).Replace(ChatManager.itemLinkPParmKey + ":", ""), out var result24);
                                ShowSpellPatternTooltip(result24);
                            }
                            else if (userChatMessageType2 == ChatManager.UserChatMessageType.PassiveCardLink)
                            {
                                // One field more than the plain passive-card format, because field
                                // 0 holds the type.
                                if (array3.Length < 5)
                                {
                                    return;
                                }
                                string text5 = array3[1].Replace(ChatManager.passiveCardPParmIDKey, "");
                                int result18 = 0;
                                int.TryParse(text5, out result18);
                                string value = array3[2].Replace(ChatManager.passiveCardPercentage, "");
                                string value2 = array3[3].Replace(ChatManager.passiveStatValue1, "");
                                string value3 = array3[4].Replace(ChatManager.passiveStatValue2, "");
                                ShowPassiveCardToolTip(result18, value, value2, value3);
                            }
                        }
                        else
                        {
                            // result13 is a cursor through the fields. Each variable block is a
                            // count followed by that many entries, and their keys carry the entry
                            // index and ':'. For example, with an option count of 2, options fill
                            // fields 5 to 8 and the unique-option count is read from 9.
                            int result13 = 1;
                            int result16 = default(int);
                            int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkPParmKey + ":", ""), out result16);
                            short.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkEnchantLVKey + ":", ""), out var result17);
                            byte.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkBreakLimitCountKey + ":", ""), out var result18);
                            int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkOptionCountKey + ":", ""), out var optionCount);
                            List<int> list = new List<int>();
                            List<int> list2 = new List<int>();
                            // The loop guards check the cursor only before an entry. A partially
                            // present entry reads empty fields, which parse as 0.
                            for (int l = 0; l < optionCount && result13 < array3.Length; l++)
                            {
                                int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkOptionLinkIDKey + l + ":", ""), out var result20);
                                int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkOptionRatioKey + l + ":", ""), out var result21);
                                list.Add(result20);
                                list2.Add(result21);
                            }
                            int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkUniqueOptionCountKey + ":", ""), out var result22);
                            List<int> list3 = new List<int>();
                            List<int> list4 = new List<int>();
                            for (int m = 0; m < result22 && result13 < array3.Length; m++)
                            {
                                int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkUniqueOptionIDKey + m + ":", ""), out var result23);
                                int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkUniqueOptionRatioKey + m + ":", ""), out var result24);
                                list3.Add(result23);
                                list4.Add(result24);
                            }
                            int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkUniqueSkillCountKey + ":", ""), out var result25);
                            List<OptionSkillData> list5 = new List<OptionSkillData>();
                            for (int n = 0; n < result25 && result13 < array3.Length; n++)
                            {
                                OptionSkillData optionSkillData2 = new OptionSkillData();
                                int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkUniqueSkillIDKey + n + ":", ""), out optionSkillData2.PParamID);
                                int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkUniqueSkillProbKey + n + ":", ""), out optionSkillData2.Prop);
                                byte.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkUniqueSkillLevelKey + n + ":", ""), out optionSkillData2.Level);
                                int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkUniqueSkillValueCountKey + n + ":", ""), out var result26);
                                for (int num = 0; num < result26 && result13 < array3.Length; num++)
                                {
                                    // Effect value keys carry both indices, in the form
                                    // skill_value followed by ':'.
                                    int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkUniqueSkillValueKey + n + "_" + num + ":", ""), out var result27);
                                    optionSkillData2.EffectValues.Add(result27);
                                }
                                byte.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkUniqueSkillElementalKey + n + ":", ""), out optionSkillData2.elememtal);
                                int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkUniqueSkillCoolTimeKey + n + ":", ""), out optionSkillData2.CoolTime);
                                list5.Add(optionSkillData2);
                            }
                            int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkExtraSocketCountKey + ":", ""), out var result28);
                            int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkJewelCountKey + ":", ""), out var result29);
                            List<JewelLink> list6 = new List<JewelLink>();
                            List<int> list7 = new List<int>();
                            for (int num2 = 0; num2 < result29 && result13 < array3.Length; num2++)
                            {
                                JewelLink item2 = new JewelLink();
                                byte.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkJewelSocketKey + num2 + ":", ""), out var result30);
                                item2.Socket = result30;
                                int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkJewelPParamIDKey + num2 + ":", ""), out var result31);
                                item2.ItemIdx = result31;
                                int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkJewelSocketTypeKey + num2 + ":", ""), out var result32);
                                item2.SocketType = result32;
                                list6.Add(item2);
                                int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkJewelEnchantLevelKey + num2 + ":", ""), out var result33);
                                list7.Add(result33);
                            }
                            int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkGrowthAttributeCountKey + ":", ""), out var result34);
                            List<GrowthAttributeData> list8 = new List<GrowthAttributeData>();
                            for (int num3 = 0; num3 < result34 && result13 < array3.Length; num3++)
                            {
                                GrowthAttributeData growthAttributeData = new GrowthAttributeData();
                                int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkGrowthAttributeIDKey + num3 + ":", ""), out growthAttributeData.AttrPParamID);
                                string s = _GetLinkField(array3, result13++).Replace(ChatManager.itemLinkGrowthAttributeLevelKey + num3 + ":", "");
                                // The level is parsed as an int and then cut to short. An
                                // unparsable level becomes 0.
                                int num4 = Convert.ToInt32(growthAttributeData.GrowthLevel);
                                int.TryParse(s, out num4);
                                growthAttributeData.GrowthLevel = (short)num4;
                                int.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkGrowthAttributeExpKey + num3 + ":", ""), out growthAttributeData.GrowthExp);
                                list8.Add(growthAttributeData);
                            }
                            // These three scalars follow all variable blocks, so their positions
                            // shift with every count above.
                            byte.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkSubgradeKey + ":", ""), out var result35);
                            byte.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkAcquireTypeKey + ":", ""), out var result36);
                            short.TryParse(_GetLinkField(array3, result13++).Replace(ChatManager.itemLinkExtraLevelKey + ":", ""), out var result37);
                            ShowItemTooltip(result16, result35, result36, result17, result18, result37, result28, list, list2, list3, list4, list5, list6, list7, list8);
                        }
                    }
                    break;
                }
            case ChatManager.UserChatMessageType.TalismanLink:
                {
                    TalismanData talismanData = new TalismanData();
                    List<TalismanOptionData> list9 = new List<TalismanOptionData>();
                    // Fields come from the label's displayed text, split on '|', not from a
                    // hit-tested URL.
                    string[] array4 = _currentChatDisplayUIInfo.messageLabel.text.Split('|');
                    if (array4.Length < 6)
                    {
                        return;
                    }
                    int.TryParse(array4[1].Replace(ChatManager.itemLinkPParmKey + ":", ""), out var result16);
                    short.TryParse(array4[2].Replace(ChatManager.itemLinkEnchantLVKey + ":", ""), out var result17);
                    byte.TryParse(array4[3].Replace(ChatManager.itemLinkSubgradeKey + ":", ""), out var result18);
                    int.TryParse(array4[4].Replace(ChatManager.itemIdxKey + ":", ""), out var result20);
                    int.TryParse(array4[5].Replace(ChatManager.itemLinkOptionCountKey + ":", ""), out var result21);
                    // Option pairs start at 6 and are bounded by both the declared count and the
                    // field count. For example, a count of 3 reads 6 to 11 and needs at least 12
                    // fields, and a dangling id without a ratio is dropped.
                    for (int j = 6; j + 1 < array4.Length && j < 6 + result21 * 2; j += 2)
                    {
                        TalismanOptionData talismanOptionData = new TalismanOptionData();
                        int result22 = 0;
                        int result23 = 0;
                        string value18 = array4[j].Replace(ChatManager.itemLinkOptionLinkIDKey + ":", "");
                        string value19 = array4[j + 1].Replace(ChatManager.itemLinkOptionRatioKey + ":", "");
                        int.TryParse(value18, out result22);
                        int.TryParse(value19, out result23);
                        talismanOptionData.OptionIndex = result22;
                        talismanOptionData.PParamID = 0;
                        talismanOptionData.Ratio = result23;
                        list9.Add(talismanOptionData);
                    }
                    talismanData.ItemIdx = 0;
                    talismanData.StackCount = 1;
                    talismanData.PParamID = result16;
                    talismanData.TalismanIndex = result20;
                    talismanData.EnchantLevel = result17;
                    talismanData.TalismanLvGroup = result18;
                    talismanData.TalismanOptionDataList = list9;
                    TalismanDetailInfo uI = Manager.Instance.GetUIBase<WorldMainUI>().CreateUI<TalismanDetailInfo>("UIPrefab_TalismanDetailInfo", Manager.Layer.MIDDLE, 0, "TalismanDetailInfo");
                    PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(talismanData.PParamID);
                    uI.SetModeBeforeSetting(TalismanDetailInfo.DISPLAY_MODE.DM_NONE);
                    uI.SetTalismanInfo(data_Item, talismanData);
                    uI.SetMode(TalismanDetailInfo.DISPLAY_MODE.DM_NONE);
                    uI.SetForcePosition(TalismanDetailInfo.DISPLAY_MODE.DM_NONE);
                    break;
                }
        }
    }

    private void _SetLabel()
    {
        string text = _currentRecvChatData.srcMessage;
        // The type is hit-tested at UICamera.lastWorldPosition, so the result depends on where the
        // last touch landed as well as on the message. Only item and spell pattern links get
        // underlined.
        if (_GetUserChatMessageType() == ChatManager.UserChatMessageType.ItemLink || _GetUserChatMessageType() == ChatManager.UserChatMessageType.SpellPatternLink)
        {
            text = $"[#u]{text}[/u]";
        }
        // NGUI markup: the color tag opens before the text and [-] closes it, so the color cannot
        // leak into later text.
        _currentChatDisplayUIInfo.messageLabel.text = $"[{ChatManager.GetMessageColor(_currentRecvChatData.messageType)}]{text}[-]";
        ChatManager.GetChannelString(_currentRecvChatData.messageType);
        if (_currentRecvChatData.isMine)
        {
            if (_currentRecvChatData.messageType == ChatMsgType.WHISPER)
            {
                _currentChatDisplayUIInfo.nameLabel.text = $"To. {_currentRecvChatData.destHeroName}";
            }
            else
            {
                _currentChatDisplayUIInfo.nameLabel.text = $"{_currentRecvChatData.senderName}";
            }
        }
        else
        {
            // System and notice messages show no name, but they are still wrapped in the url tag
            // that _OnClickName hit-tests. The player's own messages carry no url tag, so clicking
            // their name finds no URL and returns.
            string senderName = (_currentRecvChatData.messageType == ChatMsgType.SYSTEM || _currentRecvChatData.messageType == ChatMsgType.NOTICE) ? "" : _currentRecvChatData.senderName;
            _currentChatDisplayUIInfo.nameLabel.text = $"[url=hero_idx:{_currentRecvChatData.refHeroIdx}]{senderName}[/url]";
        }
        // The color is set on the label as a whole, separately from any markup in the text.
        _currentChatDisplayUIInfo.nameLabel.color = Utility.hexToColor(Config.ChatNameColor);
    }

    /// <summary>
    /// Sizes the bubble to the wrapped message. For example, a 60-pixel label gives a 100-pixel
    /// background (60 + 36 + 4), and the root widget takes the same height.
    /// </summary>
    private void _CalculateWidgetSize()
    {
        int num = 36;
        int num2 = 4;
        // Forces the label to recompute its wrapped size first, otherwise height may still reflect
        // the previous text.
        _currentChatDisplayUIInfo.messageLabel.ProcessText(false, true);
        _currentChatDisplayUIInfo.backgroundSprite.height = _currentChatDisplayUIInfo.messageLabel.height + num + num2;
        base.gameObject.GetComponent<UIWidget>().height = _currentChatDisplayUIInfo.backgroundSprite.height;
    }

    /// <summary>
    /// Each ratio list must be at least as long as its id list, and jewelLevelData at least as long
    /// as the jewel list, because they share an index. optionSkillData and growthAttributeData must
    /// be non-null, since their Count is read without a check.
    /// </summary>
    private void ShowItemTooltip(int itemID, byte subGrade, byte acquireType, short enchantLV, byte breakLimitCount, short extraLevel, int extraSocketCount, List<int> optionID, List<int> optionRatio, List<int> uniqueOptionIDs, List<int> uniqueOptionRatios, List<OptionSkillData> optionSkillData, List<JewelLink> itemJewelLinkData, List<int> jewelLevelData, List<GrowthAttributeData> growthAttributeData)
    {
        PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(itemID);
        ItemData itemData = new ItemData();
        itemData.PParamID = data_Item.ID;
        itemData.IsEquipped = false;
        itemData.EnchantLevel = enchantLV;
        itemData.IsLock = false;
        itemData.BreakCount = breakLimitCount;
        itemData.ItemStack = 1;
        itemData.SubGrade = subGrade;
        itemData.AcquireType = acquireType;
        itemData.ExtraLevel = extraLevel;
        itemData.ExtraSocketCount = extraSocketCount;
        if (optionID != null)
        {
            for (int i = 0; i < optionID.Count; i++)
            {
                ItemOptionData itemOptionData = new ItemOptionData();
                itemOptionData.PParamID = optionID[i];
                itemOptionData.Ratio = optionRatio[i];
                itemData.itemOptionDataList.Add(itemOptionData);
            }
        }
        if (uniqueOptionIDs != null)
        {
            for (int j = 0; j < uniqueOptionIDs.Count; j++)
            {
                ItemOptionData itemOptionData2 = new ItemOptionData();
                itemOptionData2.PParamID = uniqueOptionIDs[j];
                itemOptionData2.Ratio = uniqueOptionRatios[j];
                itemData.UniqueOptionDataList.Add(itemOptionData2);
            }
        }
        // Assigned only when non-empty, so an empty parse leaves the ItemData default in place.
        if (optionSkillData.Count > 0)
        {
            itemData.OptionSkillDataList = optionSkillData;
        }
        List<RemoteSocketInfo> list = new List<RemoteSocketInfo>();
        if (itemJewelLinkData != null)
        {
            itemData.JewelLinkList = itemJewelLinkData;
            for (int k = 0; k < itemJewelLinkData.Count; k++)
            {
                RemoteSocketInfo item = new RemoteSocketInfo
                {
                    Socket = itemJewelLinkData[k].Socket,
                    JewelPParamID = (int)itemJewelLinkData[k].ItemIdx,
                    SocketType = itemJewelLinkData[k].SocketType,
                    EnchantLevel = jewelLevelData[k]
                };
                list.Add(item);
            }
        }
        if (growthAttributeData.Count > 0)
        {
            itemData.GrowthAttributeDataList = growthAttributeData;
        }
        Item item2 = new Item(itemData);
        ItemPeriodInfo peridoInfo = item2.GetPeridoInfo();
        if (peridoInfo != null)
        {
            // Marks the period info as tooltip-only before the detail view reads it.
            peridoInfo.ForTooltip = true;
        }
        item2.SetRemoteItemDataList(list);
        ItemHelper.ShowItemDetailView(item2, null, WinID.NONE, 955, null);
        Manager.Instance.GetUIBase<WorldMainUI>();
    }

    private void ShowSpellPatternTooltip(int pparamID)
    {
        SpellPatternStone spellPatternStone = new SpellPatternStone();
        spellPatternStone.PParamID = pparamID;
        spellPatternStone.IsLock = false;
        MessageBoxSpellPatternInfo messageBoxSpellPatternInfo = MessageBoxManager.Instance.Show<MessageBoxSpellPatternInfo>(eMessageBox.SpellPatternInfo, "SndUI_Popup_01", 6, true, 980);
        messageBoxSpellPatternInfo.Init(spellPatternStone);
        messageBoxSpellPatternInfo.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM), delegate
        {
            messageBoxSpellPatternInfo.ClaerFX();
        });
        messageBoxSpellPatternInfo.setButtonInfo(MessageBox.ButtonType._2, delegate
        {
            messageBoxSpellPatternInfo.ClaerFX();
        });
    }

    /// <summary>
    /// An index outside the array yields an empty string instead of throwing, so the TryParse
    /// callers get 0.
    /// </summary>
    private static string _GetLinkField(string[] fields, int index)
    {
        return index >= 0 && index < fields.Length ? fields[index] : string.Empty;
    }

    private void ShowPassiveCardToolTip(int pparamID, string percentage, string value1, string value2)
    {
        MessageBoxManager.Instance.Show<MessageBoxPassiveCardInfo>(eMessageBox.PassiveCardInfo, "SndUI_Popup_01", 6, true, 980).Init(pparamID, percentage, value1, value2);
    }

    /// <summary>
    /// Finds which link in the raw message lies under the last touch point. The label briefly holds
    /// srcMessage for the hit test and then gets its markup-wrapped text back. Checks run in a
    /// fixed order: item, spell pattern, passive card, then hero link. A URL containing more than
    /// one key is classed by the first match.
    /// </summary>
    private ChatManager.UserChatMessageType _GetUserChatMessageType()
    {
        string text = _currentChatDisplayUIInfo.messageLabel.text;
        _currentChatDisplayUIInfo.messageLabel.text = _currentRecvChatData.srcMessage;
        string urlAtPosition = _currentChatDisplayUIInfo.messageLabel.GetUrlAtPosition(UICamera.lastWorldPosition);
        _currentChatDisplayUIInfo.messageLabel.text = text;
        if (string.IsNullOrEmpty(urlAtPosition))
        {
            return ChatManager.UserChatMessageType.Noraml;
        }
        if (urlAtPosition.Contains(ChatManager.itemPParmIDKey))
        {
            return ChatManager.UserChatMessageType.ItemLink;
        }
        if (urlAtPosition.Contains(ChatManager.spellPatternPParmIDKey))
        {
            return ChatManager.UserChatMessageType.SpellPatternLink;
        }
        if (urlAtPosition.Contains(ChatManager.passiveCardPParmIDKey))
        {
            return ChatManager.UserChatMessageType.PassiveCardLink;
        }
        if (urlAtPosition.Contains(ChatManager.heroIDXKey))
        {
            return ChatManager.UserChatMessageType.Noraml;
        }
        // Passed by ref, so the callee may replace the stored ChatData reference, not just read
        // it.
        return ChatManager.GetUserChatMessageType(ref _currentRecvChatData);
    }
}
