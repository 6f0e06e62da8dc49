using PO;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

// The game's singletons and the engine's frame loop are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // The job "start the game": the boot object with PO.Main on the stand-in engine, run by the frame loop as the start does.
    public class StartTests
    {
        [Fact]
        public void BootObjectBringsUpTheStateMachineInTheCIState()
        {
            Singleton<GameStateManager>._destroySingleton(); // another test may have left its state machine
            new GameObject("Main").AddComponent<Main>();
            for (int i = 0; i < 5; i++)
                EngineLoop.Step(1f / 30f);

            Assert.NotNull(Singleton<GameStateManager>.Instance);
            Assert.Equal(GameState.Type.CI, Singleton<GameStateManager>.Instance.current().getType());

            // A late-update callback that queues another runs once; the one it queued runs in the next late update.
            int first = 0, second = 0;
            HideSingletonMB<CoroutineDelegate>.Instance.LateUpdateCallback(() =>
            {
                first++;
                HideSingletonMB<CoroutineDelegate>.Instance.LateUpdateCallback(() => second++);
            });
            for (int i = 0; i < 3; i++)
                EngineLoop.Step(1f / 30f);
            Assert.Equal((1, 1), (first, second));
        }
    }
}
