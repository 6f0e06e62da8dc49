/*
 * Loads each message box prefab once into a dictionary keyed by box type, then creates boxes on
 * request and keeps them on a stack so that only the newest one is shown. Every Show overload
 * builds a MessageBoxInfo and goes through _Show, which calls _CreateMsgBox to clone the prefab,
 * lift it to the requested depth, hide the box it covers and push the new one. _Show then tells
 * the shared Manager's shield helper and the optional show callback. CloseAndNextBoxOpen pops and
 * destroys the top box and brings back the one beneath it, while Clear and Destroy tear the stack
 * down. Initial must run before any Show, or every lookup fails and Show returns null.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace PO.UI
{
    public class MessageBoxManager : SingletonMB<MessageBoxManager>
    {
        /// <summary>
        /// Registers each box type with its prefab name under UI/Prefabs. A type registered twice
        /// keeps its first prefab and logs an error. A prefab that fails to load is replaced by the
        /// PreBundleMessageBoxYesNo prefab.
        /// </summary>
        public void Initial()
        {
            _addPrototype( eMessageBox.OK, "UIPrefab_MessageBoxOK" );
            _addPrototype( eMessageBox.YesNo, "UIPrefab_MessageBoxYesNo" );
            _addPrototype( eMessageBox.Text, "UIPrefab_MessageBoxText" );
            _addPrototype( eMessageBox.ItemConfirm, "UIPrefab_MessageBoxItemConfirm" );
            _addPrototype( eMessageBox.ItemList, "UIPrefab_MessageBoxItemList" );
            _addPrototype( eMessageBox.ItemListAndCost,"UIPrefab_MessageBoxItemListAndCost");
            _addPrototype( eMessageBox.ConfirmString,"UIPrefab_MessageBoxConfirmString");
            _addPrototype(eMessageBox.GameModeTimer, "UIPrefab_MessageBoxGameModeTimer");
            _addPrototype(eMessageBox.MatchingComplete, "UIPrefab_MessageBoxMatchingComplete");
            _addPrototype( eMessageBox.PurchasePassivePoint, "UIPrefab_MessageBoxBuyPassivePoint" );
            _addPrototype( eMessageBox.ChatChannelSelect, "UIPrefab_MessageBoxChatChannelSelect" );
            _addPrototype( eMessageBox.UseCost, "UIPrefab_MessageBoxUseCost" );
            _addPrototype( eMessageBox.UseCost2,"UIPrefab_MessageBoxUseCost2");
            _addPrototype( eMessageBox.EvolutionRideResult, "UIPrefab_MessageBoxEvolutionRideResult");
            _addPrototype(eMessageBox.EnchantRideEssenceResult, "UIPrefab_MessageBoxEnchantRideEssenceResult");
            _addPrototype(eMessageBox.ChargeSlot, "UIPrefab_MessageBoxChargeSlot");
	        _addPrototype(eMessageBox.ItemSlot , "UIPrefab_MessageBoxItemSlot" );
	        _addPrototype(eMessageBox.EnchantFariyResult , "UIPrefab_MessageBoxEnchantFairyResult");
	        _addPrototype(eMessageBox.EvolutionFariyResult , "UIPrefab_MessageBoxEvolutionFairyResult");
	        _addPrototype(eMessageBox.ErrorLogOK , "UIPrefab_MessageBoxErrorLogOK");
	        _addPrototype(eMessageBox.CheckProvider , "UIPrefab_MessageBoxCheckProvider");
	        _addPrototype( eMessageBox.IAPGoodsMissionRewardResult, "UIPrefab_MessageBoxIAPGoodsMissionRewardResult" );
	        _addPrototype(eMessageBox.ShopPurchaseConfirm, "UIPrefab_MessageBoxShopPurchaseCorfirm");
            _addPrototype(eMessageBox.ShopPurchaseComplete, "UIPrefab_MessageBoxShopPurchaseComplete");
	        _addPrototype(eMessageBox.EventShopExchangeConfirm, "UIPrefab_MessageBoxEventShopExchangeConfirm");
	        _addPrototype(eMessageBox.EventShopExchangeComplete, "UIPrefab_MessageBoxEventShopExchangeComplete");
	        _addPrototype(eMessageBox.SpellPatternSeal, "UIPrefab_MessageBoxSpellPatternSeal");
	        _addPrototype(eMessageBox.SpellPatternInfo, "UIPrefab_MessageBoxSpellPatternInfo");
	        _addPrototype(eMessageBox.SpellPatternTGradeUp, "UIPrefab_MessageBoxSpellPatternTGradeUp");
	        _addPrototype(eMessageBox.EventSpecial, "UIPrefab_MessageBoxEventSpecial");
	        _addPrototype(eMessageBox.JewellerySocketOpen, "UIPrefab_MessageBoxJewellerySocketOpen");
	        _addPrototype(eMessageBox.JewelleryExtract, "UIPrefab_MessageBoxJewelleryExtract");
	        _addPrototype(eMessageBox.RecommandAllianceReward, "UIPrefab_MessageBoxRecommandAllianceReward");
	        _addPrototype(eMessageBox.PassiveCardInfo, "UIPrefab_MessageBoxPassiveCardInfo");
            _addPrototype(eMessageBox.ScrollList , "UIPrefab_MessageBoxScrollList");
            _addPrototype(eMessageBox.ExchangeItemScrollList, "UIPrefab_MessageBoxExchangeItemScrollList");
	        _addPrototype(eMessageBox.CollectionRegistResult , "UIPrefab_MessageBoxCollectionRegistResult.prefab");
            _addPrototype(eMessageBox.TalismanChargeSlot, "UIPrefab_MessageBoxTalismanChargeSlot.prefab");
            _addPrototype(eMessageBox.MaterialSelect , "UIPrefab_MessageBoxMaterialSelect");
	        _addPrototype(eMessageBox.Counter , "UIPrefab_MessageBoxCounter");
	        _addPrototype(eMessageBox.CollectionProgress, "UIPrefab_MessageBoxScrollCollectionProgress");
            _addPrototype( eMessageBox.ItemListYesNo, "UIPrefab_MessageBoxItemListYesNo");
            _addPrototype( eMessageBox.ItemGrowthResult , "UIPrefab_MessageBoxItemGrowthResult");
            _addPrototype( eMessageBox.AgeLimitGuide, "UIPrefab_MessageBoxAgeLimitGuide");
        }

        // 최상위에 보이는 메세지박스
        public MessageBox GetTop()
        {
            // An empty stack returns null here, because Peek on an empty Stack would throw.
            if ( _stackMsgBoxs.Count < 1 )
                return null;

            return _stackMsgBoxs.Peek();
        }

        // 현재 활성화된 메세지 박스의 개수
        public int GetActiveCount()
        {
            int count = 0;
            // Walks the stack from top to bottom and counts only boxes whose IsActived is true.
            // Boxes that were hidden when a newer box covered them are not counted.
            foreach ( MessageBox msgbox in _stackMsgBoxs )
            {
                if ( msgbox.IsActived )
                    count += 1;
            }

            return count;
        }

        // 때우기 메세지박스를 쓰고 싶을때
        public MessageBox ShowReady()
        {
            // A placeholder notice box with a fixed title and text from the text table, using the
            // same defaults as Show.
            return Show( PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE, PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_PREPARE_CONTENTS, eMessageBox.OK, "SndUI_Popup_01", 6, true );
        }

        /// <summary>
        /// The defaults are an OK box, the popup sound, button count 6, back key on and depth 980.
        /// Note that depth comes before useBackKey in the MessageBoxInfo constructor.
        /// </summary>
        public MessageBox Show( string title, string desc, eMessageBox type = eMessageBox.OK, string soundName = "SndUI_Popup_01", int buttonCount = 6, bool useBackKey = true, int depth = 980 )
        {
            return _Show( new MessageBoxInfo( title, desc, type, soundName, buttonCount, depth, useBackKey ) );
        }

        public MessageBox Show( PParam3.PParamData_One._ID_TextTable title, PParam3.PParamData_One._ID_TextTable desc, eMessageBox type = eMessageBox.OK, string soundName = "SndUI_Popup_01", int buttonCount = 6, bool useBackKey = true, int depth = 980 )
        {
            // Both text table ids are turned into strings through StringTable before the info is
            // built.
            return _Show( new MessageBoxInfo( StringTable.GetString( title ), StringTable.GetString( desc ), type, soundName, buttonCount, depth, useBackKey ) );
        }

        public MessageBox Show( eMessageBox type = eMessageBox.OK, string soundName = "SndUI_Popup_01", int buttonCount = 6, bool useBackKey = true, int depth = 980 )
        {
            // Title and description are left empty, so the caller fills in the content of the
            // returned box.
            return _Show( new MessageBoxInfo( "", "", type, soundName, buttonCount, depth, useBackKey ) );
        }

        public T Show<T>( eMessageBox type = eMessageBox.OK, string soundName = "SndUI_Popup_01", int buttonCount = 6, bool useBackKey = true, int depth = 980 )
            where T : MessageBox
	    {
            // The cast throws InvalidCastException if the prefab's MessageBox component is not a
            // T. A null result stays null.
            return ( T )_Show( new MessageBoxInfo( "", "", type, soundName, buttonCount, depth, useBackKey ) );
        }

        public T Show<T>( string title, string desc, eMessageBox type = eMessageBox.OK, string soundName = "SndUI_Popup_01", int buttonCount = 6, bool useBackKey = true, int depth = 980 )
            where T : MessageBox
        {
            return ( T )_Show( new MessageBoxInfo( title, desc, type, soundName, buttonCount, depth, useBackKey ) );
        }

        public T Show<T>( PParam3.PParamData_One._ID_TextTable title, PParam3.PParamData_One._ID_TextTable desc, eMessageBox type = eMessageBox.OK, string soundName = "SndUI_Popup_01", int buttonCount = 6, bool useBackKey = true, int depth = 980 )
            where T : MessageBox
        {
            return ( T )_Show( new MessageBoxInfo( StringTable.GetString( title ), StringTable.GetString( desc ), type, soundName, buttonCount, depth, useBackKey ) );
        }

        MessageBox _Show( MessageBoxInfo info )
        {
            // box is null when the type is not registered or the clone has no MessageBox
            // component.
            MessageBox box = _CreateMsgBox( info.TitleName, info.Desc, info.BoxType, info.ButtonCount, info.Depth, info.UseBackKey, info.SoundName );
            if ( box != null )
                Singleton<Manager>.Instance.OnShieldHelperAppear( box );

            // The callback runs even when box is null, so a registered callback has to accept
            // null. The shield helper above is only told about a real box.
            if ( _showCallback != null )
                _showCallback( box );

            return box;
        }

        public void Clear()
        {
            // The count is read once before the loop because every Pop lowers Count.
            var boxCount = _stackMsgBoxs.Count;
            for ( var i = 0; i < boxCount; i++ )
            {
                MessageBox box = _stackMsgBoxs.Pop();
                Singleton<Manager>.Instance.OnShieldHelperDisappear( box );
                DestroyImmediate( box.gameObject ); // UnityDestroy가 아니라 하는건, 뒷정리를 확실하게 하기 위해
            }

            _stackMsgBoxs.Clear();

            // The shield is hidden only after every box has been popped and destroyed.
            Singleton<Manager>.Instance.HideShield();
        }

        public void Destroy()
        {
            Clear();

            // After this the prototype dictionary is empty, so Initial has to run again before any
            // Show can succeed.
            _prefabMsgBoxDict.Clear();
        }

        public void CloseAndNextBoxOpen()
        {
            MessageBox box = GetTop();
            // _Remove pops only when the given box is the top one, which GetTop guarantees here.
            _Remove( box );

            if ( null != box )
            {
                Singleton<Manager>.Instance.OnShieldHelperDisappear( box );

                // Unlike Clear, this uses the deferred Destroy, so the object is removed at the
                // end of the frame.
                Destroy( box.gameObject );
            }

            // The box underneath was deactivated and taken off the shield when it was covered in
            // _CreateMsgBox. This reverses both steps and fires the show callback again, as if it
            // had just opened.
            if ( _stackMsgBoxs.Count > 0 )
            {
                MessageBox msgbox = _stackMsgBoxs.Peek();
                msgbox.gameObject.SetActive( true );
                Singleton<Manager>.Instance.OnShieldHelperAppear( msgbox );

                if ( _showCallback != null )
                    _showCallback( msgbox );
            }
        }

        /// <summary>
        /// Only one callback is kept. A new call replaces the old one, and null turns it off.
        /// </summary>
        public void SetShowCallback( Action<MessageBox> callback )
        {
            _showCallback = callback;
        }

        /// <summary>
        /// Returns false for null, for an empty stack, or when box is not on top. Boxes deeper in
        /// the stack are never removed.
        /// </summary>
        bool _Remove( MessageBox box )
        {
            if ( null == box )
            {
                return false;
            }

            if ( _stackMsgBoxs.Count < 1 )
            {
                return false;
            }

            if ( _stackMsgBoxs.Peek() == box )
            {
                _stackMsgBoxs.Pop();
                return true;
            }

            return false;
        }

        public bool OnTouchBackButton()
        {
            // Passes the back key to the top box and reports the key as handled no matter what the
            // box does with it.
            GetTop().OnTouchBackButton();

            return true;
        }

        MessageBox _CreateMsgBox( string title, string desc, eMessageBox type, int buttonCount, int depth, bool enableBackKey, string soundName )
        {
            UnityEngine.Object prototype;
            // The lookup uses MessageBoxComparer as the key comparer of the dictionary.
            if ( !_prefabMsgBoxDict.TryGetValue( type, out prototype ) )
            {
                Logger.error( "등록되지 않은 메세지 박스타입 {0}", type );
                return null;
            }

            // The prototype was stored inactive, so the clone also starts inactive and is only
            // turned on after setup.
            GameObject msgbox = Instantiate( prototype ) as GameObject;
            if ( msgbox == null )
            {
                Logger.error( "메세지 박스 만들기 실패" );
                return null;
            }

            // Parented under the manager at unit scale. The z position is the negative depth, so
            // depth 980 gives z -980.
            msgbox.transform.parent = gameObject.transform;
            msgbox.transform.localScale = new Vector3( 1f, 1f, 1f );
            msgbox.transform.localPosition = new Vector3( 0f, 0f, -depth );

            var panels = msgbox.GetComponentsInChildren<UIPanel>( true );
            for ( int i = 0; i < panels.Length; i++ )
            {
                // Each UIPanel keeps its order inside the box but is moved by depth. For example,
                // a panel at depth 2 in a box shown at 980 ends up at 982.
                var origin_depth = panels[i].depth;
                panels[i].depth = depth + origin_depth;
            }

            MessageBox component = msgbox.GetComponent<MessageBox>();
            // Without a MessageBox component the clone is destroyed and null is returned, so
            // nothing is pushed.
            if ( component == null )
            {
                Logger.error( string.Format( "메세지 박스 컴포넌트가 안 붙어 있다 {0}", type ) );
                Destroy( msgbox );
                return null;
            }

            component.SetUseBackKey( enableBackKey );

            component.setTitleAndDesc( title, desc );

            // The current top box is moved to the new depth's z position, hidden and taken off the
            // shield before the new box is pushed over it. This is the only place that checks
            // whether the Manager instance exists.
            if ( _stackMsgBoxs.Count > 0 )
            {
                _stackMsgBoxs.Peek().transform.parent = gameObject.transform;
                _stackMsgBoxs.Peek().transform.localScale = new Vector3( 1f, 1f, 1f );
                _stackMsgBoxs.Peek().transform.localPosition = new Vector3( 0f, 0f, -depth );
                _stackMsgBoxs.Peek().gameObject.SetActive( false );
                if ( Singleton<Manager>.Instance != null )
                    Singleton<Manager>.Instance.OnShieldHelperDisappear( _stackMsgBoxs.Peek() );
            }

            // The box is pushed before it is named, so the name holds the new stack size: the
            // first box is MsgBox(1) and the next is MsgBox(2).
            _stackMsgBoxs.Push( component );
            msgbox.SetActive( true );
            msgbox.name = string.Format( "MsgBox({0})", _stackMsgBoxs.Count );

            // The button count is set after the box is activated and pushed.
            component.SetButtonCount( buttonCount );

            // The open sound plays at the manager's position.
            SoundHelper.startSound( soundName, null, transform.position, false, 0f, true, true );

            return component;
        }

        void _addPrototype( eMessageBox type, string prefab_name )
        {
            if ( !_prefabMsgBoxDict.ContainsKey( type ) )
            {
                // Loads through ResourceManager with the UI/Prefabs/ path prefix.
                GameObject proto = SingletonMB<ResourceManager>.Instance.Load( string.Format( "UI/Prefabs/{0}", prefab_name ) ) as GameObject;
                if ( proto == null )
                {
                    Logger.error( string.Format( "{0}에 해당하는 프리펩 로딩 실패, 일단 PreBundleYesNo 박스로 대체", prefab_name ) );
                    // The fallback loads straight from Resources, not through ResourceManager.
                    proto = Resources.Load( string.Format( "UI/Prefabs/{0}", "PreBundleMessageBoxYesNo" ) ) as GameObject;
                }

                // The prototype is kept as an inactive child of the manager, so it never shows
                // itself and its clones start inactive.
                proto.transform.parent = transform;
                proto.name = prefab_name;
                proto.SetActive( false );
                _prefabMsgBoxDict.Add( type, proto );
            }
            else
            {
                Logger.error( string.Format( "메세지박스를 다시 추가하라니 Unity끌때 소거가 제대로 안되는보다, {0} {1}", type, prefab_name ) );
            }
        }

        /// <summary>
        /// Open boxes, newest on top. Only the top box is active.
        /// </summary>
        Stack<MessageBox> _stackMsgBoxs = new Stack<MessageBox>();
        /// <summary>
        /// Prototype prefab per box type, filled by Initial and emptied by Destroy.
        /// </summary>
        Dictionary<eMessageBox, UnityEngine.Object> _prefabMsgBoxDict = new Dictionary<eMessageBox, UnityEngine.Object>( Comparer.MessageBoxComparer.Instance );
        /// <summary>
        /// Set through SetShowCallback and called each time a box is shown or shown again.
        /// </summary>
        Action<MessageBox> _showCallback;
    }

}
