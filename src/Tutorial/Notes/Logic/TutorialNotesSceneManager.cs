/*
 * Tracks the active tutorial notes for a scene and ties each note's lifetime to its OnDestroyed
 * event. CreateNote adds a note at once or after a coroutine delay. NoteCreation subscribes to the
 * note and activates it, and the custom time tick drives each note's countdown. When a note raises
 * OnDestroyed, it is removed and deactivated. The special note is a separate single slot with its
 * own enable and disable events. After a gameplay load, pending and active notes are dropped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Input.Logic;
using ElleLia.VF.Save.Logic;
using UnityEngine;

namespace ElleLia.VF.Tutorial.Notes.Logic
{ 
    public class TutorialNotesSceneManager : LogicManager<ISceneContainer>, ITutorialNotesSceneManager
    {
        public event Action<TutorialNoteSO> OnNoteCreated;
        public event Action<TutorialNoteSO> OnNoteDestroyed;
        public event Action<TutorialNoteSO> OnSpecialNoteEnabled;
        public event Action<TutorialNoteSO> OnSpecialNoteDisabled;

        /// <summary>
        /// Holds only notes whose delay has passed; notes still waiting in a coroutine are not in
        /// this list.
        /// </summary>
        private readonly List<TutorialNoteSO> _notes = new List<TutorialNoteSO>();
        
        private readonly ElleLia.Core.Management.Logic.ICoroutinesProjectManager _coroutinesManager;
        private readonly ElleLia.Core.Time.Logic.ITimeProjectManager _timeManager;
        private readonly ISaveProjectManager _saveProjectManager;
        
        private IObjectContainer _playerContainer;
        private TutorialNoteSO _specialNote;

        public TutorialNotesSceneManager(ISceneContainer p_container) : base(p_container)
        {
            _coroutinesManager = Container.Project.GetElement<ElleLia.Core.Management.Logic.ICoroutinesProjectManager>();
            _timeManager = Container.Project.GetElement<ElleLia.Core.Time.Logic.ITimeProjectManager>();
            _saveProjectManager = Container.Project.GetElement<ISaveProjectManager>();
        }

        public void InitializeElement()
        {
            _timeManager.OnCustomTick += TickHandler;
            _saveProjectManager.OnPostGameplayLoad += PostGameLoadHandler;
            
            // The player container is cached here, so notes activated before InitializeElement
            // would receive null.
            _playerContainer = Container.Project.Player;
        }

        public void DisposeElement()
        {
            // Coroutines are started with this manager as owner, so this cancels only its own
            // pending delayed creations.
            _coroutinesManager.StopAllCoroutines(this);
            OnNoteCreated = null;
            OnNoteDestroyed = null;
            _notes.ForEach(l_note => l_note.OnDestroyed -= NoteDestroyedHandler);
            _specialNote?.OnDestroyed -= DisableSpecialNote;
            
            _timeManager.OnCustomTick -= TickHandler;
            _saveProjectManager.OnPostGameplayLoad -= PostGameLoadHandler;
        }

        public void TickHandler()
        {
            var l_deltaTime = Time.deltaTime;

            // Iterates over a copy because Tick can raise OnDestroyed, and NoteDestroyedHandler
            // then removes the note from _notes mid-loop.
            foreach (var l_note in _notes.ToList())
            {
                l_note.Tick(l_deltaTime);
            }
        }

        public void CreateNote(TutorialNoteSO p_note)
        {
            // Only notes already in _notes count, so two delayed creations of the same type can
            // both go through.
            if (p_note.PreventDoubling && IsAnyOfTypeActive(p_note.GetType()))
                return;

            // A delay of zero or a negative delay shows the note immediately, with no coroutine.
            if (p_note.DelayTime <= 0)
            {
                NoteCreation(p_note);
                return;
            }

            _coroutinesManager.StartCoroutine(DelayNoteCreation(p_note), this);
        }

        public void EnableSpecialNote(TutorialNoteSO p_note)
        {
            _specialNote = p_note;
            // Subscribing here means that calling Destroy on the special note routes into
            // DisableSpecialNote.
            _specialNote.OnDestroyed += DisableSpecialNote;
            _specialNote.Activate(_playerContainer);
            
            OnSpecialNoteEnabled?.Invoke(_specialNote);
        }

        public void DisableSpecialNote(TutorialNoteSO p_note)
        {
            // Calls for any note other than the current special note are ignored, including repeat
            // calls after it has already been cleared.
            if (_specialNote == null || _specialNote != p_note)
                return;
            
            // The event is raised before deactivation, so listeners still see the note as the
            // current special note.
            OnSpecialNoteDisabled?.Invoke(_specialNote);
            
            _specialNote.OnDestroyed -= DisableSpecialNote;
            _specialNote.Deactivate(_playerContainer);
            _specialNote = null;
        }

        /// <summary>
        /// Raised by the note itself. The note is unsubscribed before Deactivate so that it cannot
        /// re-enter this handler.
        /// </summary>
        private void NoteDestroyedHandler(TutorialNoteSO p_note)
        {
            _notes.Remove(p_note);

            p_note.OnDestroyed -= NoteDestroyedHandler;
            p_note.Deactivate(_playerContainer);
            
            OnNoteDestroyed?.Invoke(p_note);
        }

        private IEnumerator DelayNoteCreation(TutorialNoteSO p_note)
        {
            // WaitForSeconds uses scaled time, so a paused time scale also holds back the note.
            yield return new WaitForSeconds(p_note.DelayTime);

            NoteCreation(p_note);
        }

        private void NoteCreation(TutorialNoteSO p_note)
        {
            _notes.Add(p_note);

            p_note.OnDestroyed += NoteDestroyedHandler;
            // The subscription is made before Activate, so a note that destroys itself while
            // activating is still handled.
            p_note.Activate(_playerContainer);
            
            OnNoteCreated?.Invoke(p_note);
        }

        private void PostGameLoadHandler()
        {
            // Drops pending and active notes without calling Deactivate or raising
            // OnNoteDestroyed. The notes' own subscriptions, such as panel listeners, stay in
            // place.
            _coroutinesManager.StopAllCoroutines(this);
            _notes.ForEach(l_note => l_note.OnDestroyed -= NoteDestroyedHandler);
            _notes.Clear();
        }

        private bool IsAnyOfTypeActive(Type p_noteType)
        {
            foreach (var l_note in _notes)
            {
                // Only exact runtime types match: a PlayerPanelsTutorialNoteSO does not count as a
                // plain TutorialNoteSO.
                if (l_note.GetType() == p_noteType)
                    return true;
            }

            return false;
        }
    }
}
