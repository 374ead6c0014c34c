/*
 * Keeps this audio object alive across scene loads and plays sound through two AudioSources: a
 * theme source for looping music or death music, and an sfx source for one-shot effects. Start
 * records the sfx source's starting volume and priority in statics, and Play restores them after
 * GyarCry raises them.
 */
using UnityEngine;

public class NewAssets1 : MonoBehaviour
{
    public AudioClip potionCollect;
    public AudioClip gyar;
    public AudioClip watrspl;
    public AudioClip explo;
    public AudioClip theme;
    public AudioClip deatht;
    public AudioClip happy;
    public static AudioClip gyar1;
    public static AudioClip watrspl1;

    [HideInInspector]
    public AudioSource themeA_, sfx;

    public GameObject ball, ball_d, waterImpact;

    public static int sfxPriority;
    public static float vol;


    [HideInInspector]
    public bool caughtGyar = false;

    [HideInInspector]
    public bool collectPotions = false;

    [HideInInspector]
    public bool escapeScene = false; 



   

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        sfx = GetComponent<AudioSource>();
        // FindObjectOfType may return this same object, in which case the theme and sfx sources
        // are one AudioSource.
        if (FindObjectOfType<NewAssets1>() != null)
        {
            themeA_ = FindObjectOfType<NewAssets1>().GetComponent<AudioSource>();
        }
    }

    void Start()
    {
        // These statics hold the baseline that Play and PlayTheme_ reset to.
        sfxPriority = sfx.priority;
        vol = sfx.volume;
        gyar1 = gyar;
        watrspl1 = watrspl;
    }

    public void PlayTheme_(AudioClip c)
    {
        themeA_.Stop();
        themeA_.volume = vol;
        themeA_.loop = true;
        themeA_.clip = c;
        themeA_.Play();
    }
    public void GyarCry()
    {
        // These values stay in effect until the next Play call restores the baseline.
        sfx.volume = 1;
        sfx.priority = 150;
        sfx.PlayOneShot(gyar1);
    }

    public void Play(AudioClip c)
    {
        sfx.volume = vol;
        sfx.priority = sfxPriority; //Reset So This cannot be used to cheat Priority
        sfx.PlayOneShot(c);
    }

    public void PlayDeath()
    {
        themeA_.Stop();
        themeA_.volume = 1;
        // Looping is switched off here; PlayTheme_ turns it back on for the next theme.
        themeA_.loop = false;
        themeA_.clip = deatht;
        themeA_.Play();
    }

}
