/*
 * Shows a fraction as a rounded percentage on this object's Text; 0.456 becomes "46%".
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class ShowSliderValue : MonoBehaviour
{
    public void UpdateLabel(float value)
    {
        Text textComponent = GetComponent<Text>();
        if (textComponent != null)
        {
            textComponent.text = Mathf.RoundToInt(value * 100f) + "%";
        }
    }
}
