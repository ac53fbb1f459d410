/*
 * Fades a UI Text each frame while the object is active, either out to transparent or in to a
 * serialized colour. Awake or a public call sets the fading flag, Update moves the colour and
 * clears the flag on arrival, and a fade-out may start a coroutine that later disables or destroys
 * the object.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FadeText : MonoBehaviour {

    //Misc
    private Text m_textObject;
    private bool m_isFading;
    private bool m_isDestroying;

    //Serialized Fields
    [SerializeField]
    private bool m_fadeIn;
    [SerializeField]
    private bool m_doDestroy = true;
    [SerializeField]
    private bool m_doDisable = true;
    [SerializeField]
    private bool m_startFading = true;

    [SerializeField]
    private Color32 m_fadeInColor;
    [SerializeField]
    private float m_fadingSpeed = 1.5f;

    /// <summary>
    /// Needs a Text on the same object; a fade-in always starts from fully transparent.
    /// </summary>
    private void Awake() {
        m_textObject = GetComponent<Text>();

        if (m_fadeIn) {
            m_textObject.color = Color.clear;
        }

        if (m_startFading) {
            m_isFading = true;
        }
    }

    public void StartFade()
    {
        m_isFading = true;
    }

    /// <summary>
    /// Sets the starting colour, then fading resumes toward the current mode's target.
    /// </summary>
    public void ResetFade(Color32 color)
    {
        m_isFading = true;
        m_textObject.color = color;
    }

    public void ResetFadeIn()
    {
        if (m_fadeIn)
        {
            m_textObject.color = Color.clear;
            m_isFading = true;
        }
    }

    private void Update () 
    {
        if (gameObject.activeInHierarchy)
        {
            if(m_isFading && !m_fadeIn)
            {
                // Each frame covers a fixed share of the remaining gap, e.g. speed 1.5 at 0.02 s
                // per frame moves 3% closer, so the fade slows near the target.
                m_textObject.color = Color.Lerp(m_textObject.color, Color.clear, m_fadingSpeed * Time.deltaTime);
                if (m_textObject.color == Color.clear) 
                {
                    m_isFading = false;
                }
            }
            else if (m_isFading && m_fadeIn)
            {
                m_textObject.color = Color.Lerp(m_textObject.color, m_fadeInColor, m_fadingSpeed * Time.deltaTime);
                if (m_textObject.color == m_fadeInColor)
                {
                    m_isFading = false;
                }
            }

            // m_isDestroying stops a new coroutine starting every frame; disabling wins when both
            // options are set.
            if (!m_isDestroying && m_isFading && !m_fadeIn && (m_doDisable || m_doDestroy))
            {
                StartCoroutine(m_doDisable ? AutoDisable() : AutoDestroy());
            }
        }
    }

    private IEnumerator AutoDestroy()
    {
        m_isDestroying = true;
        yield return new WaitForSeconds(0.25f);
        Destroy(gameObject);
    }

    private IEnumerator AutoDisable()
    {
        m_isDestroying = true;
        yield return new WaitForSeconds(1.25f);
        // Cleared so the object can fade out and disable again once reactivated.
        m_isDestroying = false;
        gameObject.SetActive(false);
    }
}
