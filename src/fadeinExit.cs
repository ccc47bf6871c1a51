using UnityEngine;
using System.Collections;

public class fadeinExit : MonoBehaviour
{

public IEnumerator Start () 
{

 // Fades alpha from 0 to 0.5 over one second.
 yield return StartCoroutine (Fade (0, 0.5f, 1));


}

private float i;


public IEnumerator Fade(float start, float end, float length) 
{

    i = 0.0f;

while (i < 1.0f) 
    {

        float alpha = Mathf.Lerp(start, end, i);


        Color color = GetComponent<GUITexture>().color;


        color.a = alpha;


        GetComponent<GUITexture>().color = color;


    yield return null;


    // i goes from 0 to 1 over length seconds; the loop exits before setting i to 1, so the end
    // alpha is set after it.
    i += Time.deltaTime * (1.0f / length);


}

    Color last = GetComponent<GUITexture>().color;
    last.a = end;
    GetComponent<GUITexture>().color = last;


}
}
