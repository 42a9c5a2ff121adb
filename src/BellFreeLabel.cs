/*
 * The first enable on a device shows FREE and saves a PlayerPrefs flag, and every later enable
 * shows the price label.
 */
using TMPro;
using UnityEngine;

public class BellFreeLabel : MonoBehaviour
{
    public TextMeshProUGUI labele;

    private void OnEnable()
    {
        if (!PlayerPrefs.HasKey("FREEBELL"))
        {
            labele.text = "FREE";
            PlayerPrefs.SetInt("FREEBELL", 1);
        }
        else
        {
            labele.text = "<sprite=0>150";
        }
    }
}
