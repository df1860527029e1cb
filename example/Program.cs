// Plays the host for the engine stand-in: starts the game, runs one frame of 1/60 s per line of
// standard input (the line names the key pressed in that frame, blank for none), then prints the scene.
using System;
using UnityEngine;

GameObject start = new GameObject();
start.name = "Game";
start.AddComponent(typeof(Game));
string line;
while ((line = Console.ReadLine()) != null)
{
    Engine.Frame(1f / 60, line);
}
foreach (GameObject go in Engine.scene)
{
    Renderer r = go.GetComponent(typeof(Renderer)) as Renderer;
    SpriteRenderer s = r as SpriteRenderer;
    Texture2D texture = r == null ? null : s != null ? s.sprite.texture : r.material.mainTexture;
    Console.WriteLine("{0} at {1} z {2:F1} scale {3} texture {4} colour {5}", go.name, go.transform.position,
        go.transform.eulerAngles.z, go.transform.localScale, texture == null ? "none" : texture.name, r == null ? "none" : r.material.color.ToString());
}
