/*
 * Scriptable node run with the player's object container. Execute forwards to the subclass's
 * OnExecute, and each subclass also supplies a save-register GUID.
 */
using ElleLia.Core.Architecture.Data;
using UnityEngine;

namespace ElleLia.Core.Quests.Logic
{
    public abstract class LogicNode : ScriptableObject
    {
        public void Execute(IObjectContainer p_playerContainer)
        {
            OnExecute(p_playerContainer);
        }

        protected abstract void OnExecute(IObjectContainer p_playerContainer);

        protected abstract string SaveRegisterGuid();
    }
}
