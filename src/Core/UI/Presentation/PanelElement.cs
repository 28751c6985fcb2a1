/*
 * Panel piece that clones a template into runtime elements, kept in creation order, and holds
 * component references looked up by name.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ElleLia.Core.UI.Presentation
{
    public class PanelElement : MonoBehaviour
    {
        [SerializeField] private GameObject _runtimeElementTemplate;
        [SerializeField] private List<Component> _references = new List<Component>();

        private readonly List<GameObject> _runtimeElements = new List<GameObject>();

        public IReadOnlyList<GameObject> RuntimeElements => _runtimeElements;

        public GameObject AddRuntimeElement()
        {
            var l_element = Instantiate(_runtimeElementTemplate);
            // Activated because the template may be stored inactive, as DemoScene's is.
            l_element.SetActive(true);
            _runtimeElements.Add(l_element);
            return l_element;
        }

        public void DestroyRuntimeElement(GameObject p_element)
        {
            // An element that is not in the list is still destroyed.
            _runtimeElements.Remove(p_element);
            Destroy(p_element);
        }

        public void DestroyAllRuntimeElements()
        {
            _runtimeElements.ForEach(Destroy);
            _runtimeElements.Clear();
        }

        public T GetReference<T>(string p_name) where T : Component
        {
            // Matches by the reference's GameObject name; null when no reference of type T has
            // that name.
            return _references.OfType<T>().FirstOrDefault(l_reference => l_reference.gameObject.name == p_name);
        }
    }
}
