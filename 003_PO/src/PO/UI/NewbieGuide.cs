/*
 * Base for the tutorial highlights. Each subclass decides in CheckActiveCondition whether it
 * applies and finds a UI element in FindTargetObject. From Update it loads a highlight prefab
 * through CreateHighlightFX, attaches it to that element and sizes it with _SetHighlightFXSize.
 * The shared _fxHighlight and _targetObject fields keep the current effect and its element between
 * frames.
 */
using UnityEngine;
using PParam3;

namespace PO.UI
{
	abstract class NewbieGuide
	{
		public enum FXType
		{
			Circle_Potion,
			Circle_AutoBattle,
			Rectangle,
			Line
		}

		public enum CheckType
		{
			Once,
			Update
		}

		private readonly string NEWBIEGUIDE_PREFAB_PATH_CIRCLE_POTION 		= "UI/Prefabs/UIPrefab_NewbieGuide_Highlight_Circle_Posion";
		private readonly string NEWBIEGUIDE_PREFAB_PATH_CIRCLE_AUTO_BATTLE 	= "UI/Prefabs/UIPrefab_NewbieGuide_Highlight_Circle_AutoBattle";
		private readonly string NEWBIEGUIDE_PREFAB_PATH_RECT				= "UI/Prefabs/UIPrefab_NewbieGuide_Highlight_Ractangle";
		private readonly string NEWBIEGUIDE_PREFAB_PATH_LINE 				= "UI/Prefabs/UIPrefab_NewbieGuide_Highlight_Line";

		internal GameObject _fxHighlight;
		internal GameObject _targetObject;

		/// <summary>
		/// IsActiveGuide is rewritten by every subclass's CheckActiveCondition; IsShow is set only
		/// by the potion guide.
		/// </summary>
		public bool IsActiveGuide { get; set; }
		public bool IsShow { get; set; }

		public abstract void Init ();
		public abstract bool CheckActiveCondition ();
		public abstract void Update (float elapsed_time);
		public abstract GameObject FindTargetObject ();
		public abstract void DeactiveNewbieGuide ();

		public GameObject CreateHighlightFX(FXType fXType)
		{
			string path = string.Empty;
			// Maps each FXType to its prefab path; a value outside the four cases leaves the path
			// empty and that is what gets loaded.
			switch (fXType)
			{
			case FXType.Circle_Potion:
				path = NEWBIEGUIDE_PREFAB_PATH_CIRCLE_POTION;
				break;

			case FXType.Circle_AutoBattle:
				path = NEWBIEGUIDE_PREFAB_PATH_CIRCLE_AUTO_BATTLE;
				break;

			case FXType.Rectangle:
				path = NEWBIEGUIDE_PREFAB_PATH_RECT;
				break;

			case FXType.Line:
				path = NEWBIEGUIDE_PREFAB_PATH_LINE;
				break;
			}

			// The `as` cast yields null when the loaded asset is not a GameObject.
			return SingletonMB<ResourceManager>.Instance.Load (path) as GameObject;
		}

		/// <summary>
		/// Resizes the widget on the highlight's "imgTopLine" child: each dimension is truncated to
		/// int and then grows by margin, so a 120.6 x 40 target with margin 40 gives 160 x 80.
		/// _fxHighlight must already be set.
		/// </summary>
		internal void _SetHighlightFXSize(Vector3 targetSize, int margin)
		{
			var line = _fxHighlight.transform.FindInChild ("imgTopLine").GetComponent<UIWidget> ();
			line.width = (int)targetSize.x + margin;
			line.height = (int)targetSize.y + margin;
		}
	}
}
