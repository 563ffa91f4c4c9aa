using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scroll panel's items: the transforms in tranNames are kept under itemParent in list order,
/// and the clipping panel is redrawn after them.
/// </summary>
public class ScrollPanelBT : MonoBehaviour
{
    public List<Transform> tranNames = new List<Transform>();
    public Transform itemParent;
    public UIPanel clipPanel;

    public void Refresh()
    {
        for (int i = 0; i < tranNames.Count; i++)
        {
            if (tranNames[i] != null && itemParent != null)
            {
                tranNames[i].SetParent(itemParent, false);
                tranNames[i].SetSiblingIndex(i);
            }
        }
        if (clipPanel != null)
        {
            clipPanel.Refresh();
        }
    }
}
