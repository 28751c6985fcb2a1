// Stand-in for the Unity Input System: an action with one binding and its display string.
using System.Linq;

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        internal readonly string Binding;
        internal readonly string Interactions;

        /// <summary>
        /// The name is dropped here, unlike Unity's InputAction, whose second parameter is also the
        /// action type, not the binding.
        /// </summary>
        public InputAction(string p_name = null, string p_binding = null, string p_interactions = null)
        {
            Binding = p_binding;
            Interactions = p_interactions;
        }
    }

    public struct InputBinding
    {
        public enum DisplayStringOptions
        {
            DontIncludeInteractions = 4
        }
    }

    public static class InputActionRebindingExtensions
    {
        public static string GetBindingDisplayString(this InputAction p_action, InputBinding.DisplayStringOptions p_options)
        {
            var l_names = p_options.HasFlag(InputBinding.DisplayStringOptions.DontIncludeInteractions) || string.IsNullOrEmpty(p_action.Interactions)
                ? new string[0] : p_action.Interactions.Split(',');

            return string.Join(" ", l_names.Append(p_action.Binding.Substring(p_action.Binding.LastIndexOf('/') + 1))
                .Select(l_name => char.ToUpperInvariant(l_name[0]) + l_name.Substring(1)));
        }
    }
}
