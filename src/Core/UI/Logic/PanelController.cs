/*
 * Base for panel logic built from base data. It keeps the scene container and the panel
 * references, offers start and dispose hooks, and shows or hides the panel's GameObject.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.UI.Presentation;

namespace ElleLia.Core.UI.Logic
{
    public abstract class PanelController
    {
        public event Action<bool> OnSetActive;

        protected PanelController(ref PanelControllerBaseData p_baseData)
        {
            SceneContainer = p_baseData.SceneContainer;
            PanelReferences = p_baseData.PanelReferences;
        }

        protected ISceneContainer SceneContainer { get; }
        protected PanelReferences PanelReferences { get; }

        public virtual void OnStart()
        {
        }

        public virtual void OnDispose()
        {
        }

        public void ShowHidePanel(bool p_show, bool p_notify = true)
        {
            PanelReferences.gameObject.SetActive(p_show);
            // Raised even when the state is unchanged; pass false to change visibility silently.
            if (p_notify) OnSetActive?.Invoke(p_show);
        }
    }
}
