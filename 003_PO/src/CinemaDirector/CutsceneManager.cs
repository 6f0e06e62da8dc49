/*
 * Plays one stored cutscene at a time and puts the game back the way it was when that cutscene
 * finishes. A loader first hands the cutscene in through AddCutScene, and then Play or
 * Play_CharacterSelect runs. Each one stops that cutscene if it is already playing, then reuses
 * the same instance. It hooks a CutsceneFinished handler, sets audio, the skip button and a 30 FPS
 * cap, and starts playback. Play also hands off input, post effects, hidden units, the dungeon
 * timer, the revive UI and LOD bias, and its handler undoes each of these. The shared
 * _currCutscene field is cleared by the first handler that runs.
 */
using System.Collections.Generic;
using UnityEngine;
using CinemaDirector;

namespace CinemaDirector
{
public class CutsceneManager : MonoBehaviour
{
	/// <summary>
	/// Set by AddCutScene and read by every other method; a null value here makes Play,
	/// InitActor_InGameMonster and ShowUX throw when they use it.
	/// </summary>
	Cutscene _currCutscene;

	/// <summary>
	/// Play only ever sets this to true, when the talk for nextTalkID is of the Camera_Action or
	/// Normal type; no code shown here sets it back to false.
	/// </summary>
	public bool ExistNextTalk = false;

	/// <summary>
	/// Must be called before either Play method, because both read the cutscene to play from this
	/// field.
	/// </summary>
	public void AddCutScene(Cutscene cutscene)
	{
		_currCutscene = cutscene;
	}

	/// <summary>
	/// A lighter version of Play with no hero input, post effects, unit hiding, dungeon or revive
	/// UI handling; cutsceneName is not read.
	/// </summary>
	public void Play_CharacterSelect( string cutsceneName, System.Action cutSceneEndAction, bool isSkippable )
	{

		if (_currCutscene != null && _currCutscene.State == Cutscene.CutsceneState.Playing) {
			_currCutscene.Stop();
		}

		PO.Network.Interface.sender<PO.Network.IGameSender>();

		Cutscene cutscene = _currCutscene;
		cutscene.CutsceneFinished += new CutsceneHandler( ( object obj, CutsceneEventArgs sender) => {

				// Once any handler has cleared _currCutscene, handlers attached later to the same
				// event return here and do nothing.
				if (_currCutscene == null)
					return;

				if(cutSceneEndAction != null)
					cutSceneEndAction();


				AudioListener listener = _currCutscene.GetComponent<AudioListener>();
				if (listener != null) {
					// Disabling takes effect at once, while Destroy only removes the component at
					// the end of the frame.
					listener.enabled = false;

					Destroy(listener);
				}

				_currCutscene = null;

				// Destroying the parent after one second also destroys this manager's own object,
				// which triggers OnDestroy and its resource cleanup.
				Destroy( transform.parent.gameObject, 1.0f );
				Destroy( NGUITools.audioSource );


				PO.Singleton<PO.SoundManager>.Instance.stopBGMCalmDown(PO.BGMCalmDownType.CutscenePlay);
				PO.Singleton<PO.SoundManager>.Instance.listenerEnable(true);

				PO.Options.restoreLimitFPS();


		} );

        float newValue = PO.Options.GetSoundVolume(PParam3.PParamData_One.GameOptionType.Option_Sound_Effect);
        AudioSource[] audioSources = cutscene.GetComponentsInChildren<AudioSource>();
        if (audioSources != null)
        {
            for (int i = 0; i < audioSources.Length; i++)
            {
                // Every child audio source gets the player's sound effect volume, so a cutscene
                // clip plays at the same level as in-game effects.
                audioSources[i].volume = newValue;
            }
        }
        CDShowSkip skip = PO.Utility.findChildComponent<CDShowSkip>(cutscene.gameObject, "Show Skip", true);
        if (skip != null)
            skip.ShowButton = isSkippable;

        Destroy(NGUITools.audioSource);
        
		PO.Singleton<PO.SoundManager>.Instance.bgmCalmDown(PO.BGMCalmDownType.CutscenePlay);
		PO.Singleton<PO.SoundManager>.Instance.listenerEnable(false);

		cutscene.IsSkippable = isSkippable;

        PO.Options.temporaryLimitFPS( PO.Options.Framerate.Frame_30 );
		// The listener is added after playback starts because the SoundManager's listener was just
		// switched off, so the cutscene object provides the only active one.
		cutscene.Play();

		if(cutscene.GetComponent<AudioListener>() == null)
			cutscene.gameObject.AddComponent<AudioListener>();

		_currCutscene = cutscene;
	}


