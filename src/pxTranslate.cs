/*
 * Sets four pixelball tutorial labels in Awake from the device's system language. Portuguese,
 * Spanish, Korean and Thai get their own text, and English covers every other language.
 */
using UnityEngine;
using UnityEngine.UI;

public class pxTranslate : MonoBehaviour
{
    public Text one;
    public Text two;
    public Text three;
    /// <summary>
    /// Text for the throw button itself, separate from three, which holds the longer throwing
    /// instruction.
    /// </summary>
    public Text thr;
    public GameObject blker;

    
    void Awake()
    {
        switch (Application.systemLanguage)
        {
            // The default label shares the English case, so any language without its own case,
            // including Unknown, falls back to English.
            case SystemLanguage.English:
            default:
                one.text = "Pixelball : Touch this to take out a pixelball";
                two.text = "Tap Anywhere To Continue";
                three.text = "Use this to throw the pixelball";
                thr.text = "Throw";
                break;

            case SystemLanguage.Portuguese:
                one.text = "Pixelball: toque isso para tirar um pixelball";
                two.text = "Toque em qualquer lugar para continuar";
                three.text = "Use isso para jogar o pixelball";
                thr.text = "Lançar";
                break;

            case SystemLanguage.Spanish:
                one.text = "Pixelball: toca esto para sacar una bola de píxeles";
                two.text = "Toque en cualquier lugar para continuar";
                three.text = "Usa esto para lanzar la bola de pixel";
                thr.text = "Lanzar";
                break;

            case SystemLanguage.Korean:
                one.text = "Pixelball : 픽셀 볼을 꺼내려면이 부분을 터치하십시오.";
                two.text = "계속하려면 아무 곳이나 누릅니다.";
                three.text = "이것을 사용하여 pixelball을 던지십시오.";
                thr.text = "던지다";
                break;

            case SystemLanguage.Thai:
                one.text = "Pixelball: แตะที่นี่เพื่อออก pixelball";
                two.text = "แตะที่ใดก็ได้เพื่อดำเนินการต่อ";
                three.text = "ใช้สิ่งนี้เพื่อโยน pixelball";
                thr.text = "โยน";
                break;
        }
    }
}
