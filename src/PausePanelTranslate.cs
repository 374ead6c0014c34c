/*
 * Sets six pause-panel labels to translated text once, in Awake, according to
 * Application.systemLanguage. Portuguese, Spanish, Korean and Thai each replace all six texts. Any
 * other language matches no case, so the labels keep the text assigned in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class PausePanelTranslate : MonoBehaviour
{
    public Text settings, todo, collect, catc, sensiti, loadin;

    private void Awake()
    {
        // Awake runs once per object, so a language change while the game is running is not picked
        // up. Each Text field must be assigned in the Inspector, or setting its text throws.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Portuguese:
                settings.text = "Configurações";
                todo.text = "Façam";
                collect.text = "Recolher todas as poções";
                catc.text = "Pegue o pixelmon";
                sensiti.text = "sensibilidade";
                loadin.text = "Carregando";
                break;

            case SystemLanguage.Spanish:
                settings.text = "Configuraciones";
                todo.text = "Que hacer";
                collect.text = "Recoge todas las pociones";
                catc.text = "Atrapa el pixelmon";
                sensiti.text = "sensibilidad";
                loadin.text = "Cargando";
                break;

            case SystemLanguage.Korean:
                settings.text = "설정";
                todo.text = "할 것";
                collect.text = "모든 포션 수집";
                catc.text = "pixelmon 잡기";
                sensiti.text = "감광도";
                loadin.text = "로드 중";
                break;

            case SystemLanguage.Thai:
                settings.text = "การตั้งค่า";
                todo.text = "ทำ";
                collect.text = "เก็บ potions ทั้งหมด";
                catc.text = "จับพิกเซล";
                sensiti.text = "ความไว";
                loadin.text = "กำลังโหลด";
                break;
        }
    }
}
