/*
 * Multiplies the object's x and y scale once at start by the native aspect over the screen aspect.
 * A 4:3 native ratio on a 16:9 screen gives 0.75.
 */
using UnityEngine;

public class GuiRatioFixer : MonoBehaviour{
    public float m_NativeRatio = 4.0f / 3.0f;


    void Start()
    {
        float AspectX = (float)Screen.width / Screen.height;

        Vector3 scale = transform.localScale;

        scale.x *= m_NativeRatio / AspectX;
        scale.y *= m_NativeRatio / AspectX;

        transform.localScale = scale;
    }


}
