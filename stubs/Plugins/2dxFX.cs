// Stand-in for 2DxFX sprite effects: enable-able components with no visible effect.
using UnityEngine;

public class _2dxFX_Fire : MonoBehaviour
{
}

public class _2dxFX_Liquid : MonoBehaviour
{
}
