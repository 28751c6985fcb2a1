/*
 * Data a panel controller is built from: the scene container and the panel's references.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.UI.Presentation;

namespace ElleLia.Core.UI.Logic
{
    public struct PanelControllerBaseData
    {
        public ISceneContainer SceneContainer;
        public PanelReferences PanelReferences;
    }
}