	/// <summary>
	/// The finished handler undoes each change made here. Hero control is turned off while the
	/// cutscene runs, and the handler closes over cutSceneEndAction and the network sender.
	/// </summary>
	public void Play( string cutsceneName, System.Action cutSceneEndAction, bool isSkippable, int nextTalkID = 0 )
	{
		PO.Singleton<PO.UI.Manager>.Instance.CloseViewMode();

        GameObject cameraAnchor = PO.SingletonMB<PO.CameraAnchor>.Instance.GetCurrentCameraOffsetObj();
        if (cameraAnchor != null)
        {
            PO.PoPostFx postFx = cameraAnchor.GetComponentInChildren<PO.PoPostFx>(true);
            if (postFx != null)
            {
                postFx.ChangeCutsceneState();
                postFx.SetActiveFxForCutScene(true);

                if (!postFx.enabled)
                    postFx.enabled = true;
            }
        }

        PO.Singleton<PO.HeroController>.Instance.disable();
        PO.SingletonMB<PO.TimeScaleManager>.Instance.ResetTimeScale();
        if (_currCutscene != null && _currCutscene.State == Cutscene.CutsceneState.Playing)
        {
            _currCutscene.Stop();
        }

        PO.Network.IGameSender sender = PO.Network.Interface.sender<PO.Network.IGameSender>();

        // The cutscene that the prefab's loader handed on through AddCutScene (the one named
        // cutsceneName in the loaded prefab).
        Cutscene cutscene = _currCutscene;
        // All cleanup for this playback lives in this lambda, so anything Play changes below needs
        // a matching restore here.
        cutscene.CutsceneFinished += new CutsceneHandler( ( object obj, CutsceneEventArgs eventData ) => {
            if (_currCutscene == null)
				return;

			if(cutSceneEndAction != null)
				cutSceneEndAction();

            AudioListener listener = _currCutscene.GetComponent<AudioListener>();
            if (listener != null)
            {
                listener.enabled = false;
				Destroy(listener);
            }

            _currCutscene = null;

            List<PO.HeroRef> heros = PO.Singleton<PO.UnitManager>.Instance.getAllHeroes();
            for (int i = 0; i < heros.Count; ++i)
			{
				// Alliance effects are refreshed once units have been shown again, matching the
				// refresh done right after playback starts.
				PO.Logic.Alliance.RefreshAliianceFX( heros[i] );
			}
			
			if (PO.SingletonMB<PO.World>.Instance != null)
			{
				PO.SingletonMB<PO.World>.Instance.SetCutsceneManager(null);
			}

            Destroy( transform.parent.gameObject, 1.0f );

            if (PO.SingletonMB<PO.CameraAnchor>.Instance != null)
            {
                GameObject cameraAnchor = PO.SingletonMB<PO.CameraAnchor>.Instance.GetCurrentCameraOffsetObj();
                if (cameraAnchor != null)
                {
                    PO.PoPostFx postFx = cameraAnchor.GetComponentInChildren<PO.PoPostFx>(true);
                    if (postFx != null)
                    {
                        postFx.ChangeIngameState();
                        postFx.SetActiveFxForCutScene(true);  
                    
                        // Post effects that were switched on for the cutscene are switched off
                        // again only when the component is flagged as forced off.
                        if (postFx.m_forceDisable)
                            postFx.enabled = false;
                    }

                    if (!cameraAnchor.activeSelf)
                        cameraAnchor.SetActive(true);
                }
            }

            // SendInvisible is read when the cutscene ends, not when it started, so changing it
            // during playback decides whether the end message is sent.
            if(SendInvisible)
				sender.Send_Invisible_End();


            Destroy( NGUITools.audioSource );
            
			PO.Singleton<PO.SoundManager>.Instance.stopBGMCalmDown(PO.BGMCalmDownType.CutscenePlay);
			PO.Singleton<PO.SoundManager>.Instance.listenerEnable(true);

            PO.Options.restoreLimitFPS();

            if (PO.SingletonMB<PO.World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.Dungeon_Single)
            {
                if (PO.Singleton<PO.Account>.Instance.DungeonManager != null)
                    PO.Singleton<PO.Account>.Instance.DungeonManager.TimeGo();

                PO.UI.WigRightTopDungeon dun = PO.SingletonMB<PO.World>.Instance.getMainUI().GetWidget<PO.UI.WigRightTopDungeon>();
                if (dun != null)
                    dun.SetCutscenePlaying(false);
            }

            PO.UI.HeroDieAndReviveUI heroDieRevive = PO.SingletonMB<PO.World>.Instance.getMainUI().GetUI<PO.UI.HeroDieAndReviveUI>(PO.UI.Manager.Layer.MIDDLE);
            if (heroDieRevive != null)
            {
                heroDieRevive.Resume();
                heroDieRevive.Show();

                // If the revive screen was open when the cutscene began, the main hero was dead,
                // so the DIE animation is played again to restore that pose.
                PO.SingletonMB<PO.World>.Instance.getMainHero().@get().playAni("DIE");
            }

            PO.MeshRender.EndCutScene();

            // Returns the LOD bias to 1 after Play raised it to 15.
            QualitySettings.lodBias = 1;
        } );

        float newValue = PO.Options.GetSoundVolume(PParam3.PParamData_One.GameOptionType.Option_Sound_Effect);
        AudioSource[] audioSources = cutscene.GetComponentsInChildren<AudioSource>();
        if (audioSources != null)
        {
            for (int i = 0; i < audioSources.Length; i++)
            {
                audioSources[i].volume = newValue;
            }
        }

        List<ActorTrackGroup_InGameCamera> list = PO.Utility.findChildrenToList<ActorTrackGroup_InGameCamera>(cutscene.gameObject, true);
        
		for (int i = 0; i < list.Count; ++i)
		{
            // Camera track groups made for other heroes are removed, so only the group for the
            // current hero drives the camera.
            if (list[i].HeroID != PO.Singleton<PO.Account>.Instance.CurrentHeroID)
            {
                if (list[i].Actor != null)
                    Destroy(list[i].Actor.gameObject);

                // DestroyImmediate removes the group before cutscene.Play() below runs; a plain
                // Destroy would leave it in place until the end of the frame.
                DestroyImmediate(list[i].gameObject);
            }
        }
        list.Clear();

        CDShowSkip skip = PO.Utility.findChildComponent<CDShowSkip>(cutscene.gameObject, "Show Skip", true);
        if(skip != null)
            skip.ShowButton = isSkippable;

		cutscene.IsSkippable = isSkippable;

        PO.Options.temporaryLimitFPS( PO.Options.Framerate.Frame_30 );
		cutscene.Play();

        List<PO.HeroRef> closeHeros = PO.Singleton<PO.UnitManager>.Instance.getAllHeroes();
        for (int i = 0; i < closeHeros.Count; ++i)
		{
			PO.Logic.Alliance.RefreshAliianceFX( closeHeros[i] );
		}

        if (SendInvisible)
        {
			sender.Send_Invisible_Start();
			// Every monster is made to disappear while the cutscene runs.
			for (List<PO.MonsterRef>.Enumerator e = PO.Singleton<PO.UnitManager>.Instance.getAllMonsters().GetEnumerator(); e.MoveNext();)
					PO.Singleton<PO.UnitManager>.Instance.disappear(e.Current.get().getHandle());

            PO.HeroRef hero = PO.SingletonMB<PO.World>.Instance.getMainHero();
            if (PO.Ref.check(hero))
            {
                int curHandle = hero.get().getHandle();

                foreach (var closeHero in PO.Singleton<PO.UnitManager>.Instance.getAllHeroes())
                {
                    int closeHandle = closeHero.get().getHandle();
                    // Other heroes are hidden too, but the main hero and sub-heroes stay.
                    if (closeHandle != curHandle && !closeHero.get().SubHero)
                        PO.Singleton<PO.UnitManager>.Instance.disappear(closeHandle);
                }
            }

			// Runs only after all disappear calls, so the monster and hero lists are not changed
			// while they are being walked.
			PO.Singleton<PO.UnitManager>.Instance.cleanupDisappeared();
        }

        Destroy( NGUITools.audioSource );
        
		PO.Singleton<PO.SoundManager>.Instance.bgmCalmDown(PO.BGMCalmDownType.CutscenePlay);
		PO.Singleton<PO.SoundManager>.Instance.listenerEnable(false);

		if(cutscene.GetComponent<AudioListener>() == null)
			cutscene.gameObject.AddComponent<AudioListener>();

		_currCutscene = cutscene;

        // With the default nextTalkID of 0, or any ID with no talk data, ExistNextTalk is left
        // unchanged.
        PParam3.PParamData_One.Data_Talk tBaseData = PParam.Instance.GetData_Talk(nextTalkID);

        if (tBaseData != null)
        {
            PParam3.PParamData_One.TalkboxType eTalkType = (PParam3.PParamData_One.TalkboxType)tBaseData.TalkBoxType;
            if (eTalkType == PParam3.PParamData_One.TalkboxType.Camera_Action|| eTalkType == PParam3.PParamData_One.TalkboxType.Normal)
            {
                ExistNextTalk = true;
            }
        }

        if (PO.SingletonMB<PO.World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.Dungeon_Single)
        {
            if (PO.Singleton<PO.Account>.Instance.DungeonManager != null)
                PO.Singleton<PO.Account>.Instance.DungeonManager.TimeStop();

            PO.UI.WigRightTopDungeon dun = PO.SingletonMB<PO.World>.Instance.getMainUI().GetWidget<PO.UI.WigRightTopDungeon>();
            if (dun != null)
                dun.SetCutscenePlaying(true);
        }

        PO.UI.HeroDieAndReviveUI heroDieRevive = PO.SingletonMB<PO.World>.Instance.getMainUI().GetUI<PO.UI.HeroDieAndReviveUI>(PO.UI.Manager.Layer.MIDDLE);
        if (heroDieRevive != null)
        {
            heroDieRevive.Pause();
            heroDieRevive.Hide();
        }


        PO.MeshRender.StartCutScene();

        // A high LOD bias keeps detailed meshes at a distance during the cutscene; the finished
        // handler sets it back to 1.
        QualitySettings.lodBias = 15;
    }

