/*
 * Runs eight printed frames 0.5 s apart: a Move note closing after 1.5 s, started through a quest
 * node; a PlayerPanels note delayed by 1 s; and Jump as the special note. Each frame prints the
 * time, each row's alpha and text, and the special line.
 */
using System;
using ElleLia.VF.Tutorial.Notes.Logic;
using ElleLia.VF.UI.Logic;
using UnityEngine;

namespace ElleLia.VF.Example
{
    public static class Program
    {
        public static void Main()
        {
            var l_scene = new DemoScene();
            l_scene.CreateQuestNode(l_scene.CreateNote<TutorialNoteSO>("Move", 0f, 1.5f)).Execute(l_scene.Project.Player);
            l_scene.Notes.CreateNote(l_scene.CreateNote<PlayerPanelsTutorialNoteSO>("PlayerPanels", 1f));
            l_scene.Notes.EnableSpecialNote(l_scene.CreateNote<TutorialNoteSO>("Jump"));

            for (var l_frame = 0; l_frame <= 7; l_frame++)
            {
                // Opened before frame 6's step, so that step already sees the open panel.
                if (l_frame == 6) l_scene.PlayerPanel.ShowHidePanel(true);
                if (l_frame > 0) EngineLoop.Step(0.5f);
                Console.WriteLine($"t = {Time.time:0.0} s{(l_frame == 6 ? ", the player panel opened" : "")}");
                l_scene.Items.ForEach(l_item => Console.WriteLine($"  [{l_item.Alpha:0.00}] {l_item.Text}"));
                if (l_scene.SpecialLine.gameObject.activeSelf) Console.WriteLine($"  * {l_scene.SpecialLine.text}");
            }
        }
    }
}
