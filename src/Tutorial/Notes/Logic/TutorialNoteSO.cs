/*
 * Configures a tutorial note: localized text, display delay and optional timed self-destruction.
 * The asset also holds runtime state, an input manager reference and a countdown, which are filled
 * by Activate. Destroy only raises OnDestroyed, and the subscriber decides what removal means.
 * Subclasses override Activate, Deactivate and GetDisplayText to add behaviour.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Input.Logic;
using UnityEngine;
using UnityEngine.Localization;

namespace ElleLia.VF.Tutorial.Notes.Logic
{
    [CreateAssetMenu(menuName = "Configs/Tutorial/Tutorial Note",
        fileName = "Tutorial_Note")]
    public class TutorialNoteSO : ScriptableObject
    {
        [SerializeField] protected LocalizedString _format;
        [SerializeField] protected float _delayTime = 1f;
        [SerializeField] protected bool _isTimeDestroy;
        [SerializeField] protected float _destroyTime;
        [SerializeField] protected bool _prevedDoubling;

        protected IInputSceneManager _inputSceneManager;
        /// <summary>
        /// This countdown lives on the asset itself, so every use of the same asset shares one
        /// timer.
        /// </summary>
        protected float _timer;
        
        public string Format => _format.GetLocalizedString();
        public float DelayTime => _delayTime;
        public bool IsTimeDestroy => _isTimeDestroy;
        public bool PreventDoubling => _prevedDoubling;

        internal event Action<TutorialNoteSO> OnDestroyed;

        internal void Tick(float p_deltaTime)
        {
            if (!IsTimeDestroy) return;

            _timer -= p_deltaTime;
            // A strict comparison is used: with _destroyTime 2 and ticks of 1, the timer reaches 0
            // after two ticks and the note is destroyed only on the third.
            if (_timer < 0f)
            {
                Destroy();
            }
        }

        public void Destroy()
        {
            OnDestroyed?.Invoke(this);
        }

        public virtual void Activate(IObjectContainer p_playerContainer)
        {
            _inputSceneManager = p_playerContainer.Scene.GetElement<IInputSceneManager>();
            // This resets the countdown each time the note is activated; without it, a reused
            // asset would keep its old, already expired value.
            if (IsTimeDestroy) _timer = _destroyTime;
        }

        public virtual void Deactivate(IObjectContainer p_playerContainer)
        {
        }

        public virtual string GetDisplayText() => Format;
    }
}
