/*
 * Scheme asset, creatable from the editor's asset menu, that gives its panel a
 * PlayerPanelsUIController built from the base data passed in.
 */
using ElleLia.Core.UI.Logic;
using UnityEngine;

namespace ElleLia.VF.UI.Presentation
{
    [CreateAssetMenu(menuName = "UI/Gameplay/Player Panels Controller Scheme",
        fileName = "Player_Panels_Controller_Scheme")]
    public class PlayerPanelsUIControllerSchemeSO : PanelControllerSchemeSO
    {
        public override PanelController CreatePanelController(ref PanelControllerBaseData p_baseData)
        {
            return new PlayerPanelsUIController(ref p_baseData);
        }
    }
}
