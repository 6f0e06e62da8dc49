/*
 * Tints the child sprites of a drag cover. Awake records each sprite's original color.
 * SetDropPossible shows those colors at half opacity, or all red at half opacity, and
 * SetBasicColor restores the originals at full opacity. SetDropSlotGrade swaps the frame sprite by
 * grade.
 */
#region using

using UnityEngine;
using System.Collections.Generic;

#endregion using

namespace PO.UI
{
  public class DragBlock : MonoBehaviour
  {
    /// <summary>
    /// This list and _list_basic_color are parallel, matched by index.
    /// </summary>
    private List<UISprite>              _list_sprite      = new List<UISprite>();
    private List<Color>                 _list_basic_color = new List<Color>();
    private void Awake()
    {
      // Sprites are collected once, so any added later are neither tinted nor matched to a saved
      // color.
      _list_sprite.AddRange(GetComponentsInChildren<UISprite>());

      foreach (var it in _list_sprite)
      {
        _list_basic_color.Add(it.color);
      }
    }

    // Use this for initialization
    void Start()
    {

    }

    public void SetDropPossible(bool is_drop_possible)
    {
      float alpha = 0.5f;
      if (is_drop_possible)
      {
        for (int i = 0; i < _list_sprite.Count; ++i)
        {
          _list_sprite[i].color = _list_basic_color[i];
          // Alpha is set after the color, because assigning a color also replaces the alpha.
          _list_sprite[i].alpha = alpha;
        }
      }
      else
      {
        foreach (var it in _list_sprite)
        {
          it.color = Color.red;
          it.alpha = alpha;
        }
      }
    }

    /// <summary>
    /// The saved original colors are left untouched, so SetBasicColor can still restore them.
    /// </summary>
    public void SetColor(Color col)
    {
      foreach (var it in _list_sprite)
      {
        it.color = col;
      }
    }

    public void SetBasicColor()
    {
      float alpha = 1f;
      for (int i = 0; i < _list_sprite.Count; ++i)
      {
        _list_sprite[i].color = _list_basic_color[i];
        _list_sprite[i].alpha = alpha;
      }
    }

    [ContextMenu("테스트")]
    public void Test()
    {

    }

    /// <summary>
    /// Looks up the child "Slot" under the child "Size". A grade of 0 or less uses window_slot_1,
    /// and grade 3 uses window_slot_3.
    /// </summary>
    public void SetDropSlotGrade(int grade)
    {
      string default_sprite_name = "window_slot_1";

      var frame_go = Utility.findChild(gameObject, "Size").transform;
      UISprite frame_sprite = Utility.findChild(frame_go.gameObject, "Slot").GetComponent<UISprite>();
      if (grade <= 0)
      {
        frame_sprite.spriteName = default_sprite_name;
      }
      else
      {
        string sprite_name = string.Format("window_slot_{0}", grade);
        frame_sprite.spriteName = sprite_name;
      }
    }
  }
}
