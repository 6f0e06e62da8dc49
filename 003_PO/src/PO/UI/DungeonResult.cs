/*
 * Abstract base for dungeon result screens. Data holds one run's outcome, and the shared constants
 * name the display sprites and the label formats. On Start the panel depth is recalculated and the
 * object registers with the escape manager, so an escape key press goes to the subclass's _OnExit.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO.UI
{
	public abstract class DungeonResult : MonoBehaviour , IEscapeKeyListener
	{
		public enum DisplayType
		{
			Clear,
			Result,
			Fail,
		}

		public class Data
		{
			public DisplayType	DisplayType { get; set; }

			public int			DungeonID { get; set; }
			public int			PlayTime { get; set; }
			public int			StartExp { get; set; }
			public int			BoundExp { get; set; }
			public int			GainExp { get; set; }
			public int			GainBeyondExp { get; set; }
			public int			GainGold { get; set; }
			public int			GainTowerPoint { get; set; }
			public int			GainEther { get; set; }

			public List<Shared.CostSet>	GainRewardList = null;
			public List<Shared.ItemData>	GainItemList = null;
			public List<Shared.ItemData>	ResultItemList = null;
			
			public int			CurrentLv { get; set; }
			public int			CurrentAwakenLv { get; set; }

			public string		HeroName { get; set; }

			public PParam3.PParamData_One.ClearRankType				Rank { get; set; }
			public int			CurrentRemainCurrency{ get; set; }
			public string		EnterCurrencyIconName{ get; set; }
			
			public bool			IsTimeOver = false;
			public bool			IsFullThirdCurrency = false;

			public bool			IsPreMaxLevel = false;
			public bool			NewRecord { get; set; }
		}
		
		protected Data		_resultData				= null;
		protected int		_excessExpForProgress   = 0;
		
		//-- Values
		protected const		string _Sprite_DungeonClear	= "DungeonClear_txt";
		protected const		string _Sprite_DungeonFail	= "DungeonFail_txt";
		protected const		string _Sprite_DungeonResult = "DungeonResult_txt";
		
		protected const		string _StrFormatLV			= "LV. {0}";
		/// <summary>
		/// N0 groups digits and drops decimals, so 12345 becomes "12,345" under an English culture.
		/// </summary>
		protected const		string _StrFormatNum		= "{0:N0}";
		protected EscapeListenerInfo _escapeInfo;
		void Start()
		{
			Manager.RecalculatePanelDepth(this.gameObject);

			// The returned listener info is kept in _escapeInfo for later use by this class or its
			// subclasses.
			_escapeInfo			 = World.Instance.EscapeManager.AddListner(this, 0);
		}

		/// <summary>
		/// Called by the escape manager after registration in Start, and hands exiting over to the
		/// concrete screen.
		/// </summary>
		public void OnTouchEscapeKey()
		{
			_OnExit();
		}

		protected abstract void _OnExit();
	}
}
