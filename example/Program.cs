// Plays the Unity engine's part: builds scene 0, loads it and runs its frames. Each line of
// standard input is a step, "Y B N": the mouse's y in pixels, 1 to hold the left button or 0,
// and the number of frames to run with that input. After each step the scene is printed.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Scene 0: "Fly" with the spawner, and the score's text with SCORE beside it.
    /// </summary>
    public static void BuildScene0()
    {
        new GameObject("Fly").AddComponent<Factory.Spawn>();
        var score = new GameObject("Score");
        score.AddComponent<Player.SCORE>().text = score.AddComponent<TMPro.TextMeshProUGUI>();
    }

    public static void Main()
    {
        SceneManager.scenes = new Action[] { BuildScene0 };
        SceneManager.LoadScene(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            Input.mousePosition = new Vector3(0, float.Parse(words[0], CultureInfo.InvariantCulture), 0);
            Input.leftButton = words[1] == "1";
            for (int frames = int.Parse(words[2]); frames > 0; frames--) Engine.Frame();
            foreach (var obj in Engine.scene) Console.WriteLine(obj.name + " " + obj.transform.position);
            Console.WriteLine("score text: " + GameObject.Find("Score").GetComponent<TMPro.TextMeshProUGUI>().text);
        }
    }
}
