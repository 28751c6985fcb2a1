/*
 * Panel scheme asset whose only role is to build a NotesUIController from the shared base data,
 * passed by reference.
 */
using ElleLia.Core.UI.Logic;
using UnityEngine;

namespace ElleLia.VF.Tutorial.Notes.Presentation
{
    [CreateAssetMenu(menuName = "UI/Gameplay/Tutorial/Notes Controller Scheme",
        fileName = "Notes_Controller_Scheme")]
    public class NotesUIControllerSchemeSO : PanelControllerSchemeSO
    {
        public override PanelController CreatePanelController(ref PanelControllerBaseData p_baseData)
        {
            return new NotesUIController(ref p_baseData);
        }
    }
}
