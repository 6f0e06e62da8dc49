/*
 * Runs the CI scene as a game state. Entering loads the CI scene, optionally through an empty
 * scene first. Once the CI scene has loaded, any touch or left or right mouse press requests the
 * Prepare state and skips the rest of the sequence.
 */
using System;
using UnityEngine;
using PO;

using UnityEngine.SceneManagement;

namespace PO
{
public sealed class GameState_CI : GameState
{
	private bool _loaded = false;
	private bool _pause = false;
	private CI _uiCI = null;

	public GameState_CI()
		: base(Type.CI)
	{
	}

	public override bool enter(Type prev_type)
	{
		if( base.enter(prev_type) == false )
			return false;

		// With IsEmptySceneInsert set, the empty scene loads first and _onSceneLoadComplete then
		// loads Scene_CI.
		if(Config.IsEmptySceneInsert)
			SingletonMB<ResourceManager>.Instance.LoadLevelAsync("Scene_Empty");
		else
			SingletonMB<ResourceManager>.Instance.LoadLevelAsync("Scene_CI");

		return true;
	}

	public override bool leave()
	{
		_uiCI = null;
		// Resetting _loaded matters because the manager reuses this instance, so a later entry
		// waits for its own scene load.
		_loaded = false;
		if( base.leave() == false )
		{
			return false;
		}
		return true;
	}

	public override void update(float elapsed_time, float unscaled_elasped_time)
	{
		if (_loaded == false)
			return;

		// {=)) Add : cut-scene skip 
		if (_pause == false)
		{
			if (Input.touchCount > 0)
			{
				// Both checks may request Prepare in one frame, but the manager keeps a single
				// pending request, so the switch happens once.
				Singleton<GameStateManager>.Instance.changeState(Type.Prepare);
			}
			if (Input.GetMouseButton(0) || Input.GetMouseButton(1))
			{
				Singleton<GameStateManager>.Instance.changeState(Type.Prepare);
			}
		}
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

	public override void _onSceneLoadComplete(Scene scene)
	{
		// {=} Empty scene 
		if (Config.IsEmptySceneInsert && scene.name.Equals("Scene_Empty"))
		{
			// Load target scene 
			SingletonMB<ResourceManager>.Instance.LoadLevelAsync("Scene_CI");
			return;
		}

		// {=} Check target scene 
		if (scene.name != "Scene_CI")
			return;

		// Only the completed load of Scene_CI gets here, and that turns on input handling in
		// update.
		_loaded = true;

		// Find reference;
		GameObject root = GameObject.Find(CI.GameObjectName);
		_uiCI = root.GetComponent<CI>();
	}
}
}
