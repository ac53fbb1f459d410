/*
 * Tests FadeText by setting its private fields through AddComponent and advancing time with Tick,
 * then checking the Text's color and the object's destroyed and active flags.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FadeTextTests
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test starts with a fresh opaque
    /// white Text.
    /// </summary>
    private readonly Text m_text = new GameObject().AddComponent<Text>();

    [Theory, InlineData(true), InlineData(false)]
    public void FadesOutThenDisablesOrDestroys(bool doDisable)
    {
        var fade = m_text.gameObject.AddComponent<FadeText>(("m_doDisable", doDisable));
        fade.Tick(0.5f);
        // The two cases reach their assertions after different total times: 1.8 s when disabling
        // and 0.8 s when destroying.
        fade.Tick(doDisable ? 1.3f : 0.3f);
        Assert.Equal((0.25f, !doDisable, !doDisable), (m_text.color.a, m_text.gameObject.destroyed, m_text.gameObject.activeInHierarchy));
    }

    [Fact]
    public void FadesInAndResetFadeInClears()
    {
        var fade = m_text.gameObject.AddComponent<FadeText>(("m_fadeIn", true), ("m_fadeInColor", new Color32(0, 0, 0, 255)));
        fade.Tick(0.5f);
        Assert.Equal(new Color(0, 0, 0, 0.75f), m_text.color);
        fade.ResetFadeIn();
        Assert.Equal(Color.clear, m_text.color);
    }

    [Fact]
    public void StartFadeAndResetFade()
    {
        var fade = m_text.gameObject.AddComponent<FadeText>(("m_startFading", false));
        fade.Tick(0.25f);
        fade.StartFade();
        fade.Tick(1.25f);
        Assert.Equal(0f, m_text.color.a);
        fade.ResetFade(new Color32(0, 0, 0, 255));
        Assert.Equal(new Color(0, 0, 0, 1), m_text.color);
    }
}
