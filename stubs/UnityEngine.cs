// A plain stand-in for Unity, with the player's part.
using System.Collections;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

/// <summary>
/// Imitates a small part of Unity, where AddComponent sets private fields by reflection and sends
/// Awake, and each Tick advances WaitForSeconds coroutines before sending Update.
/// </summary>
public class SerializeField : Attribute { }

public record WaitForSeconds(float seconds);

public static class Time { public static float deltaTime; }

public record struct Color(float r, float g, float b, float a)
{
    public static Color clear => default;

    public static Color Lerp(Color a, Color b, float t)
    {
        t = Math.Clamp(t, 0, 1);
        return new(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
    }
}

public record struct Color32(byte r, byte g, byte b, byte a)
{
    public static implicit operator Color(Color32 c) => new(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
}

public class GameObject : List<MonoBehaviour>
{
    public bool activeInHierarchy = true, destroyed;

    public void SetActive(bool value) => activeInHierarchy = value;

    public T AddComponent<T>(params (string, object)[] serialized) where T : MonoBehaviour, new()
    {
        var component = new T { gameObject = this };
        foreach (var (name, value) in serialized)
            typeof(T).GetField(name, NonPublic | Instance).SetValue(component, value);
        Add(component);
        component.Send("Awake");
        return component;
    }
}

public class MonoBehaviour
{
    public GameObject gameObject;
    private Dictionary<IEnumerator, float> m_waits = new();

    public T GetComponent<T>() => gameObject.OfType<T>().First();

    public static void Destroy(GameObject obj) => obj.destroyed = true;

    public void StartCoroutine(IEnumerator routine)
    {
        // Any yielded value other than WaitForSeconds throws here, unlike Unity, where yielding
        // null waits one frame.
        if (routine.MoveNext()) m_waits[routine] = ((WaitForSeconds)routine.Current).seconds;
    }

    public void Tick(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (var (routine, wait) in m_waits.ToArray())
            if ((m_waits[routine] = wait - deltaTime) <= 0 && m_waits.Remove(routine)) StartCoroutine(routine);
        if (gameObject.activeInHierarchy && !gameObject.destroyed) Send("Update");
    }

    internal void Send(string message) => GetType().GetMethod(message, NonPublic | Instance)?.Invoke(this, null);
}
