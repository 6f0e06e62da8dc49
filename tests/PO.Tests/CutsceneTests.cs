using System.Reflection;
using CinemaDirector;
using PO;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;
using static Tests.GameSetup;

namespace Tests
{
    // The job "cutscenes": World.PlayCutscene reserves a cutscene, its prefab comes back to the world's load-complete
    // callback, and the cutscene named in the call plays over the frame loop to its end action.
    public class CutsceneTests
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        static GameObject Child(string name, GameObject parent)
        {
            var go = new GameObject(name);
            go.transform.parent = parent.transform;
            return go;
        }

        /// <summary>
        /// The event sits as a child of the track, fires at time, and has its private value field
        /// set by name.
        /// </summary>
        static void Event<T>(GameObject track, float time, string field, Vector3 value) where T : TimelineItem
        {
            var item = Child(typeof(T).Name, track).AddComponent<T>();
            item.Firetime = time;
            SetField(item, field, value);
        }

        [Fact]
        public void WorldHandsTheLoadedCutsceneOnAndItPlaysThrough()
        {
            // The engine's part: what the states and the world's prefabs hold before a cutscene.
            PParam.Destroy();
            var package = new System.IO.MemoryStream();
            new PParamDTOSerializer().Serialize(package, new PParamDTO.PParamData { header = new PParamDTO.HeaderDTO() });
            PParam.InitByBytes(package.ToArray());
            Main.PlayWithoutServer = true;
            PO.Network.Interface.setup();
            HideSingletonMB<CoroutineDelegate>._createSingleton();
            SingletonMB<ResourceManager>._createSingleton();
            SingletonMB<CameraAnchor>._createSingleton();
            TimeScaleManager._createSingleton();
            Singleton<Updater>._createSingleton();
            SoundManager._createSingleton();
            SoundManager.Instance.initialize();
            Singleton<UnitManager>._createSingleton();
            Singleton<HeroController>._createSingleton();
            Singleton<PO.UI.Manager>._createSingleton();
            var uiRoot = new GameObject("PO.UI.Root");
            SetField(Singleton<PO.UI.Manager>.Instance, "_layer_Middle", Child("Layer-Middle", uiRoot));
            SetField(Singleton<PO.UI.Manager>.Instance, "_loadingCircle", Child("UILoadingCircle", uiRoot).AddComponent<PO.UI.UILoadingCircle>());
            SingletonMB<World>._createSingleton();
            World world = SingletonMB<World>.Instance;
            SetField(world, "_gamemode", PO.GameMode.Factory.create(PO.GameMode.Type.Field));
            world.setMainUI(Child("WorldMainUI", uiRoot).AddComponent<PO.UI.WorldMainUI>());

            // The prefab as it holds a cutscene: a CutsceneManager child, another cutscene and the one the world names,
            // whose actor track has two events.
            var prefab = new GameObject("WM_Test_cutscene");
            // cutscene_other comes before the named cutscene, so only a lookup by name reaches
            // cutscene_test.
            Child("CutsceneManager", prefab).AddComponent<CutsceneManager>();
            Child("cutscene_other", prefab).AddComponent<Cutscene>();
            var cutscene = Child("cutscene_test", prefab).AddComponent<Cutscene>();
            cutscene.Duration = 1.5f;
            var group = Child("Camera Group", cutscene.gameObject).AddComponent<ActorTrackGroup>();
            // The asserts read the rotation event on the actor's parent, the rig, and the position
            // event on the actor itself.
            var actor = Child("Camera", new GameObject("Camera Rig"));
            group.Actor = actor.transform;
            var track = Child("Camera Track", group.gameObject).AddComponent<TimelineTrack>();
            Event<CDSetLocalPositionEvent>(track.gameObject, 0.5f, "Position", new Vector3(1f, 2f, 3f));
            Event<CDSetLocalRotationEvent>(track.gameObject, 1.0f, "Rotation", new Vector3(0f, 90f, 0f));

            bool ended = false;
            world.PlayCutscene("WM_Test_cutscene", "cutscene_test", () => ended = true, true);
            // Hands the built prefab straight to the world's load-complete callback instead of
            // loading it.
            typeof(World).GetMethod("_cutsceneLoadCompleteCallback", Private).Invoke(world, new object[] { prefab });

            // 9 steps of 0.1 s make 0.9 s: past the position event at 0.5 s and before the
            // rotation at 1.0 s.
            for (int i = 0; i < 9; i++)
                EngineLoop.Step(0.1f);
            Assert.True(world.IsPlayingCutscene());
            Assert.Equal(new Vector3(1f, 2f, 3f), actor.transform.localPosition);
            Assert.Equal(Quaternion.identity, actor.transform.parent.localRotation);

            // At most 10 more steps reach 1.9 s, past the 1.5 s duration. The loop stops as soon
            // as the end action has run.
            for (int i = 0; i < 10 && !ended; i++)
                EngineLoop.Step(0.1f);
            Assert.Equal(Quaternion.Euler(0f, 90f, 0f), actor.transform.parent.localRotation);
            Assert.True(ended);
            Assert.False(world.IsPlayingCutscene());
            SingletonMB<World>._destroySingleton();
            PParam.Destroy();
        }
    }
}
