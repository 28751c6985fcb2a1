/*
 * Behaviour that forwards each Update to its OnUpdate subscribers; the managers host their work on
 * it.
 */
using System;
using UnityEngine;

namespace ElleLia.Core.Management.Logic
{
    public class ProjectBehaviour : MonoBehaviour
    {
        public event Action OnUpdate;

        private void Update()
        {
            OnUpdate?.Invoke();
        }
    }
}
