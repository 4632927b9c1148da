using System;
using System.Collections;
using UnityEngine;
using jalriNor.Unity;

/// <summary>
/// The black cover of panel changes: Play fades the mask in over the black-in time, in real time,
/// and out again. The bars at the top and bottom show until HideBlackTopBottom.
/// </summary>
public class BlackUIMask : SingletonScript<BlackUIMask>
{
    public float blackInTime = 0.3f;
    public UISprite mask;
    public GameObject blackTop;
    public GameObject blackBottom;

    public float GetBlackInTime()
    {
        return blackInTime;
    }

    public void Play()
    {
        StopCoroutine("PlayC");
        StartCoroutine("PlayC");
    }

    private IEnumerator PlayC()
    {
        float startTime = Time.realtimeSinceStartup;
        float t;
        while ((t = (Time.realtimeSinceStartup - startTime) / blackInTime) < 2f)
        {
            SetAlpha(t < 1f ? t : 2f - t);
            yield return null;
        }
        SetAlpha(0f);
    }

    private void SetAlpha(float alpha)
    {
        Color color = mask.color;
        color.a = alpha;
        mask.color = color;
    }

    public void HideBlackTopBottom()
    {
        blackTop.active = false;
        blackBottom.active = false;
    }
}
