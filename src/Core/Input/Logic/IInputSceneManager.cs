/*
 * Contract exposing the scene's panel-toggle input layout.
 */
namespace ElleLia.Core.Input.Logic
{
    public interface IInputSceneManager
    {
        TogglePanelsInputLayout TogglePanelsInputLayout { get; }
    }
}
