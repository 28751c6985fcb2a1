/*
 * Asset that picks which controller class a panel gets and builds it from base data.
 */
using UnityEngine;

namespace ElleLia.Core.UI.Logic
{
    public abstract class PanelControllerSchemeSO : ScriptableObject
    {
        public abstract PanelController CreatePanelController(ref PanelControllerBaseData p_baseData);
    }
}
