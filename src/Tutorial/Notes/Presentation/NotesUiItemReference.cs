/*
 * Per-row UI component that remembers which note it shows and writes that note's display text into
 * its label.
 */
using TMPro;
using UnityEngine;

namespace ElleLia.VF.Tutorial.Notes.Presentation
{
    public class NotesUiItemReference : MonoBehaviour
    {
        [SerializeField] private TextMeshProUGUI _labelText;
        
        private Logic.TutorialNoteSO _note;
        
        internal Logic.TutorialNoteSO Note => _note;

        internal void UpdateValues(Logic.TutorialNoteSO p_note)
        {
            _note = p_note;
            // The text is read once here, so it is refreshed only when UpdateValues runs again.
            _labelText.text = _note.GetDisplayText();
        }
    }
}
