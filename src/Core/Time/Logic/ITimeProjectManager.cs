/*
 * Contract for a per-frame tick event.
 */
using System;

namespace ElleLia.Core.Time.Logic
{
    public interface ITimeProjectManager
    {
        event Action OnCustomTick;
    }
}
