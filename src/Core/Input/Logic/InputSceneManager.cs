/*
 * Scene input manager exposing the panel-toggle layout it receives by constructor injection;
 * DemoScene binds that layout as an instance.
 */
namespace ElleLia.Core.Input.Logic
{
    public class InputSceneManager : IInputSceneManager
    {
        public InputSceneManager(TogglePanelsInputLayout p_togglePanelsInputLayout)
        {
            TogglePanelsInputLayout = p_togglePanelsInputLayout;
        }

        public TogglePanelsInputLayout TogglePanelsInputLayout { get; }
    }
}
