/*
 * Asks each panel's scheme for a controller, starts the controllers, serves them by type, and
 * disposes them at teardown.
 */
using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.UI.Presentation;

namespace ElleLia.Core.UI.Logic
{
    public class UiSceneManager : LogicManager<ISceneContainer>, IUiSceneManager
    {
        private readonly PanelReferences[] _panels;
        private readonly List<PanelController> _controllers = new List<PanelController>();

        public UiSceneManager(ISceneContainer p_container, PanelReferences[] p_panels) : base(p_container)
        {
            _panels = p_panels;
        }

        public void InitializeElement()
        {
            foreach (var l_panel in _panels)
            {
                var l_baseData = new PanelControllerBaseData { SceneContainer = Container, PanelReferences = l_panel };
                // Every controller exists before any OnStart runs, so a starting controller can
                // already find the others through GetPanel.
                _controllers.Add(l_panel.Scheme.CreatePanelController(ref l_baseData));
            }

            _controllers.ForEach(l_controller => l_controller.OnStart());
        }

        public void DisposeElement()
        {
            // Controllers stay listed after disposal, so initializing again would add a second
            // set.
            _controllers.ForEach(l_controller => l_controller.OnDispose());
        }

        public T GetPanel<T>()
        {
            // Returns the first match in panel order, or default when none matches. In DemoScene,
            // GetPanel<PanelController>() gives the notes panel's controller.
            return _controllers.OfType<T>().FirstOrDefault();
        }
    }
}
