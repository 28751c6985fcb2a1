/*
 * Quest logic node that, when executed, asks the player's scene for the tutorial notes manager and
 * hands it the configured note asset.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Quests.Logic;
using UnityEngine;

namespace ElleLia.VF.Tutorial.Notes.Logic
{
    public class TutorialNoteLogicNode : LogicNode
    {
        [SerializeField] private TutorialNoteSO _note;

        protected override void OnExecute(IObjectContainer p_playerContainer)
        {
            // This goes through CreateNote, so the note's delay and doubling rules still apply.
            p_playerContainer.Scene.GetElement<ITutorialNotesSceneManager>().CreateNote(_note);
        }

        protected override string SaveRegisterGuid()
        {
            return null;
        }
    }
}
