using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class ShowSliderValue : MonoBehaviour
{
    public void UpdateLabel(float value)
    {
        Text textComponenet = GetComponent<Text>();
        if (textComponenet != null)
        {
            // A slider value of 0.456 shows as "46%"; the value is treated as a 0..1 fraction.
            textComponenet.text = Mathf.RoundToInt(value * 100f) + "%";
        }
    }
}
