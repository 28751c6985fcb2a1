using System;

namespace ElleLia.VF.Save.Logic
{
    /// <summary>
    /// Loading the game state itself is outside this part; LoadGameplay announces that it is done.
    /// </summary>
    public class SaveProjectManager : ISaveProjectManager
    {
        public event Action OnPostGameplayLoad;

        public void LoadGameplay()
        {
            OnPostGameplayLoad?.Invoke();
        }
    }
}
