/*
 * Declares the scene-level service that shows tutorial notes: callers hand it note assets, and it
 * raises events as ordinary notes appear or disappear and as the single special note is enabled or
 * disabled.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using System;

namespace ElleLia.VF.Tutorial.Notes.Logic
{ 
    public interface ITutorialNotesSceneManager : ILogicManager<ISceneContainer>
    {
        event Action<TutorialNoteSO> OnNoteCreated;
        event Action<TutorialNoteSO> OnNoteDestroyed;
        event Action<TutorialNoteSO> OnSpecialNoteEnabled;
        event Action<TutorialNoteSO> OnSpecialNoteDisabled;

        void CreateNote(TutorialNoteSO p_note);
        /// <summary>
        /// Callers should pair this with DisableSpecialNote, passing the same asset.
        /// </summary>
        void EnableSpecialNote(TutorialNoteSO p_note);
        void DisableSpecialNote(TutorialNoteSO p_note);
    }
}
