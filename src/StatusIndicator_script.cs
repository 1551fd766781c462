/*
 * Shows health as a bar scaled to current over maximum, plus a text label.
 */
using UnityEngine;
using UnityEngine.UI;
public class StatusIndicator_script : MonoBehaviour
{
    [SerializeField] private RectTransform healthBarRect;
    [SerializeField] private Text healthText;
    
    public void SetHealth(int _cur, int _max)
    {
        // Example: 25 of 100 gives 0.25, a quarter-width bar labelled "25/100HP".
        float _value = (float)_cur / _max;

        healthBarRect.localScale = new Vector3(_value, healthBarRect.localScale.y, healthBarRect.localScale.z);
        healthText.text = _cur + "/" + _max + "HP";

    }
    
    
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
