using System;
using UnityEngine;

[Serializable]
public class UV_Movement : MonoBehaviour
{
    public float U_OffsetSpeed;
    public float V_OffsetSpeed;
    private bool U_Offset;
    private bool V_Offset;
    private Vector2 UV_Speed;
    private Renderer rend;

    public UV_Movement()
    {
    }

    public virtual void Start()
    {
        rend = GetComponent<Renderer>();
        // Speeds are read only here, so changing U_OffsetSpeed or V_OffsetSpeed after Start does
        // not change the scroll.
        if (U_OffsetSpeed != 0)
        {
            U_Offset = true;
            UV_Speed.x = U_OffsetSpeed;
        }

        if (V_OffsetSpeed != 0)
        {
            V_Offset = true;
            UV_Speed.y = V_OffsetSpeed;
        }
    }

    public virtual void Update()
    {
        // The offset grows by speed times frame seconds, so a U speed of 0.5 shifts U by 1 after
        // two seconds. When both speeds are zero, the material is never written.
        if ((U_Offset) || (V_Offset))
            rend.material.mainTextureOffset =
                rend.material.mainTextureOffset +
                (UV_Speed * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
