/*
 * Switches accounts by wiping the cached account data on entry and starting a FastPass login. When
 * the login module reports completion, the Character state is requested.
 */
using UnityEngine;
using PO;

namespace PO
{
public sealed class GameState_ChangeAccount : GameState 
{
	private LoginModule _login_module = null;

	public GameState_ChangeAccount()
		: base(Type.ChangeAccount)
	{
	}

	public override bool enter(Type prev_type)
	{
		base.enter(prev_type);

		// 디스크 캐싱중인 계정 정보 초기화 
		Account.Instance.clearAll();

		// {=)) refacotr : login module 
		_login_module = LoginModuleFactory.create(LoginModuleType.FastPass);
		// The callback only queues the state change, and GameStateManager applies it on its next
		// update.
		_login_module.setup(this._loginCompleted);

		return true;
	}

	public override bool leave()
	{
		// The base result is ignored, so leave always reports success after the resource cleanup.
		base.leave();
		return true;
	}

	public override void update(float elapsed_time, float unscaled_elasped_time)
	{
	}

	public override void lateUpdate(float elapsed_time, float unscaled_elasped_time)
	{
	}

    public override void fixedUpdate(float elapsed_time, float unscaled_elasped_time)
    {
    }

    // {=) Sync
    public override void OnEscapeKey()
    {
        // no-op
    }

    public override void OnAppPause(bool pause)
    {
        // no-op
    }

	public override void _onSceneLoadComplete(UnityEngine.SceneManagement.Scene scene)
	{
	}

	// Transaction callback 
	private void _loginCompleted()
	{
		Singleton<GameStateManager>.Instance.changeState(Type.Character);
	}
}
}
