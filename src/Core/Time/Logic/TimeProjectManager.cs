/*
 * Relays each Update of a behaviour it creates at construction as OnCustomTick, so subscribers
 * added later are reached too.
 */
using System;
using ElleLia.Core.Management.Logic;
using UnityEngine;

namespace ElleLia.Core.Time.Logic
{
    public class TimeProjectManager : ITimeProjectManager
    {
        public event Action OnCustomTick;

        public TimeProjectManager()
        {
            new GameObject(nameof(TimeProjectManager)).AddComponent<ProjectBehaviour>().OnUpdate += () => OnCustomTick?.Invoke();
        }
    }
}