	public bool IsPlayingCutScene()
	{
		if(_currCutscene == null)
			return false;


		// Returns false both when no cutscene is stored and when the stored one has stopped or not
		// yet begun.
		return _currCutscene.State == Cutscene.CutsceneState.Playing;
	}

	public Cutscene CurrentCutscene()
	{
		return _currCutscene;
	}

	public void InitActor_InGameMonster( PO.MonsterRef monsterRef )
	{
		// Every in-game monster track group that has no actor yet is given this same monster;
		// groups that already have one keep it.
		TrackGroup[] trackGroup = _currCutscene.GetTrackGroups();
		for( int i = 0; i < trackGroup.Length; ++i )
		{
			if( trackGroup[i] is ActorTrackGroup_InGameMonster )
			{
				ActorTrackGroup_InGameMonster monsterGroup = trackGroup[i] as ActorTrackGroup_InGameMonster;
				if (monsterGroup.GetActorMonster() == null)
				{
					monsterGroup.InitFromSpawn( monsterRef );
				}
			}
		}
	}

    public void ShowUX(bool flag)
    {
        // Looks for the child named "Show Skip"; if it is missing, nothing happens.
        CDShowSkip skip = PO.Utility.findChildComponent<CDShowSkip>(_currCutscene.gameObject, "Show Skip", true);
        if (skip != null)
        {
            skip.ShowUXButton(flag);
        }
    }

    private void OnDestroy()
    {
        // Runs when the finished handler's delayed destroy of the parent object removes this
        // component.
        PO.SingletonMB<PO.ResourceManager>.Instance.Cleanup();
    }

    /// <summary>
    /// When true, Play hides monsters and other heroes and sends the invisible start and end
    /// messages; when false, units stay visible and no message is sent.
    /// </summary>
    public bool SendInvisible = true;
}
}
