/*
 * Shows and changes the game language through a dropdown, saving the chosen index under
 * PlayerPrefs key Language and passing the language name to LocalizationManager.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class LanguageDDController : MonoBehaviour {

    public Dropdown dropDown;
    int selectLanage;

    /// <summary>
    /// Values must follow the dropdown's option order, since the option index is saved and read
    /// back as this value.
    /// </summary>
    public enum Language
    {
        English = 0,
        Chinese = 1,
        Japanese = 2,
        Korean = 3,
        Spanish = 4,
    }

    void Start()
    {
        // The listener is added first, so setting value below, when it changes the selection,
        // applies the saved language too; a saved 0 on a dropdown already at 0 fires nothing.
        dropDown.onValueChanged.AddListener(delegate { setlangauge(dropDown); });
        selectLanage=PlayerPrefs.GetInt("Language",0);
        dropDown.value = selectLanage;
    }

    public void setlangauge(Dropdown change)
    {
        switch (change.value)
        {
            case 0:
                PlayerPrefs.SetInt("Language",(int)LanguageDDController.Language.English);
                // Concatenating with an empty string gives the enum name, e.g. "English", which is
                // the name passed on.
                LocalizationManager.CurrentLanguage = LanguageDDController.Language.English + "";
                break;
            case 1:
                PlayerPrefs.SetInt("Language", (int)LanguageDDController.Language.Chinese);
                LocalizationManager.CurrentLanguage = LanguageDDController.Language.Chinese + "";
                break;
            case 2:
                PlayerPrefs.SetInt("Language", (int)LanguageDDController.Language.Japanese);
                LocalizationManager.CurrentLanguage = LanguageDDController.Language.Japanese + "";
                break;
            case 3:
                PlayerPrefs.SetInt("Language", (int)LanguageDDController.Language.Korean);
                LocalizationManager.CurrentLanguage = LanguageDDController.Language.Korean + "";
                break;
            case 4:
                PlayerPrefs.SetInt("Language", (int)LanguageDDController.Language.Spanish);
                LocalizationManager.CurrentLanguage = LanguageDDController.Language.Spanish + "";
                break;
        }
    }
}
