/*
 * Contract for the event raised once gameplay has loaded.
 */
using System;

namespace ElleLia.VF.Save.Logic
{
    public interface ISaveProjectManager
    {
        event Action OnPostGameplayLoad;
    }
}
