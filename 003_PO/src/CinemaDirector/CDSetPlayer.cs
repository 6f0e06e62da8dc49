/*
 * A cutscene actor action that swaps the track group's dummy actor for the real main hero. On
 * Trigger the hero is moved to the actor's position and rotation, the dummy is deactivated, and
 * the group's Actor is pointed at the hero's root. End points Actor back at the dummy. The dummy
 * and the group are cached in fields between these two calls.
 */
using CinemaDirector;
using PO;
using PO.Logic;
using PO.UI;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// SetPlayer
    /// 컷씬연출 중 원하는 지점에서 Player의 위치를 바꿔준다. using dummy character
    /// </summary>
    [CutsceneItemAttribute("ProjectOne", "Set Player", CutsceneItemGenre.ActorItem)]
    public sealed class CDSetPlayer : CinemaActorAction
    {
        /// <summary>
        /// Set in Trigger and read in End; it stays null if Trigger never ran, so End does nothing.
        /// </summary>
        GameObject dummyHero;

        ActorTrackGroup actorTrackGroup;

        [SerializeField]
        private RevertMode editorRevertMode	=	RevertMode.Revert;

        [SerializeField]
        private RevertMode runtimeRevertMode = RevertMode.Revert;


        public override void Trigger(GameObject actor)
        {
            // The item's parent is the actor track, and that track's parent holds the
            // ActorTrackGroup.
            GameObject CinemaActor = this.gameObject.transform.parent.gameObject;
            if (CinemaActor)
            {
                GameObject g = CinemaActor.transform.parent.gameObject;
                this.actorTrackGroup = g.GetComponent<ActorTrackGroup>();

                if (this.actorTrackGroup != null && PO.SingletonMB<PO.World>.Instance != null)
                {
                    HeroRef playerHero = PO.SingletonMB<PO.World>.Instance.getMainHero();
                    dummyHero = this.actorTrackGroup.Actor.gameObject;
                    // Skips the swap when the group already targets the hero, so a second trigger
                    // does not hide the hero.
                    if (dummyHero != null && dummyHero != playerHero.get().getRootGameObject())
                    {
                        playerHero.get().setPosition(actor.transform.position, false);
                        playerHero.get().setRotation(actor.transform.rotation);

                        // End only points Actor back at the dummy; nothing shown here reactivates
                        // it.
                        dummyHero.SetActive(false);
                        this.actorTrackGroup.Actor = playerHero.get().getRootGameObject().transform;
                    }
                }
            }
        }

        public override void End(GameObject actor)
        {
            if (dummyHero)
            {
                this.actorTrackGroup.Actor = dummyHero.transform;
            }
        }

        public RevertMode EditorRevertMode
        {
            get	{ return editorRevertMode; }
            set	{ editorRevertMode = value; }
        }

        public RevertMode RuntimeRevertMode
        {
            get { return runtimeRevertMode; }
            set { runtimeRevertMode = value; }
        }
    }
}
