// Stand-in for NGUI: UIToggledObjects.
using UnityEngine;

public class UIToggledObjects : MonoBehaviour
{
}
