/*
 * Tutorial note that shows the key bound to toggling the player panels and removes itself once
 * those panels open. Activate finds the panels controller and listens for its active state.
 * Deactivate stops listening.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.UI.Logic;
using ElleLia.VF.UI.Presentation;
using UnityEngine;
using UnityEngine.InputSystem;

namespace ElleLia.VF.UI.Logic
{
    [CreateAssetMenu(menuName = "Configs/Tutorial/Player Panels Tutorial Note",
        fileName = "Player_Panels_Tutorial_Note")]
    public class PlayerPanelsTutorialNoteSO : ElleLia.VF.Tutorial.Notes.Logic.TutorialNoteSO
    {
        private PlayerPanelsUIController _playerPanelsController;

        public override void Activate(IObjectContainer p_playerContainer)
        {
            base.Activate(p_playerContainer);

            var l_uiSceneManager = p_playerContainer.Scene.GetElement<IUiSceneManager>();

            _playerPanelsController = l_uiSceneManager.GetPanel<PlayerPanelsUIController>();
            // Deactivate must run on this same instance, or the panel keeps calling into a note
            // that is no longer active.
            _playerPanelsController.OnSetActive += SetActiveHandler;
        }

        public override void Deactivate(IObjectContainer p_playerContainer)
        {
            base.Deactivate(p_playerContainer);
            _playerPanelsController.OnSetActive -= SetActiveHandler;
        }

        public override string GetDisplayText()
        {
            // Needs Activate to have run first, since _inputSceneManager is set there. For
            // example, a format of "Press {0}" with a binding shown as "Tab" gives "Press Tab".
            return string.Format(Format,
                _inputSceneManager.TogglePanelsInputLayout.TogglePlayerPanel.Action.GetBindingDisplayString(
                    InputBinding.DisplayStringOptions.DontIncludeInteractions));
        }

        private void SetActiveHandler(bool p_activeFlag)
        {
            // Destroy raises OnDestroyed; the manager then deactivates the note, which removes
            // this handler.
            if (p_activeFlag) Destroy();
        }
    }
}
