/*
 * Player panels controller, using the base show, hide and hook behaviour unchanged.
 */
using ElleLia.Core.UI.Logic;

namespace ElleLia.VF.UI.Presentation
{
    public class PlayerPanelsUIController : PanelController
    {
        public PlayerPanelsUIController(ref PanelControllerBaseData p_baseData) : base(ref p_baseData)
        {
        }
    }
}
