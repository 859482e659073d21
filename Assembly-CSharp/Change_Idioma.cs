using UnityEngine;

/// <summary>
/// Language button. It stores the ChangeTo string under "Languages". An empty ChangeTo is written
/// as an empty value.
/// </summary>
public class Change_Idioma : MonoBehaviour
{
    public string ChangeTo = "";

    void OnClick()
    {
        PlayerPrefs.SetString("Languages", ChangeTo);
    }
}
