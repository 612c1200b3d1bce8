/*
 * Fades a GUITexture's alpha in over three seconds, then out over two, then loads the scene at
 * build index 1. Start yields on each Fade so the steps run in sequence.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class logofade : MonoBehaviour
{
    public GUITexture myGUItexture;

    public virtual IEnumerator Start()
    {
        yield return StartCoroutine(Fade(0, 1, 3));
        yield return StartCoroutine(Fade(1, 0, 2));
        Application.LoadLevel(1);
    }

    public virtual IEnumerator Fade(float startLevel, float endLevel, float duration)
    {
        // A duration of 2 gives a speed of 0.5, so t reaches 1 after about two seconds of frames.
        float speed = 1 / duration;
        float t = 0;
        while (t < 1)
        {
            myGUItexture.color = new Color(myGUItexture.color.r, myGUItexture.color.g, myGUItexture.color.b, Mathf.Lerp(startLevel, endLevel, t));
            yield return null;
            t += Time.deltaTime * speed;
        }
    }

    public virtual void Main()
    {
    }
}
