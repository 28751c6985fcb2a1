/*
 * Contract for starting coroutines under an owner and stopping all of that owner's coroutines at
 * once.
 */
using System.Collections;

namespace ElleLia.Core.Management.Logic
{
    public interface ICoroutinesProjectManager
    {
        void StartCoroutine(IEnumerator p_routine, object p_owner);
        void StopAllCoroutines(object p_owner);
    }
}
