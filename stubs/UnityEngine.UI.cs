// A plain stand-in for Unity's UI Text.
namespace UnityEngine.UI;

public class Text : MonoBehaviour { public Color color = new(1, 1, 1, 1); }
