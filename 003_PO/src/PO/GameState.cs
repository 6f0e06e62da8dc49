/*
 * Defines the game's top-level state machine and the CI panel screen that runs inside it.
 * GameStateManager creates one instance of each GameState subtype once and reuses it. It switches
 * states lazily: changeState only records a request, and the next update leaves the current state,
 * enters the new one with the previous type, then updates it. The CI component steps through its
 * tweeners one at a time as each finishes, and its final callback asks the manager for the Prepare
 * state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

namespace PO
{
/// <summary>
/// Plays a sequence of tweened CI panels over a background and shows a quit prompt on escape.
/// </summary>
public class CI : MonoBehaviour 
{
	public const string GameObjectName = "CI";

	[SerializeField] private GameObject startBG;
	[SerializeField] private UITweener bgTweener;
	[SerializeField] private UITweener[] ciList;

	private int _index = 0;
	private GameObject _messageBoxObj;
	private UITweener _current = null;
	private CI_State _ci_state = CI_State.None;

	void Awake()
	{
		if (ciList == null)
			return;

		// Every panel starts hidden, so only the one the sequence activates is visible.
		for (int i = 0; i < ciList.Length; i++)
		{
			ciList[i].gameObject.SetActive(false);
		}
	}

	public void _startCI()
	{
		_tweenFinished0();
	}

	public CI_State GetCIState()
	{
		return _ci_state;
	}

	public void _tweenFinished0()
	{
		_ci_state = CI_State.FenteMex_CI;

		startBG.SetActive(false);
		bgTweener.gameObject.SetActive(true);
		// Shows the first panel; the sequence needs ciList to have at least one entry.
		ciList[_index].gameObject.SetActive(true);
		_current = ciList[_index];
	}
	
	public void _tweenFinished1()
	{
		_ci_state = CI_State.QuadaTo_CI;

		ciList[_index].gameObject.SetActive(false);
		// Hides the finished panel and moves on. After the last panel, enabling bgTweener starts
		// the background tween instead, and _current keeps pointing at the last panel.
		_index++;
		if (_index < ciList.Length)
		{
			ciList[_index].gameObject.SetActive(true);
			_current = ciList[_index];
		}
		else
		{
			bgTweener.enabled = true;
		}
	}

	public void _tweenFinished2()
	{
		Singleton<GameStateManager>.Instance.changeState(GameState.Type.Prepare);
	}

	public void ActionTouchEscape()
	{
		// Only one message box exists at a time, and disabling the current tweener halts the
		// sequence while it is shown.
		if (_messageBoxObj != null)
			return;

		if (_current != null)
			_current.enabled = false;

		_messageBoxObj = Instantiate(Resources.Load("UI/Prefabs/PreBundleMessageBox")) as GameObject;
		_messageBoxObj.transform.parent = transform;
		_messageBoxObj.transform.localScale = Vector3.one;

		PO.UI.MessageBox messageBox = _messageBoxObj.GetComponent<PO.UI.MessageBox>();
		messageBox.setTitleAndDesc("Info", "앱을 종료합니다.");
		messageBox.setButtonInfo(PO.UI.MessageBox.ButtonType._1, () => Application.Quit());
	}
}

public abstract class GameState
{
    public enum Type
    {
        None = -1,
        CI,
        Prepare,
        Title,
        Character,
        World,
        ChangeAccount,
        Error
    }

    private Type _type = Type.None;

	public GameState(Type type)
	{
		_type = type;
	}

    public virtual bool enter(Type prev_type)
    {
        return true;
    }

    /// <summary>
    /// Every state exit unloads all textures and runs ResourceManager cleanup; overrides call this
    /// base version.
    /// </summary>
    public virtual bool leave()
    {
        SingletonMB<ResourceManager>.Instance.unloadAllTextures();
        SingletonMB<ResourceManager>.Instance.Cleanup();
        return true;
    }

    public Type getType()
    {
        return _type;
    }

    public abstract void update(float elapsed_time, float unscaled_elasped_time);
    public abstract void lateUpdate(float elapsed_time, float unscaled_elasped_time);
    public abstract void fixedUpdate(float elapsed_time, float unscaled_elasped_time);
    // {=) Sync
    public abstract void OnEscapeKey();
    public abstract void OnAppPause(bool pause);
    public abstract void _onSceneLoadComplete(Scene scene);
}

public class GameStateManager : Singleton<GameStateManager>
{
	private GameState _current = null;
	private Dictionary<GameState.Type, GameState> _gamestate_table;
	private GameState.Type _reserved_state = GameState.Type.None;

	public GameStateManager()
	{
		// Types with no entry here, such as None and Error, resolve to null in _getState.
		_gamestate_table = new Dictionary<GameState.Type, GameState>(Comparer.GameStateTypeComparer.Instance);

		_gamestate_table.Add(GameState.Type.CI, new GameState_CI());
		_gamestate_table.Add(GameState.Type.Prepare, new GameState_Prepare());
		_gamestate_table.Add(GameState.Type.Title, new GameState_Title());
		_gamestate_table.Add(GameState.Type.Character, new GameState_Character());
		_gamestate_table.Add(GameState.Type.World, new GameState_World());
		_gamestate_table.Add(GameState.Type.ChangeAccount, new GameState_ChangeAccount());
	}

	public void update(float elapsed_time, float unscaled_elasped_time)
	{
		// {=) 지연 상태 변경 
		if (_reserved_state != GameState.Type.None)
		{
			// The request is cleared before switching, so a changeState made during enter is
			// applied on the next update. Only the last request made before an update takes
			// effect.
			GameState.Type new_state = _reserved_state;
			_reserved_state = GameState.Type.None;

			// 예약 상태 전환 
			GameState.Type old_type = GameState.Type.None;
			if (_current != null)
			{
				old_type = _current.getType();
				_current.leave();
				_current = null;
			}

			// 새 상테 진입 
			GameState  next = _getState(new_state);
			// If the requested type has no state, the old one has still been left and _current
			// stays null. Update, lateUpdate and fixedUpdate then do nothing until another change,
			// and the bool results of leave and enter are not checked.
			if (next != null)
			{
				next.enter(old_type);
				_current = next;
			}
		}

		if (_current != null)
			_current.update(elapsed_time, unscaled_elasped_time);
	}

    public void lateUpdate(float elapsed_time, float unscaled_elasped_time)
    {
        if (_current != null)
            _current.lateUpdate(elapsed_time, unscaled_elasped_time);
    }

    public void fixedUpdate(float elapsed_time, float unscaled_elasped_time)
    {
        if (_current != null)
            _current.fixedUpdate(elapsed_time, unscaled_elasped_time);
    }

	public void changeState(GameState.Type state)
	{
		_reserved_state = state;
	}

    public T current<T>() where T : GameState
    {
        // Throws InvalidCastException when the current state is not a T, and returns null when
        // there is no current state.
        return (T) _current;
    }

    public GameState current()
    {
        return _current;
    }

    private GameState _getState(GameState.Type state)
	{
		GameState ret_state;

		if (_gamestate_table.TryGetValue(state, out ret_state))
			return ret_state;

		return null;
	}
}
}
