/*
 * Shows one chat message as a speech bubble: it picks a "Mine" or "Other" layout, fills in the
 * sender name, send time and coloured message text, sizes the bubble to fit, and turns taps on
 * links into tooltips or map navigation. Awake finds the widgets of both layouts. Init must run
 * next to store the ChatData and pick the layout; SetChatData, UpdateDate and UpdataWidgetCollider
 * then work on that chosen layout. On a tap, the URL under the last touch position in the raw
 * source message decides the link kind. The '|'-separated link text is then parsed either by fixed
 * field positions or by counted, keyed fields, and the result is shown as an item, spell pattern,
 * passive card or talisman tooltip, or as a navigation target.
 */
using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace PO.UI;

public class ChatDisplayInfo : MonoBehaviour
{
    /// <summary>
    /// Holds the widgets of one bubble layout. Two instances exist, one for the local player's
    /// messages and one for everyone else's, and only one is active at a time.
    /// </summary>
    private class ChatDisplayUI
    {
        /// <summary>
        /// Root of the layout, found by name under this object. Init toggles its active state.
        /// </summary>
        public GameObject parentObj;

        public UILabel nameLabel;

        public UILabel sendTimeLabel;

        public UILabel messageLabel;

        public UISprite backgroundSprite;
    }

    /// <summary>
    /// Extra height added to the root collider in UpdataWidgetCollider. Because the field is
    /// static, one value applies to every chat entry.
    /// </summary>
    public static float ColliderPaddingY;

    private const int _BASE_FRAME_HEIGHT = 76;

    /// <summary>
    /// Widgets under the "Mine" child. They are built once in Awake and used when ChatData.isMine
    /// is true.
    /// </summary>
    private ChatDisplayUI _mine;

    /// <summary>
    /// Widgets under the "Other" child, used for messages that are not the local player's.
    /// </summary>
    private ChatDisplayUI _other;

    /// <summary>
    /// Points at _mine or _other once Init has run. Every label and collider method goes through
    /// it, so they fail with a null reference if Init was never called.
    /// </summary>
    private ChatDisplayUI _currentChatDisplayUIInfo;

    /// <summary>
    /// The message this entry shows. Init replaces it, and click handlers read it when a tap
    /// happens.
    /// </summary>
    private ChatData _currentRecvChatData;

