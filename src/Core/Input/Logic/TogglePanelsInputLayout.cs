/*
 * Panel-toggle layout holding a single action, the player panel toggle, wrapped at construction.
 */
using UnityEngine.InputSystem;

namespace ElleLia.Core.Input.Logic
{
    public class TogglePanelsInputLayout
    {
        public TogglePanelsInputLayout(InputAction p_togglePlayerPanel)
        {
            TogglePlayerPanel = new InputLayoutAction(p_togglePlayerPanel);
        }

        public InputLayoutAction TogglePlayerPanel { get; }
    }
}
