/*
 * Builds a headless scene for the tutorial notes. It fills the localization table, sets up the
 * project services (coroutines, time, save) and the scene services (panel-toggle input, two
 * panels, UI manager), runs the notes installer, and then initializes every scene logic manager.
 * Project.Player is set before that initialization. Notes and PlayerPanel look their services up
 * on each access, Items takes a snapshot of the note rows, and SpecialLine is the text the special
 * panel refers to.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Input.Logic;
using ElleLia.Core.Management.Logic;
using ElleLia.Core.Time.Logic;
using ElleLia.Core.UI.Logic;
using ElleLia.Core.UI.Presentation;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Tutorial.Notes.Logic;
using ElleLia.VF.Tutorial.Notes.Presentation;
using ElleLia.VF.UI.Presentation;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.Localization;
using UnityEngine.Localization.Settings;
using Zenject;

namespace ElleLia.VF.Example
{
    /// <summary>
    /// Loads the scene as Unity and Zenject would, setting serialized fields by reflection.
    /// </summary>
    public class DemoScene
    {
        private readonly PanelElement _list = new GameObject("List").AddComponent<PanelElement>();

        public DemoScene()
        {
            // Entries are keyed by (table, entry), the pair CreateNote writes. The indexer
            // overwrites, so building another DemoScene against the static table does not throw.
            // The tests expect {0} to read Tab.
            LocalizationSettings.StringDatabase[("Tutorial", "Move")] = "Use WASD to move";
            LocalizationSettings.StringDatabase[("Tutorial", "Jump")] = "Press Space to jump";
            LocalizationSettings.StringDatabase[("Tutorial", "PlayerPanels")] = "Press {0} to open your panels";

            var l_projectContainer = new DiContainer();
            l_projectContainer.Bind<ICoroutinesProjectManager>().To<CoroutinesProjectManager>().AsSingle();
            l_projectContainer.Bind<ITimeProjectManager>().To<TimeProjectManager>().AsSingle();
            // Auto-property initializers run before the constructor body, so SaveManager already
            // exists here, and this very instance is what ISaveProjectManager resolves to.
            l_projectContainer.BindInstance<ISaveProjectManager>(SaveManager);
            Project = new ProjectContainer(l_projectContainer);

            // Row template: it stays inactive, and AddRuntimeElement activates each copy, whose
            // own text and canvas group Items reads.
            var l_item = new GameObject("Note");
            l_item.SetActive(false);
            l_item.AddComponent<CanvasGroup>();
            // The label field points at the template's own text. Cloning repoints such fields to
            // the clone's component, so each row writes its own label.
            SetField(l_item.AddComponent<NotesUiItemReference>(), "_labelText", l_item.AddComponent<TextMeshProUGUI>());
            SetField(_list, "_runtimeElementTemplate", l_item);
            // GetReference matches by GameObject name, and SpecialLine's object is named Text.
            var l_special = new GameObject("Special").AddComponent<PanelElement>();
            SetField(l_special, "_references", new List<Component> { SpecialLine });

            var l_sceneContainer = new DiContainer();
            l_sceneContainer.BindInstance(new TogglePanelsInputLayout(new InputAction("TogglePlayerPanel", "<Keyboard>/tab", "hold")));
            l_sceneContainer.Bind<IInputSceneManager>().To<InputSceneManager>().AsSingle();
            // UiSceneManager receives this array through its constructor. The notes panel comes
            // first, with Body, the list and the special element in that order.
            l_sceneContainer.BindInstance(new[]
            {
                CreatePanel<NotesUIControllerSchemeSO>(new GameObject("Body").AddComponent<PanelElement>(), _list, l_special),
                CreatePanel<PlayerPanelsUIControllerSchemeSO>()
            });
            // AsSingle makes each lookup return the instance InitializeElements filled; without
            // it, a lookup builds a fresh manager with no controllers and GetPanel gives null.
            l_sceneContainer.Bind<IUiSceneManager>().To<UiSceneManager>().AsSingle();
            Scene = new SceneContainer(Project, l_sceneContainer, ScriptableObject.CreateInstance<TutorialNotesSceneInstaller>());

            Project.Player = new ObjectContainer(Scene);
            Scene.InitializeElements();
        }

        public SaveProjectManager SaveManager { get; } = new SaveProjectManager();
        public ProjectContainer Project { get; }
        public SceneContainer Scene { get; }
        public ITutorialNotesSceneManager Notes => Scene.GetElement<ITutorialNotesSceneManager>(true);
        public PlayerPanelsUIController PlayerPanel => Scene.GetElement<IUiSceneManager>(true).GetPanel<PlayerPanelsUIController>();
        public TextMeshProUGUI SpecialLine { get; } = new GameObject("Text").AddComponent<TextMeshProUGUI>();

        public List<(string Text, float Alpha)> Items =>
            _list.RuntimeElements.Select(l_item => (l_item.GetComponent<TextMeshProUGUI>().text, l_item.GetComponent<CanvasGroup>().alpha)).ToList();

        /// <summary>
        /// Example: ("Move", 0f, 1.5f) writes delay 0, timed destroy on and destroy time 1.5. With
        /// the default destroy time of 0, timed destroy stays off.
        /// </summary>
        public T CreateNote<T>(string p_entry, float p_delayTime = 0f, float p_destroyTime = 0f, bool p_preventDoubling = false) where T : TutorialNoteSO, new()
        {
            var l_note = ScriptableObject.CreateInstance<T>();
            SetField(l_note, "_format", new LocalizedString { TableReference = "Tutorial", TableEntryReference = p_entry });
            SetField(l_note, "_delayTime", p_delayTime);
            SetField(l_note, "_isTimeDestroy", p_destroyTime > 0f);
            SetField(l_note, "_destroyTime", p_destroyTime);
            SetField(l_note, "_prevedDoubling", p_preventDoubling);
            return l_note;
        }

        public TutorialNoteLogicNode CreateQuestNode(TutorialNoteSO p_note)
        {
            var l_node = ScriptableObject.CreateInstance<TutorialNoteLogicNode>();
            SetField(l_node, "_note", p_note);
            return l_node;
        }

        private static PanelReferences CreatePanel<TScheme>(params PanelElement[] p_elements) where TScheme : PanelControllerSchemeSO, new()
        {
            var l_panel = new GameObject(typeof(TScheme).Name).AddComponent<PanelReferences>();
            SetField(l_panel, "_scheme", ScriptableObject.CreateInstance<TScheme>());
            SetField(l_panel, "_panelElements", p_elements.ToList());
            return l_panel;
        }

        /// <summary>
        /// These flags find non-public fields of the runtime type, including inherited non-private
        /// ones. An unknown name makes GetField return null, and SetValue then throws
        /// NullReferenceException.
        /// </summary>
        private static void SetField(object p_target, string p_name, object p_value)
        {
            p_target.GetType().GetField(p_name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(p_target, p_value);
        }
    }
}
