/*
 * Runs FadeText on a Text for 100 frames of 0.02 s, printing seconds, alpha and active state every
 * tenth frame.
 */
using UnityEngine;
using UnityEngine.UI;

var text = new GameObject().AddComponent<Text>();
var fade = text.gameObject.AddComponent<FadeText>();
for (var frame = 1; frame <= 100; frame++)
{
    fade.Tick(0.02f);
    if (frame % 10 == 0) Console.WriteLine($"{frame / 50f:0.0} s alpha {text.color.a:0.00} active {text.gameObject.activeInHierarchy}");
}
