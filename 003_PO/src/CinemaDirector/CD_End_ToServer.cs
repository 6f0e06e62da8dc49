/*
 * A global cutscene event with a one-shot guard; Trigger only sets the guard flag, and sendValue
 * is not read here.
 */
using CinemaDirector;
using UnityEngine;
using PO;
using PO.Logic;

namespace CinemaDirector
{
    [CutsceneItemAttribute("ProjectOne", "End_ToServer", CutsceneItemGenre.GlobalItem)]
    public sealed class CD_End_ToServer : CinemaGlobalEvent
    {
        public	int		sendValue;

        /// <summary>
        /// Once set, later triggers from this component return at once.
        /// </summary>
        private	bool	_alreadyTriggerd	= false;

        public override void Trigger()
        {
            if (this._alreadyTriggerd == true)
            {
                return;
            }

            this._alreadyTriggerd	=	true;
        }
    }
}
