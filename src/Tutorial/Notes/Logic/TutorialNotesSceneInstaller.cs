/*
 * Zenject installer asset that binds the tutorial notes manager as a single shared instance.
 * NonLazy builds it during installation rather than on first request.
 */
using ElleLia.Core.Architecture.Data;
using UnityEngine;
using Zenject;

namespace ElleLia.VF.Tutorial.Notes.Logic
{
    [CreateAssetMenu(menuName = "Installers/Tutorial/Tutorial Notes Installer", fileName = "Tutorial_Notes_Scene_Installer")]
    public class TutorialNotesSceneInstaller : ScriptableObjectInstaller
    {
        public override void InstallBindings()
        {
            Container.Bind<ITutorialNotesSceneManager>().To<TutorialNotesSceneManager>().AsSingle().NonLazy();
        }
    }
}