    private void Awake()
    {
        // Both layouts are looked up with the same child names, so the "Mine" and "Other" prefab
        // children must share that naming for either one to be found.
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
    /// Returns 0 when no message has been set, so callers cannot tell an empty entry from a message
    /// whose index is 0.
    /// </summary>
    public long GetChatIndex()
    {
        return _currentRecvChatData?.chatIndex ?? 0;
    }

    /// <summary>
    /// Returns the day of the month (1 to 31) of the server receive time, or -1 when no message is
    /// set. The -1 can never clash with a real day.
    /// </summary>
    public int GetDay()
    {
        return _currentRecvChatData?.recvServerTime.Day ?? (-1);
    }

    /// <summary>
    /// Re-renders only the time label. It needs Init to have run, because both the layout and the
    /// message are dereferenced without a check.
    /// </summary>
    public void UpdateDate()
    {
        _currentChatDisplayUIInfo.sendTimeLabel.text = Utility.GetDateTimeStep2(_currentRecvChatData.recvServerTime);
    }

    /// <summary>
    /// Only stores the message and switches layouts; no text is written here. SetChatData must
    /// follow to fill the labels and size the bubble. The callback parameter is accepted but not
    /// stored.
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
    /// Label text must be set before the size is calculated, because the background height is taken
    /// from the message label's processed height.
    /// </summary>
    public void SetChatData()
    {
        _SetLabel();
        _CalculateWidgetSize();
        // System messages get no tap handlers, so neither the name nor the bubble reacts to
        // clicks.
        if (_currentRecvChatData.messageType == ChatMsgType.SYSTEM)
        {
            return;
        }
        // Taps on the name go to _OnClickName and taps on the background sprite go to
        // _OnClickMessage.
        ButtonHandler.Click(_currentChatDisplayUIInfo.nameLabel.gameObject, _OnClickName).UseOffset = false;
        ButtonHandler.Click(_currentChatDisplayUIInfo.backgroundSprite.gameObject, _OnClickMessage).UseOffset = false;
    }

    /// <summary>
    /// Rebuilds the colliders from the current widget bounds. The padding is applied after each
    /// NGUITools.UpdateWidgetCollider call, because that call sets the collider size from the
    /// widget and would overwrite an earlier change.
    /// </summary>
    public void UpdataWidgetCollider()
    {
        NGUITools.UpdateWidgetCollider(_currentChatDisplayUIInfo.nameLabel.gameObject);
        BoxCollider component = _currentChatDisplayUIInfo.nameLabel.GetComponent<BoxCollider>();
        // Widens the name's hit area by 5 units in x and y so a short name is easier to tap.
        component.size = new Vector3(component.size.x + 5f, component.size.y + 5f);
        NGUITools.UpdateWidgetCollider(_currentChatDisplayUIInfo.backgroundSprite.gameObject);
        NGUITools.UpdateWidgetCollider(base.gameObject);
        component = base.gameObject.GetComponent<BoxCollider>();
        // Adds ColliderPaddingY to the height of the whole entry's collider; x is left as the
        // widget gives it.
        component.size = new Vector3(component.size.x, component.size.y + ColliderPaddingY);
    }

    public ChatData GetChatData()
    {
        return _currentRecvChatData;
    }

    /// <summary>
    /// The name label only carries a URL for other players' messages, because _SetLabel wraps their
    /// name in a hero_idx url tag. For the player's own messages no URL is found, and the method
    /// returns here.
    /// </summary>
    private void _OnClickName(ButtonHandler buttonHandler)
    {
        string urlAtPosition = _currentChatDisplayUIInfo.nameLabel.GetUrlAtPosition(UICamera.lastWorldPosition);
        if (string.IsNullOrEmpty(urlAtPosition))
        {
            return;
        }
        long heroIdx = 0L;
        if (urlAtPosition.Contains(ChatManager.heroIDXKey))
        {
            // Strips the hero key and converts the remainder to a number. For example, a URL made
            // of the key followed by 1234 gives heroIdx 1234.
            heroIdx = Convert.ToInt64(urlAtPosition.Replace(ChatManager.heroIDXKey, ""));
        }
        // Opens the other-hero menu only for a non-zero index that differs from the player's
        // current hero, so tapping one's own name does nothing.
        if (heroIdx != 0L && heroIdx != Account.Instance.CurrentHeroData.HIDX)
        {
            Logic.RefreshUI.OtherHeroMenu(heroIdx, _currentRecvChatData.senderName, OtherHeroMenu.Pivot.Center);
        }
    }

    /// <summary>
    /// The link kind comes from the URL under the last touch position. Each case below then
    /// re-reads that URL and parses its '|'-separated fields.
    /// </summary>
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
                    // Hit-tests against the raw source message instead of the colour- and
                    // underline-wrapped display text, then puts the displayed text back so nothing
                    // visible changes.
                    string displayedText = _currentChatDisplayUIInfo.messageLabel.text;
                    _currentChatDisplayUIInfo.messageLabel.text = _currentRecvChatData.srcMessage;
                    string linkUrl = _currentChatDisplayUIInfo.messageLabel.GetUrlAtPosition(UICamera.lastWorldPosition);
                    _currentChatDisplayUIInfo.messageLabel.text = displayedText;
                    // Fixed-position item link. Field 0 is the item ID, 1 is the enchant level and
                    // 2 is the break count. Fields 3 to 16 hold seven option pairs, 17 to 20 hold
                    // sub grade, acquire type, extra level and extra socket count, 21 to 32 hold
                    // six unique option pairs, 33 to 40 hold one unique skill, and 41 to 56 hold
                    // four jewel slots of four fields each.
                    if (linkUrl.Contains(ChatManager.itemPParmIDKey))
                    {
                        string[] linkFields = linkUrl.Split('|');
                        // At least ID, enchant and field 2 must be present. With fewer than three
                        // fields the tap is ignored.
                        if (linkFields.Length < 3)
                        {
                            return;
                        }
                        int itemID = Convert.ToInt32(linkFields[0].Replace(ChatManager.itemPParmIDKey, ""));
                        // A failed parse leaves enchantLevel at 0, which then reaches the tooltip
                        // as enchant 0.
                        int.TryParse(linkFields[1].Replace(ChatManager.itemEnchatnLevelKey, ""), out var enchantLevel);
                        int breakLimitCount = 0;
                        List<int> optionIDs = new List<int>();
                        List<int> optionRatios = new List<int>();
                        int subGrade = 0;
                        int acquireType = 0;
                        int extraLevel = 0;
                        int extraSocketCount = 0;
                        List<int> uniqueOptionIDs = new List<int>();
                        List<int> uniqueOptionRatios = new List<int>();
                        List<OptionSkillData> optionSkills = new List<OptionSkillData>();
                        List<JewelLink> jewelLinks = new List<JewelLink>();
                        List<int> jewelEnchantLevels = new List<int>();
                        List<GrowthAttributeData> growthAttributes = new List<GrowthAttributeData>();
                        // The extended fields are read only when all of fields 0 to 56 exist and
                        // field 2 carries the break-count key. Otherwise only the ID and enchant
                        // level are used, and every list stays empty.
                        if (linkFields.Length > 56 && linkFields[2].Contains(ChatManager.itemBreakCountKey))
                        {
                            int.TryParse(linkFields[2].Replace(ChatManager.itemBreakCountKey, ""), out breakLimitCount);
                            // Parses one option pair and adds it to either the normal or the
                            // unique lists. Pairs whose ID parses to 0 (empty or non-numeric) are
                            // skipped as a whole, so each ID list stays index-aligned with its
                            // ratio list.
                            Action<string, string, bool> addOption = delegate (string optionPParamIDStr, string itemOptionRatioStr, bool isUniqueOption)
                            {
                                int optionID = 0;
                                int.TryParse(optionPParamIDStr, out optionID);
                                int optionRatio = 0;
                                int.TryParse(itemOptionRatioStr, out optionRatio);
                                if (optionID != 0)
                                {
                                    if (isUniqueOption)
                                    {
                                        uniqueOptionIDs.Add(optionID);
                                        uniqueOptionRatios.Add(optionRatio);
                                    }
                                    else
                                    {
                                        optionIDs.Add(optionID);
                                        optionRatios.Add(optionRatio);
                                    }
                                }
                            };
                            addOption(linkFields[3].Replace(ChatManager.itemOptionPParamIDKey_1, ""), linkFields[4].Replace(ChatManager.itemOptionRatioKey_1, ""), arg3: false);
                            addOption(linkFields[5].Replace(ChatManager.itemOptionPParamIDKey_2, ""), linkFields[6].Replace(ChatManager.itemOptionRatioKey_2, ""), arg3: false);
                            addOption(linkFields[7].Replace(ChatManager.itemOptionPParamIDKey_3, ""), linkFields[8].Replace(ChatManager.itemOptionRatioKey_3, ""), arg3: false);
                            addOption(linkFields[9].Replace(ChatManager.itemOptionPParamIDKey_4, ""), linkFields[10].Replace(ChatManager.itemOptionRatioKey_4, ""), arg3: false);
                            addOption(linkFields[11].Replace(ChatManager.itemOptionPParamIDKey_5, ""), linkFields[12].Replace(ChatManager.itemOptionRatioKey_5, ""), arg3: false);
                            addOption(linkFields[13].Replace(ChatManager.itemOptionPParamIDKey_6, ""), linkFields[14].Replace(ChatManager.itemOptionRatioKey_6, ""), arg3: false);
                            addOption(linkFields[15].Replace(ChatManager.itemOptionPParamIDKey_7, ""), linkFields[16].Replace(ChatManager.itemOptionRatioKey_7, ""), arg3: false);
                            int.TryParse(linkFields[17].Replace(ChatManager.itemSubGrade, ""), out subGrade);
                            int.TryParse(linkFields[18].Replace(ChatManager.itemAcquireType, ""), out acquireType);
                            int.TryParse(linkFields[19].Replace(ChatManager.itemExtraLevel, ""), out extraLevel);
                            int.TryParse(linkFields[20].Replace(ChatManager.itemExtraSocketCount, ""), out extraSocketCount);
                            addOption(linkFields[21].Replace(ChatManager.itemUniqueOptionPParamIDKey_1, ""), linkFields[22].Replace(ChatManager.itemUniqueOptionRatioKey_1, ""), arg3: true);
                            addOption(linkFields[23].Replace(ChatManager.itemUniqueOptionPParamIDKey_2, ""), linkFields[24].Replace(ChatManager.itemUniqueOptionRatioKey_2, ""), arg3: true);
                            addOption(linkFields[25].Replace(ChatManager.itemUniqueOptionPParamIDKey_3, ""), linkFields[26].Replace(ChatManager.itemUniqueOptionRatioKey_3, ""), arg3: true);
                            addOption(linkFields[27].Replace(ChatManager.itemUniqueOptionPParamIDKey_4, ""), linkFields[28].Replace(ChatManager.itemUniqueOptionRatioKey_4, ""), arg3: true);
                            addOption(linkFields[29].Replace(ChatManager.itemUniqueOptionPParamIDKey_5, ""), linkFields[30].Replace(ChatManager.itemUniqueOptionRatioKey_5, ""), arg3: true);
                            addOption(linkFields[31].Replace(ChatManager.itemUniqueOptionPParamIDKey_6, ""), linkFields[32].Replace(ChatManager.itemUniqueOptionRatioKey_6, ""), arg3: true);
                            // The skill block in fields 33 to 40 is read only when field 33
                            // carries the skill key. Without it, optionSkills stays empty.
                            if (linkFields[33].Contains(ChatManager.itemUniqueSkillPParmIDKey))
                            {
                                OptionSkillData optionSkillData = new OptionSkillData();
                                optionSkillData.PParamID = int.Parse(linkFields[33].Replace(ChatManager.itemUniqueSkillPParmIDKey, ""));
                                optionSkillData.Prop = int.Parse(linkFields[34].Replace(ChatManager.itemUniqueSkillProb, ""));
                                optionSkillData.Level = (byte)int.Parse(linkFields[35].Replace(ChatManager.itemUniqueSkillLevel, ""));
                                optionSkillData.elememtal = (byte)int.Parse(linkFields[36].Replace(ChatManager.itemUniqueSkillElemental, ""));
                                // Only positive effect values are kept. For example, values 10, 0,
                                // 25, 0 give an EffectValues list of 10 and 25, and the position
                                // of each value is not preserved.
                                Action<int, string> addSkillValue = delegate (int index, string skillValuesStr)
                                {
                                    int.TryParse(skillValuesStr, out var skillValue) ;
                                    if (skillValue > 0)
                                    {
                                        optionSkillData.EffectValues.Add(skillValue);
                                    }
                                };
                                addSkillValue(0, linkFields[37].Replace(ChatManager.itemUniqueSkillValue_1, ""));
                                addSkillValue(1, linkFields[38].Replace(ChatManager.itemUniqueSkillValue_2, ""));
                                addSkillValue(2, linkFields[39].Replace(ChatManager.itemUniqueSkillValue_3, ""));
                                addSkillValue(3, linkFields[40].Replace(ChatManager.itemUniqueSkillValue_4, ""));
                                optionSkills.Add(optionSkillData);
                            }
                            // Jewel slots start at field 41 and take four fields each: socket,
                            // jewel ID, socket type and enchant level. Slot 3 therefore ends at
                            // field 56.
                            int fieldIndex = 41;
                            for (int jewelSlot = 0; jewelSlot < 4; jewelSlot++)
                            {
                                // The key for each slot carries a 1-based slot number and a colon;
                                // for slot index 0 the prefix is the socket key followed by "1:".
                                int.TryParse(linkFields[fieldIndex++].Replace(ChatManager.itemJewelSocketKey + (jewelSlot + 1) + ":", ""), out var jewelSocket);
                                int.TryParse(linkFields[fieldIndex++].Replace(ChatManager.itemJewelPParamIDKey + (jewelSlot + 1) + ":", ""), out var jewelItemIdx);
                                int.TryParse(linkFields[fieldIndex++].Replace(ChatManager.itemJewelSocketTypeKey + (jewelSlot + 1) + ":", ""), out var jewelSocketType);
                                int.TryParse(linkFields[fieldIndex++].Replace(ChatManager.itemJewelEnchantLevelKey + (jewelSlot + 1) + ":", ""), out var jewelEnchantLevel);
                                // A slot whose socket parses to 0 is treated as empty and skipped.
                                // jewelLinks and jewelEnchantLevels are only added to together, so
                                // they stay the same length.
                                if (jewelSocket != 0)
                                {
                                    JewelLink item = new JewelLink
                                    {
                                        Socket = (byte)jewelSocket,
                                        ItemIdx = jewelItemIdx,
                                        SocketType = jewelSocketType
                                    };
                                    jewelLinks.Add(item);
                                    jewelEnchantLevels.Add(jewelEnchantLevel);
                                }
                            }
                            // Optional growth attributes follow the jewels: field 57 holds the
                            // count, then triples of ID, level and experience from field 58 on.
                            if (linkFields.Length > 57 && linkFields[57].Contains(ChatManager.growthAttributePParamCountKey))
                            {
                                // Regex.Replace treats the key as a regular-expression pattern,
                                // not as literal text.
                                int.TryParse(Regex.Replace(linkFields[57], ChatManager.growthAttributePParamCountKey, ""), out var growthAttributeCount);
                                int growthFieldIndex = 58;
                                // The loop stops at the stated count or when a full triple no
                                // longer fits. For example, a count of 2 reads fields 58 to 60 and
                                // 61 to 63, which needs at least 64 fields; with only 62 fields,
                                // just the first triple is read.
                                for (int k = 0; k < growthAttributeCount && growthFieldIndex + 2 < linkFields.Length; k++)
                                {
                                    GrowthAttributeData growthAttribute = new GrowthAttributeData();
                                    int.TryParse(Regex.Replace(linkFields[growthFieldIndex], ChatManager.growthAttributePParamIDKey, ""), out var attrPParamID);
                                    growthAttribute.AttrPParamID = attrPParamID;
                                    int.TryParse(Regex.Replace(linkFields[++growthFieldIndex], ChatManager.growthAttributePParamLevelKey, ""), out var growthLevel);
                                    growthAttribute.GrowthLevel = (short)growthLevel;
                                    int.TryParse(Regex.Replace(linkFields[++growthFieldIndex], ChatManager.growthAttributePParamExpKey, ""), out var growthExp);
                                    growthAttribute.GrowthExp = growthExp;
                                    growthAttributes.Add(growthAttribute);
                                    growthFieldIndex++;
                                }
                            }
                        }
                        // Narrowing casts bring the parsed ints to the widths the tooltip expects,
                        // so out-of-range values wrap instead of failing.
                        ShowItemTooltip(itemID, (byte)subGrade, (byte)acquireType, (short)enchantLevel, (byte)breakLimitCount, (short)extraLevel, extraSocketCount, optionIDs, optionRatios, uniqueOptionIDs, uniqueOptionRatios, optionSkills, jewelLinks, jewelEnchantLevels, growthAttributes);
                    }
                    else if (linkUrl.Contains(ChatManager.spellPatternPParmIDKey))
                    {
                        // Only field 0 is used: the spell pattern key is removed and the rest is
                        // the ID.
                        string spellPatternIDText = linkUrl.Split('|')[0].Replace(ChatManager.spellPatternPParmIDKey, "");
                        int spellPatternID = Convert.ToInt32(spellPatternIDText);
                        int.TryParse(spellPatternIDText, out spellPatternID);
                        ShowSpellPatternTooltip(spellPatternID);
                    }
                    else if (linkUrl.Contains(ChatManager.passiveCardPParmIDKey))
                    {
                        string[] passiveCardFields = linkUrl.Split('|');
                        // Fixed-position passive card link: field 0 is the card ID, 1 the
                        // percentage, 2 and 3 the two stat values. The stat values are passed on
                        // as text without parsing.
                        if (passiveCardFields.Length < 4)
                        {
                            return;
                        }
                        string passiveCardIDText = passiveCardFields[0].Replace(ChatManager.passiveCardPParmIDKey, "");
                        int passiveCardID = Convert.ToInt32(passiveCardIDText);
                        int.TryParse(passiveCardIDText, out passiveCardID);
                        string percentage = passiveCardFields[1].Replace(ChatManager.passiveCardPercentage, "");
                        string statValue1 = passiveCardFields[2].Replace(ChatManager.passiveStatValue1, "");
                        string statValue2 = passiveCardFields[3].Replace(ChatManager.passiveStatValue2, "");
                        ShowPassiveCardToolTip(passiveCardID, percentage, statValue1, statValue2);
                    }
                    else if (linkUrl.Contains(ChatManager.userChatMessageTypeKey))
                    {
                        string[] linkFields = linkUrl.Split('|');
                        int.TryParse(linkFields[0].Replace(ChatManager.userChatMessageTypeKey + ":", ""), out var linkTypeValue);
                        ChatManager.UserChatMessageType linkType = (ChatManager.UserChatMessageType)linkTypeValue;
                        if (linkType != ChatManager.UserChatMessageType.ItemLink)
                        {
                            if (linkType == ChatManager.UserChatMessageType.PositionLink)
                            {
                                // Position link: fields 1 to 4 hold map ID and x, y, z, each
                                // behind its own key and a colon. Any coordinate that fails to
                                // parse stays 0.
                                if (linkFields.Length < 5)
                                {
                                    return;
                                }
                                Vector3 position = default(Vector3);
                                int.TryParse(linkFields[1].Replace(ChatManager.positionLinkMapIDKey + ":", ""), out var mapID);
                                float.TryParse(linkFields[2].Replace(ChatManager.positionLinkXKey + ":", ""), out position.x);
                                float.TryParse(linkFields[3].Replace(ChatManager.positionLinkYKey + ":", ""), out position.y);
                                float.TryParse(linkFields[4].Replace(ChatManager.positionLinkZKey + ":", ""), out position.z);
                                string mapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, mapID);
                                // Nothing happens when navigation movement is already active
                                // toward this same map. A new target is set only when nav movement
                                // is off or its destination is on a different map.
                                if (!World.Instance.AutoPlayManager.IsEnabledNavMove() || mapID != (int)World.Instance.AutoPlayManager.GetAutoPlay().GetDestNavPointInfo().MapID)
                                {
                                    // For these two map IDs, the hero checked for a valid guild
                                    // territory is the player's connected hero on their own
                                    // messages and the referenced hero on others'. If the check
                                    // fails, a system message is pushed instead of navigating.
                                    if (mapID == 325600 || mapID == 738312)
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
                                                Logic.Map.SetNavigator((PParamData_One._ID_Map)mapID, position, mapName);
                                                return;
                                            }
                                            World.Instance.SystemMsgDeliverer.PushMessage(98994);
                                        }
                                    }
                                    else
                                    {
                                        Logic.Map.SetNavigator((PParamData_One._ID_Map)mapID, position, mapName);
                                    }
                                }
                            }
                            else if (linkType == ChatManager.UserChatMessageType.SpellPatternLink)
                            {
                                // The spell pattern ID sits in field 1 behind the item-link key.
                                // _GetLinkField returns an empty string if the field is missing,
                                // so the ID becomes 0.
                                int.TryParse(_GetLinkField(linkFields, 1).Replace(ChatManager.itemLinkPParmKey + ":", ""), out var spellPatternID);
                                ShowSpellPatternTooltip(spellPatternID);
                            }
                            else if (linkType == ChatManager.UserChatMessageType.PassiveCardLink)
                            {
                                // Same four values as the fixed-position passive card link,
                                // shifted one field right because field 0 holds the type.
                                if (linkFields.Length < 5)
                                {
                                    return;
                                }
                                string passiveCardIDText = linkFields[1].Replace(ChatManager.passiveCardPParmIDKey, "");
                                int passiveCardID = 0;
                                int.TryParse(passiveCardIDText, out passiveCardID);
                                string percentage = linkFields[2].Replace(ChatManager.passiveCardPercentage, "");
                                string statValue1 = linkFields[3].Replace(ChatManager.passiveStatValue1, "");
                                string statValue2 = linkFields[4].Replace(ChatManager.passiveStatValue2, "");
                                ShowPassiveCardToolTip(passiveCardID, percentage, statValue1, statValue2);
                            }
                        }
                        else
                        {
                            // Keyed item link. After ID, enchant level and break count, each list
                            // is written as a count followed by that many entries, so fieldIndex
                            // advances through the string in order. A wrong count shifts every
                            // later field.
                            int fieldIndex = 1;
                            int itemID = default(int);
                            int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkPParmKey + ":", ""), out itemID);
                            short.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkEnchantLVKey + ":", ""), out var enchantLevel);
                            byte.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkBreakLimitCountKey + ":", ""), out var breakLimitCount);
                            int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkOptionCountKey + ":", ""), out var optionCount);
                            List<int> optionIDs = new List<int>();
                            List<int> optionRatios = new List<int>();
                            // Option keys carry a 0-based index, for example the option ID key
                            // followed by "0:" for the first one. With optionCount 2, fields 5 to
                            // 8 are read and the unique option count is read from field 9.
                            for (int l = 0; l < optionCount && fieldIndex < linkFields.Length; l++)
                            {
                                // The second read of each pair can run past the end. _GetLinkField
                                // then returns an empty string and the value becomes 0, so ID and
                                // ratio lists stay the same length.
                                int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkOptionLinkIDKey + l + ":", ""), out var optionID);
                                int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkOptionRatioKey + l + ":", ""), out var optionRatio);
                                optionIDs.Add(optionID);
                                optionRatios.Add(optionRatio);
                            }
                            int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkUniqueOptionCountKey + ":", ""), out var uniqueOptionCount);
                            List<int> uniqueOptionIDs = new List<int>();
                            List<int> uniqueOptionRatios = new List<int>();
                            for (int m = 0; m < uniqueOptionCount && fieldIndex < linkFields.Length; m++)
                            {
                                int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkUniqueOptionIDKey + m + ":", ""), out var uniqueOptionID);
                                int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkUniqueOptionRatioKey + m + ":", ""), out var uniqueOptionRatio);
                                uniqueOptionIDs.Add(uniqueOptionID);
                                uniqueOptionRatios.Add(uniqueOptionRatio);
                            }
                            int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkUniqueSkillCountKey + ":", ""), out var optionSkillCount);
                            List<OptionSkillData> optionSkills = new List<OptionSkillData>();
                            // Each skill holds ID, probability, level and a counted run of effect
                            // values, then elemental and cool time. Effect value keys carry both
                            // indices, for example the value key followed by "1_0:" for skill 1,
                            // value 0.
                            for (int n = 0; n < optionSkillCount && fieldIndex < linkFields.Length; n++)
                            {
                                OptionSkillData optionSkillData = new OptionSkillData();
                                int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkUniqueSkillIDKey + n + ":", ""), out optionSkillData.PParamID);
                                int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkUniqueSkillProbKey + n + ":", ""), out optionSkillData.Prop);
                                byte.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkUniqueSkillLevelKey + n + ":", ""), out optionSkillData.Level);
                                int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkUniqueSkillValueCountKey + n + ":", ""), out var skillValueCount);
                                for (int valueIndex = 0; valueIndex < skillValueCount && fieldIndex < linkFields.Length; valueIndex++)
                                {
                                    int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkUniqueSkillValueKey + n + "_" + valueIndex + ":", ""), out var skillValue);
                                    // Unlike the fixed-position format, zero values are kept here.
                                    optionSkillData.EffectValues.Add(skillValue);
                                }
                                byte.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkUniqueSkillElementalKey + n + ":", ""), out optionSkillData.elememtal);
                                int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkUniqueSkillCoolTimeKey + n + ":", ""), out optionSkillData.CoolTime);
                                optionSkills.Add(optionSkillData);
                            }
                            int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkExtraSocketCountKey + ":", ""), out var extraSocketCount);
                            int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkJewelCountKey + ":", ""), out var jewelCount);
                            List<JewelLink> jewelLinks = new List<JewelLink>();
                            List<int> jewelEnchantLevels = new List<int>();
                            // Every jewel entry is added, even one with socket 0. Links and
                            // enchant levels are added in the same iteration, so both lists stay
                            // parallel.
                            for (int jewelIndex = 0; jewelIndex < jewelCount && fieldIndex < linkFields.Length; jewelIndex++)
                            {
                                JewelLink jewelLink = new JewelLink();
                                byte.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkJewelSocketKey + jewelIndex + ":", ""), out var jewelSocket);
                                jewelLink.Socket = jewelSocket;
                                int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkJewelPParamIDKey + jewelIndex + ":", ""), out var jewelItemIdx);
                                jewelLink.ItemIdx = jewelItemIdx;
                                int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkJewelSocketTypeKey + jewelIndex + ":", ""), out var jewelSocketType);
                                jewelLink.SocketType = jewelSocketType;
                                jewelLinks.Add(jewelLink);
                                int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkJewelEnchantLevelKey + jewelIndex + ":", ""), out var jewelEnchantLevel);
                                jewelEnchantLevels.Add(jewelEnchantLevel);
                            }
                            int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkGrowthAttributeCountKey + ":", ""), out var growthAttributeCount);
                            List<GrowthAttributeData> growthAttributes = new List<GrowthAttributeData>();
                            for (int attributeIndex = 0; attributeIndex < growthAttributeCount && fieldIndex < linkFields.Length; attributeIndex++)
                            {
                                GrowthAttributeData growthAttributeData = new GrowthAttributeData();
                                int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkGrowthAttributeIDKey + attributeIndex + ":", ""), out growthAttributeData.AttrPParamID);
                                string growthLevelText = _GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkGrowthAttributeLevelKey + attributeIndex + ":", "");
                                // The start value is always replaced: TryParse sets growthLevel to
                                // 0 when the text is not a number.
                                int growthLevel = Convert.ToInt32(growthAttributeData.GrowthLevel);
                                int.TryParse(growthLevelText, out growthLevel);
                                growthAttributeData.GrowthLevel = (short)growthLevel;
                                int.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkGrowthAttributeExpKey + attributeIndex + ":", ""), out growthAttributeData.GrowthExp);
                                growthAttributes.Add(growthAttributeData);
                            }
                            // Sub grade, acquire type and extra level come last. If the string
                            // ends early, each falls back to 0.
                            byte.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkSubgradeKey + ":", ""), out var subGrade);
                            byte.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkAcquireTypeKey + ":", ""), out var acquireType);
                            short.TryParse(_GetLinkField(linkFields, fieldIndex++).Replace(ChatManager.itemLinkExtraLevelKey + ":", ""), out var extraLevel);
                            ShowItemTooltip(itemID, subGrade, acquireType, enchantLevel, breakLimitCount, extraLevel, extraSocketCount, optionIDs, optionRatios, uniqueOptionIDs, uniqueOptionRatios, optionSkills, jewelLinks, jewelEnchantLevels, growthAttributes);
                        }
                    }
                    break;
                }
            // Talisman links are split from the label's current text rather than from the source
            // message. Field 1 is the item ID, 2 the enchant level, 3 the level group, 4 the
            // talisman index and 5 the option count.
            case ChatManager.UserChatMessageType.TalismanLink:
                {
                    TalismanData talismanData = new TalismanData();
                    List<TalismanOptionData> talismanOptions = new List<TalismanOptionData>();
                    string[] linkFields = _currentChatDisplayUIInfo.messageLabel.text.Split('|');
                    if (linkFields.Length < 6)
                    {
                        return;
                    }
                    int.TryParse(linkFields[1].Replace(ChatManager.itemLinkPParmKey + ":", ""), out var itemID);
                    short.TryParse(linkFields[2].Replace(ChatManager.itemLinkEnchantLVKey + ":", ""), out var enchantLevel);
                    byte.TryParse(linkFields[3].Replace(ChatManager.itemLinkSubgradeKey + ":", ""), out var talismanLvGroup);
                    int.TryParse(linkFields[4].Replace(ChatManager.itemIdxKey + ":", ""), out var talismanIndex);
                    int.TryParse(linkFields[5].Replace(ChatManager.itemLinkOptionCountKey + ":", ""), out var optionCount);
                    // Option pairs start at field 6. The loop runs for the stated count or until a
                    // full pair no longer fits. For example, an option count of 3 reads fields 6
                    // to 11 and needs at least 12 fields.
                    for (int j = 6; j + 1 < linkFields.Length && j < 6 + optionCount * 2; j += 2)
                    {
                        TalismanOptionData talismanOptionData = new TalismanOptionData();
                        int optionIndex = 0;
                        int optionRatio = 0;
                        string optionIndexText = linkFields[j].Replace(ChatManager.itemLinkOptionLinkIDKey + ":", "");
                        string optionRatioText = linkFields[j + 1].Replace(ChatManager.itemLinkOptionRatioKey + ":", "");
                        int.TryParse(optionIndexText, out optionIndex);
                        int.TryParse(optionRatioText, out optionRatio);
                        talismanOptionData.OptionIndex = optionIndex;
                        talismanOptionData.PParamID = 0;
                        talismanOptionData.Ratio = optionRatio;
                        talismanOptions.Add(talismanOptionData);
                    }
                    // The talisman exists only for display: item index 0, a stack of one, and
                    // option PParamIDs of 0.
                    talismanData.ItemIdx = 0;
                    talismanData.StackCount = 1;
                    talismanData.PParamID = itemID;
                    talismanData.TalismanIndex = talismanIndex;
                    talismanData.EnchantLevel = enchantLevel;
                    talismanData.TalismanLvGroup = talismanLvGroup;
                    talismanData.TalismanOptionDataList = talismanOptions;
                    TalismanDetailInfo talismanDetailInfo = Manager.Instance.GetUIBase<WorldMainUI>().CreateUI<TalismanDetailInfo>("UIPrefab_TalismanDetailInfo", Manager.Layer.MIDDLE, 0, "TalismanDetailInfo");
                    PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(talismanData.PParamID);
                    talismanDetailInfo.SetModeBeforeSetting(TalismanDetailInfo.DISPLAY_MODE.DM_NONE);
                    talismanDetailInfo.SetTalismanInfo(data_Item, talismanData);
                    talismanDetailInfo.SetMode(TalismanDetailInfo.DISPLAY_MODE.DM_NONE);
                    talismanDetailInfo.SetForcePosition(TalismanDetailInfo.DISPLAY_MODE.DM_NONE);
                    break;
                }
        }
    }

    /// <summary>
    /// The color tag comes from the message type and is closed by "[-]". Item and spell pattern
    /// links are additionally wrapped in an underline tag. The link type is judged from the URL
    /// under the last touch position.
    /// </summary>
    private void _SetLabel()
    {
        string text = _currentRecvChatData.srcMessage;
        if (_GetUserChatMessageType() == ChatManager.UserChatMessageType.ItemLink || _GetUserChatMessageType() == ChatManager.UserChatMessageType.SpellPatternLink)
        {
            text = $"[#u]{text}[/u]";
        }
        _currentChatDisplayUIInfo.messageLabel.text = $"[{ChatManager.GetMessageColor(_currentRecvChatData.messageType)}]{text}[-]";
        ChatManager.GetChannelString(_currentRecvChatData.messageType);
        if (_currentRecvChatData.isMine)
        {
            if (_currentRecvChatData.messageType == ChatMsgType.WHISPER)
            {
                // The player's own whispers show the recipient, prefixed with "To.".
                _currentChatDisplayUIInfo.nameLabel.text = $"To. {_currentRecvChatData.destHeroName}";
            }
            else
            {
                _currentChatDisplayUIInfo.nameLabel.text = $"{_currentRecvChatData.senderName}";
            }
        }
        else
        {
            // For system and notice messages the name is empty but still wrapped in the hero_idx
            // url tag, which gives _OnClickName a URL carrying refHeroIdx.
            string senderName = (_currentRecvChatData.messageType == ChatMsgType.SYSTEM || _currentRecvChatData.messageType == ChatMsgType.NOTICE) ? "" : _currentRecvChatData.senderName;
            _currentChatDisplayUIInfo.nameLabel.text = $"[url=hero_idx:{_currentRecvChatData.refHeroIdx}]{senderName}[/url]";
        }
        // The name color comes from config, so it is the same for every message type.
        _currentChatDisplayUIInfo.nameLabel.color = Utility.hexToColor(Config.ChatNameColor);
    }

    /// <summary>
    /// Background height is the processed message label height plus 36 and 4. For example, a
    /// 52-high label gives a 92-high background. The root widget is then set to the same height so
    /// the list spaces entries correctly.
    /// </summary>
    private void _CalculateWidgetSize()
    {
        int num = 36;
        int num2 = 4;
        // Forces the label to lay out its text now, so its height already reflects the new text
        // and its line wrapping before it is read.
        _currentChatDisplayUIInfo.messageLabel.ProcessText(false, true);
        _currentChatDisplayUIInfo.backgroundSprite.height = _currentChatDisplayUIInfo.messageLabel.height + num + num2;
        base.gameObject.GetComponent<UIWidget>().height = _currentChatDisplayUIInfo.backgroundSprite.height;
    }

    /// <summary>
    /// Builds a display-only ItemData from the parsed link values: not equipped, not locked, stack
    /// of one. The tooltip is shown from an Item made from it. Option and unique option ratios are
    /// read by the same index as their IDs, so each ratio list must be at least as long as its ID
    /// list.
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
                ItemOptionData uniqueOptionData = new ItemOptionData();
                uniqueOptionData.PParamID = uniqueOptionIDs[j];
                uniqueOptionData.Ratio = uniqueOptionRatios[j];
                itemData.UniqueOptionDataList.Add(uniqueOptionData);
            }
        }
        // Skill and growth lists are assigned only when non-empty, so the ItemData keeps its own
        // lists otherwise. Callers in this class always pass non-null lists.
        if (optionSkillData.Count > 0)
        {
            itemData.OptionSkillDataList = optionSkillData;
        }
        List<RemoteSocketInfo> socketInfos = new List<RemoteSocketInfo>();
        if (itemJewelLinkData != null)
        {
            itemData.JewelLinkList = itemJewelLinkData;
            // One socket info is built per jewel link, taking the enchant level from the same
            // index in jewelLevelData. The two lists must therefore have equal length, which both
            // parsers keep.
            for (int k = 0; k < itemJewelLinkData.Count; k++)
            {
                RemoteSocketInfo socketInfo = new RemoteSocketInfo
                {
                    Socket = itemJewelLinkData[k].Socket,
                    JewelPParamID = (int)itemJewelLinkData[k].ItemIdx,
                    SocketType = itemJewelLinkData[k].SocketType,
                    EnchantLevel = jewelLevelData[k]
                };
                socketInfos.Add(socketInfo);
            }
        }
        if (growthAttributeData.Count > 0)
        {
            itemData.GrowthAttributeDataList = growthAttributeData;
        }
        Item tooltipItem = new Item(itemData);
        ItemPeriodInfo peridoInfo = tooltipItem.GetPeridoInfo();
        // Marks period info as tooltip-only when the item has any.
        if (peridoInfo != null)
        {
            peridoInfo.ForTooltip = true;
        }
        tooltipItem.SetRemoteItemDataList(socketInfos);
        ItemHelper.ShowItemDetailView(tooltipItem, null, WinID.NONE, 955, null);
        Manager.Instance.GetUIBase<WorldMainUI>();
    }

    /// <summary>
    /// Shows a locked-off spell pattern stone with only its ID set. Both the confirm button and the
    /// second button clear the box's effects through ClaerFX.
    /// </summary>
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
    /// Bounds-checked field access for the keyed link format. For example, index 10 on an 8-field
    /// array returns an empty string, which the callers' TryParse turns into 0 instead of throwing.
    /// </summary>
    private static string _GetLinkField(string[] fields, int index)
    {
        return index >= 0 && index < fields.Length ? fields[index] : string.Empty;
    }

    /// <summary>
    /// The percentage and stat values reach the message box as raw text, with their keys removed.
    /// </summary>
    private void ShowPassiveCardToolTip(int pparamID, string percentage, string value1, string value2)
    {
        MessageBoxManager.Instance.Show<MessageBoxPassiveCardInfo>(eMessageBox.PassiveCardInfo, "SndUI_Popup_01", 6, true, 980).Init(pparamID, percentage, value1, value2);
    }

    /// <summary>
    /// Swaps in the raw source message to hit-test at the last touch position, then restores the
    /// displayed text. The checks run in a fixed order, so a URL containing several keys resolves
    /// to the first match. No URL and hero name links both count as Noraml, and anything else is
    /// decided by ChatManager from the chat data.
    /// </summary>
    private ChatManager.UserChatMessageType _GetUserChatMessageType()
    {
        string displayedText = _currentChatDisplayUIInfo.messageLabel.text;
        _currentChatDisplayUIInfo.messageLabel.text = _currentRecvChatData.srcMessage;
        string urlAtPosition = _currentChatDisplayUIInfo.messageLabel.GetUrlAtPosition(UICamera.lastWorldPosition);
        _currentChatDisplayUIInfo.messageLabel.text = displayedText;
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
        // The chat data is passed by ref, so ChatManager may replace the stored message.
        return ChatManager.GetUserChatMessageType(ref _currentRecvChatData);
    }
}
