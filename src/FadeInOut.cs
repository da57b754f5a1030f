using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FadeInOut : MonoBehaviour
{
    public static FadeInOut Instance;
    public Image FadeImage;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Fades the full-screen image to black (true) or back to clear (false) over time seconds; a
    /// new fade takes over from the one running.
    /// </summary>
    public void Fade(bool toBlack, float time)
    {
        StopAllCoroutines();
        StartCoroutine(FadeTo(toBlack ? 1f : 0f, time));
    }

    IEnumerator FadeTo(float alpha, float time)
    {
        float from = FadeImage.color.a;
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            FadeImage.color = new Color(0, 0, 0, from + (alpha - from) * t / time);
            yield return null;
        }
        FadeImage.color = new Color(0, 0, 0, alpha);
    }
}
