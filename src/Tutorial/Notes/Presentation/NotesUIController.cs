/*
 * Keeps a panel's list of tutorial note items and its single special-note text in step with a
 * tutorial notes scene manager. OnStart subscribes to the manager's note created, note destroyed,
 * special-note enabled and special-note disabled events and to the save manager's
 * post-gameplay-load event. It then clears leftover items and shows the panel with the special
 * note hidden. Created notes add an item that fades in, and destroyed notes fade out their item
 * before it is removed. OnDispose unsubscribes through _notesManager, which only OnStart assigns.
 */
using ElleLia.Core.UI.Logic;
using ElleLia.Core.UI.Presentation;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Tutorial.Notes.Logic;
using DG.Tweening;
using TMPro;
using UnityEngine;

namespace ElleLia.VF.Tutorial.Notes.Presentation
{
    public partial class NotesUIController : PanelController
    {
        private readonly ISaveProjectManager _saveProjectManager;
        private ITutorialNotesSceneManager _notesManager;
        private PanelElement _container;
        private TextMeshProUGUI _specialNote;

        public NotesUIController(ref PanelControllerBaseData p_baseData) : base(ref p_baseData)
        {
            // The save manager comes from the project-level container at construction, while the
            // notes manager is resolved later from the scene container in OnStart.
            _saveProjectManager = SceneContainer.Project.GetElement<ISaveProjectManager>(true);
        }

        public override void OnStart()
        {
            _notesManager = SceneContainer.GetElement<ITutorialNotesSceneManager>(true);

            _notesManager.OnNoteCreated += NoteCreatedHandler;
            _notesManager.OnNoteDestroyed += NoteDestroyedHandler;
            _notesManager.OnSpecialNoteEnabled += SpecialNoteEnabledHandler;
            _notesManager.OnSpecialNoteDisabled += SpecialNoteDisabledHandler;
            _saveProjectManager.OnPostGameplayLoad += PostGameLoadHandler;

            // Panel element 1 holds the note items; element 2 holds the special note, reached
            // through its "Text" reference.
            _container = PanelReferences.PanelElements[1];
            _container.DestroyAllRuntimeElements();
            _specialNote = PanelReferences.PanelElements[2].GetReference<TextMeshProUGUI>("Text");

            ShowHidePanel(true, false);
            // Passing null is harmless because the disabled handler ignores its argument.
            SpecialNoteDisabledHandler(null);
        }

        public override void OnDispose()
        {
            _notesManager.OnNoteCreated -= NoteCreatedHandler;
            _notesManager.OnNoteDestroyed -= NoteDestroyedHandler;
            _notesManager.OnSpecialNoteEnabled -= SpecialNoteEnabledHandler;
            _notesManager.OnSpecialNoteDisabled -= SpecialNoteDisabledHandler;
            _saveProjectManager.OnPostGameplayLoad -= PostGameLoadHandler;
        }

        private void CreateElement(TutorialNoteSO note)
        {
            var element = _container.AddRuntimeElement();
            element.GetComponent<NotesUiItemReference>().UpdateValues(note);

            var group = element.GetComponent<CanvasGroup>();
            // Alpha is set to 0 before the tween so each new item fades in from invisible over 0.3
            // seconds.
            group.alpha = 0f;
            group.DOFade(1, 0.3f);
        }

        private void DestroyElement(TutorialNoteSO note)
        {
            foreach (var element in _container.RuntimeElements)
            {
                // Items are matched to the note by reference, and only the first match is handled
                // before returning.
                if (element.GetComponent<NotesUiItemReference>().Note != note)
                {
                    continue;
                }

                var group = element.GetComponent<CanvasGroup>();
                group.alpha = 1f;
                // Removal waits for the fade to finish, so the item remains in RuntimeElements for
                // those 0.3 seconds.
                group.DOFade(0, 0.3f).onComplete += () => _container.DestroyRuntimeElement(element);
                return;
            }
        }

        private void SpecialNoteEnabledHandler(TutorialNoteSO note)
        {
            // The note must not be null here, unlike in the disabled handler.
            _specialNote.text = note.GetDisplayText();
            _specialNote.gameObject.SetActive(true);
        }

        private void SpecialNoteDisabledHandler(TutorialNoteSO note)
        {
            _specialNote.text = string.Empty;
            _specialNote.gameObject.SetActive(false);
        }

        private void NoteCreatedHandler(TutorialNoteSO note)
        {
            CreateElement(note);
        }

        private void NoteDestroyedHandler(TutorialNoteSO note)
        {
            DestroyElement(note);
        }

        private void PostGameLoadHandler()
        {
            // No items are rebuilt here, so items reappear only through later note-created events.
            _container.DestroyAllRuntimeElements();
        }
    }
}
