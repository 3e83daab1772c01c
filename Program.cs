// Plays the engine's part: builds the round's scene, then runs and prints its frames.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives a GameController round from console input. BuildScene wires a fresh controller with two
/// goblins, two particle systems, two renderers and the UI objects, then calls its Start. Each
/// input line becomes one frame in RunFrame, which sets the frame time and the pressed buttons
/// before calling Update. A request during Update to load scene 0 is answered by building a new
/// round, and Main prints the round's visible state after every frame.
/// </summary>
public static class Program
{
    public static GameController BuildScene()
    {
        GameController round = new GameController
        {
            buttons_a = new[] { "A1", "A2" },
            buttons_b = new[] { "B1", "B2" },
            goblins = new[] { new Transform { position = new Vector3(-5, 0, 0) }, new Transform { position = new Vector3(5, 0, 0) } },
            particles = new[] { new ParticleSystem(), new ParticleSystem() },
            wheel = new Transform(),
            playerSprite = new[] { new Sprite { name = "up" }, new Sprite { name = "down" } },
            playerRenderer = new[] { new SpriteRenderer(), new SpriteRenderer() },
            goblinSound = new AudioClip { name = "goblin" },
            timerText = new Text(),
            canvas = new GameObject()
        };
        round.SendMessage("Start");
        return round;
    }

    public static GameController RunFrame(GameController round, string line)
    {
        string[] words = line.Split(' ');
        // A line such as "0.5 A1 B2" gives a half-second frame with A1 and B2 pressed; a bare
        // number presses nothing, since words[1..] is then empty.
        Time.deltaTime = float.Parse(words[0]);
        Input.buttonsDown = words[1..];
        // Cleared before every Update so that a load request from an earlier frame cannot restart
        // the round again; a null left here compares unequal to 0 below.
        SceneManager.sceneAsked = null;
        round.SendMessage("Update");
        return SceneManager.sceneAsked == 0 ? BuildScene() : round;
    }

    public static void Main()
    {
        GameController round = BuildScene();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            round = RunFrame(round, line);
            Console.WriteLine($"timer {round.timerText.text} canvas {round.canvas.activeSelf} wheel {round.wheel.position.x} {round.wheel.eulerAngles.z}"
                + $" goblins {round.goblins[0].position.x} {round.goblins[1].position.x} sprites {round.playerRenderer[0].sprite?.name ?? "-"} {round.playerRenderer[1].sprite?.name ?? "-"}"
                + $" particles {round.particles[0].main.startSizeMultiplier} {round.particles[1].main.startSizeMultiplier}");
        }
    }
}
