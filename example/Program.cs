// Does the scene's part, then clicks a menu button for each argument.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

var player = new GameObject("player");
var animator = player.AddComponent<Animator>();
// The same three controllers, named idle, run and jump, go into ChangeAnimations.anim and into the
// local anim; the animator starts on idle.
var anim = player.AddComponent<ChangeAnimations>().anim = new[] { "idle", "run", "jump" }.Select(n => new RuntimeAnimatorController { name = n }).ToArray();
animator.runtimeAnimatorController = anim[0];
player.AddComponent<ObjectRotation>().RotationObject = player;
var road = new GameObject("road");
var material = road.AddComponent<Renderer>().material;
road.AddComponent<textureOffset>();
var menu = new GameObject("menu").AddComponent<chnagequality>();
// Toggle fields get a new Toggle and every other public field gets a GameObject named after it, so
// each such field must accept a GameObject or SetValue throws.
foreach (var field in typeof(chnagequality).GetFields()) {
    field.SetValue(menu, field.FieldType == typeof(Toggle) ? new Toggle() : new GameObject(field.Name));
}
var click = new GameObject("buttonclick").AddComponent<AudioSource>();

// A zero-length frame runs each Start before any argument's button is clicked, without moving the
// clock.
Engine.Frame(0);
foreach (var button in args) {
    // Each argument must exactly match a public method name, otherwise GetMethod gives null and
    // Invoke throws.
    typeof(chnagequality).GetMethod(button).Invoke(menu, null);
    Console.WriteLine("clicked " + button);
}

while (Time.time < 16) {
    // 64 frames of 1/64 s add exactly one second in float, so the loop prints 16 lines, at 1 s to
    // 16 s.
    for (int frame = 0; frame < 64; frame++) Engine.Frame(1f / 64);
    Console.WriteLine($"{Time.time,2}s {animator.runtimeAnimatorController.name,-4} turned {player.transform.eulerAngles.y,4} offset {material.GetTextureOffset("_MainTex")}");
}

var on = typeof(chnagequality).GetFields().Where(f => f.GetValue(menu) is Toggle { isOn: true }).Select(f => f.Name);
Console.WriteLine($"quality {QualitySettings.GetQualityLevel()}; on: {string.Join(", ", on)}; sound off: {AudioListener.pause}; click played: {click.isPlaying}");
