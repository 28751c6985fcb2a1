// Stand-in for TextMesh Pro: a text component.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text { get; set; }
    }
}
