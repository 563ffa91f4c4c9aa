// Stand-in for NGUI: UIToggledObjects, which shows the listed objects while its toggle is on.
using System.Collections.Generic;
using UnityEngine;

public class UIToggledObjects : MonoBehaviour
{
    public List<GameObject> activate;
    public List<GameObject> deactivate;

    void Awake()
    {
        UIToggle toggle = GetComponent<UIToggle>();
        if (toggle != null)
        {
            EventDelegate.Add(toggle.onChange, Toggle);
        }
    }

    public void Toggle()
    {
        bool val = UIToggle.current != null && UIToggle.current.value;
        if (enabled)
        {
            if (activate != null)
            {
                foreach (GameObject go in activate) if (go != null) go.SetActive(val);
            }
            if (deactivate != null)
            {
                foreach (GameObject go in deactivate) if (go != null) go.SetActive(!val);
            }
        }
    }
}
