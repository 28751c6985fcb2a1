/*
 * Holds one action of an input layout, fixed at construction.
 */
using UnityEngine.InputSystem;

namespace ElleLia.Core.Input.Logic
{
    public class InputLayoutAction
    {
        public InputLayoutAction(InputAction p_action)
        {
            Action = p_action;
        }

        public InputAction Action { get; }
    }
}
