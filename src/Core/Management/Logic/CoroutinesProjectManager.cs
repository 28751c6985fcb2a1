/*
 * Starts coroutines on its own behaviour and files each handle under an owner object, so a single
 * call stops everything that owner started.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ElleLia.Core.Management.Logic
{
    public class CoroutinesProjectManager : ICoroutinesProjectManager
    {
        private readonly ProjectBehaviour _behaviour = new GameObject(nameof(CoroutinesProjectManager)).AddComponent<ProjectBehaviour>();
        /// <summary>
        /// Handles stay listed after their coroutine ends, until StopAllCoroutines removes the
        /// owner. A null owner throws from the dictionary.
        /// </summary>
        private readonly Dictionary<object, List<Coroutine>> _coroutines = new Dictionary<object, List<Coroutine>>();

        public void StartCoroutine(IEnumerator p_routine, object p_owner)
        {
            if (!_coroutines.TryGetValue(p_owner, out var l_coroutines))
            {
                _coroutines[p_owner] = l_coroutines = new List<Coroutine>();
            }

            l_coroutines.Add(_behaviour.StartCoroutine(p_routine));
        }

        public void StopAllCoroutines(object p_owner)
        {
            // An owner with no entry is ignored.
            if (_coroutines.Remove(p_owner, out var l_coroutines)) l_coroutines.ForEach(_behaviour.StopCoroutine);
        }
    }
}
