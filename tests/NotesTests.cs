/*
 * Tests the tutorial notes through DemoScene: rows and their fade, delays, doubling, timed
 * closing, the special line, the player-panel note, gameplay loading and disposal. xunit builds a
 * new instance, and so a new DemoScene, for each test. Time.time and the engine's behaviour and
 * coroutine lists carry over, however, so earlier scenes keep updating and no test starts at time
 * zero.
 */
using ElleLia.VF.Example;
using ElleLia.VF.Tutorial.Notes.Logic;
using ElleLia.VF.UI.Logic;
using UnityEngine;
using Xunit;

namespace ElleLia.VF.Tests
{
    // One class, so that xunit runs these one after another: the engine's state is static.
    public class NotesTests
    {
        private readonly DemoScene _scene = new DemoScene();

        [Fact]
        public void QuestNodeNoteIsListedAndFadesIn()
        {
            _scene.CreateQuestNode(_scene.CreateNote<TutorialNoteSO>("Move")).Execute(_scene.Project.Player);
            Assert.Equal(("Use WASD to move", 0f), Assert.Single(_scene.Items));

            EngineLoop.Step(0.5f);
            // Alpha 1 after a single 0.5 s step means the fade-in lasts at most 0.5 s.
            Assert.Equal(1f, Assert.Single(_scene.Items).Alpha);
        }

        [Fact]
        public void DelayedNoteAppearsOnceItsDelayHasPassed()
        {
            _scene.Notes.CreateNote(_scene.CreateNote<TutorialNoteSO>("Move", 1f));
            _scene.Notes.CreateNote(_scene.CreateNote<TutorialNoteSO>("Jump"));
            // Only Jump, which has no delay, is listed so far.
            Assert.Single(_scene.Items);

            EngineLoop.Step(0.5f);
            Assert.Single(_scene.Items);
            // The second step brings the elapsed time to the 1 s delay. Steps of 0.5 s add exactly
            // in float, so the resume check matches on this step.
            EngineLoop.Step(0.5f);
            Assert.Equal("Use WASD to move", _scene.Items[1].Text);
        }

        [Fact]
        public void PreventDoublingIgnoresOnlyTheExactTypeShown()
        {
            _scene.Notes.CreateNote(_scene.CreateNote<TutorialNoteSO>("Move", p_preventDoubling: true));
            _scene.Notes.CreateNote(_scene.CreateNote<TutorialNoteSO>("Jump", p_preventDoubling: true));
            _scene.Notes.CreateNote(_scene.CreateNote<PlayerPanelsTutorialNoteSO>("PlayerPanels", p_preventDoubling: true));

            // Jump repeats the exact type already shown and is dropped; PlayerPanelsTutorialNoteSO
            // is another type, so it is listed.
            Assert.Equal(new[] { "Use WASD to move", "Press Tab to open your panels" }, _scene.Items.ConvertAll(l_item => l_item.Text));
        }

        [Fact]
        public void TimedNoteClosesOnTheSeventhTick()
        {
            _scene.Notes.CreateNote(_scene.CreateNote<TutorialNoteSO>("Move", 0f, 3f));
            // Seven steps, 3.5 s in all, leave the row listed; the eighth, at 4 s, removes it.
            for (var l_frame = 1; l_frame <= 7; l_frame++)
            {
                EngineLoop.Step(0.5f);
                Assert.Single(_scene.Items);
            }

            EngineLoop.Step(0.5f);
            Assert.Empty(_scene.Items);
        }

        [Fact]
        public void SpecialNoteShowsUntilItIsDestroyed()
        {
            var l_special = _scene.CreateNote<TutorialNoteSO>("Jump");
            _scene.Notes.EnableSpecialNote(l_special);
            // Disabling with a different note leaves the special note that is shown in place.
            _scene.Notes.DisableSpecialNote(_scene.CreateNote<TutorialNoteSO>("Move"));
            Assert.True(_scene.SpecialLine.gameObject.activeSelf);
            Assert.Equal("Press Space to jump", _scene.SpecialLine.text);

            l_special.Destroy();
            Assert.False(_scene.SpecialLine.gameObject.activeSelf);
            Assert.Empty(_scene.SpecialLine.text);
        }

        [Fact]
        public void PlayerPanelsNoteLeavesWhenThePanelOpens()
        {
            _scene.Notes.CreateNote(_scene.CreateNote<PlayerPanelsTutorialNoteSO>("PlayerPanels"));
            Assert.Equal("Press Tab to open your panels", Assert.Single(_scene.Items).Text);

            // Hiding the panel leaves the note; only opening it removes the row, after a step.
            _scene.PlayerPanel.ShowHidePanel(false);
            EngineLoop.Step(0.5f);
            Assert.Single(_scene.Items);

            _scene.PlayerPanel.ShowHidePanel(true);
            EngineLoop.Step(0.5f);
            Assert.Empty(_scene.Items);
        }

        [Fact]
        public void GameplayLoadEmptiesTheListAndDropsPendingNotes()
        {
            _scene.Notes.CreateNote(_scene.CreateNote<TutorialNoteSO>("Move"));
            _scene.Notes.CreateNote(_scene.CreateNote<TutorialNoteSO>("Jump", 1f));
            // SaveManager is the very instance bound as ISaveProjectManager, so its event is the
            // one the scene's services were given.
            _scene.SaveManager.LoadGameplay();
            Assert.Empty(_scene.Items);

            EngineLoop.Step(1f);
            Assert.Empty(_scene.Items);
        }

        [Fact]
        public void DisposedSceneCreatesNoPendingNote()
        {
            _scene.Notes.CreateNote(_scene.CreateNote<TutorialNoteSO>("Move", 1f));
            _scene.Scene.DisposeElements();
            var l_created = false;
            // Subscribed after disposal, so only the pending note could set the flag.
            _scene.Notes.OnNoteCreated += l_note => l_created = true;

            EngineLoop.Step(1f);
            Assert.False(l_created);
        }
    }
}
