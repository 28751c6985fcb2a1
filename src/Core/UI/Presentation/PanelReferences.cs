/*
 * Serialized wiring of a panel: the scheme that builds its controller, and its elements, whose
 * live list PanelElements returns.
 */
using System.Collections.Generic;
using ElleLia.Core.UI.Logic;
using UnityEngine;

namespace ElleLia.Core.UI.Presentation
{
    public class PanelReferences : MonoBehaviour
    {
        [SerializeField] private PanelControllerSchemeSO _scheme;
        [SerializeField] private List<PanelElement> _panelElements = new List<PanelElement>();

        public PanelControllerSchemeSO Scheme => _scheme;
        public List<PanelElement> PanelElements => _panelElements;
    }
}
