/*
 * Badge on a UI element. SetBadge records the requested state in _state and shows a green sprite
 * for New, a red one for Always and nothing otherwise. Show and Hide toggle an override that
 * forces the hidden look without losing _state. Ones temporarily forces New and later restores the
 * saved state, and OnChangeState hears the displayed state on every SetBadge call.
 */
using System;
using PO;
using PParam3;
using ProtoBuf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
namespace PO.UI {
using System;
using UnityEngine;

public class BadgeItem : MonoBehaviour
{
    [SerializeField] private GameObject _newBadge;
    [SerializeField] private GameObject _objEventBadge;

    private BadgeState _state;
    private bool _hide;
    private BadgeState _dump;
    private bool _ones;

    public Action<BadgeItem, BadgeState> OnChangeState { get; set; }

    void Awake()
    {
        _init();
    }

    private void _init()
    {
        SetBadge(_state);
        SetActiveEventProbBadge(false);
    }

    public void Show()
    {
        _hide = false;
        SetBadge(_state);
    }

    public void Hide()
    {
        _hide = true;
        SetBadge(_state);
    }

    public void Ones(bool active)
    {
        // Only the first activation ever takes effect, because _ones is never cleared. Later calls
        // with true do nothing.
        if (active && _ones == false)
        {
            _dump = _state;
            _ones = true;
            SetBadge(BadgeState.New);
        }
        else if(active == false)
        {
            // Restores the state saved by the first activation, then leaves Hide as the state to
            // restore on any further call with false.
            SetBadge(_dump);
            _dump = BadgeState.Hide;
        }
    }

    public void SetBadge(bool newActive, bool AlwayActive)
    {
        BadgeState state = BadgeState.Hide;

        // New wins when both flags are set.
        if (newActive)
        {
            state = BadgeState.New;
        }
        else if (AlwayActive)
        {
            state = BadgeState.Always;
        }

        SetBadge(state);
    }

    public void SetBadge(BadgeState state)
    {
        _state = state;

        // Listeners receive this overridden state, while _state keeps the requested one for Show.
        if (_hide == true)
        {
            state = BadgeState.Hide;
        }

        if (state == BadgeState.New)
        {
            _newBadge.SetActive(true);
            _setBadgeSprite(SPRITE_NAME_GREEN);
        }
        else if (state == BadgeState.Always)
        {
            _newBadge.SetActive(true);
            _setBadgeSprite(SPRITE_NAME_RED);
        }
        else if (state == BadgeState.Hide)
        {
            _newBadge.SetActive(false);
        }
        else
        {
            _newBadge.SetActive(false);
        }

        if (OnChangeState != null)
        {
            OnChangeState(this, state);
        }
    }

    public void SetActiveEventProbBadge(bool active)
    {
        if (_objEventBadge != null)
        {
            _objEventBadge.SetActive(active);
        }
    }

    private const string SPRITE_NAME_RED = "badge_1";
    private const string SPRITE_NAME_GREEN = "badge_2";

    void _setBadgeSprite(string spriteName)
    {
        UISprite spriteBadge = _newBadge.GetComponent<UISprite>();
        spriteBadge.spriteName = spriteName;
        // Resizes the widget to the chosen sprite's own pixel size.
        spriteBadge.MakePixelPerfect();
    }
}
} //end namespace
