using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class UV_RawImage_Move : MonoBehaviour
{
    public float Speed;

    public Vector2 MinMax;

    private RawImage Reectangle;

    public UV_RawImage_Move()
    {
        Speed = 1f;
        MinMax = new Vector2(-1f, 1f);
    }

    public virtual void Start()
    {
        Reectangle = GetComponent<RawImage>();
        Rect rect = Reectangle.uvRect;
        rect.x = MinMax.x;
        Reectangle.uvRect = rect;
    }

    public virtual void Update()
    {
        if (!(Reectangle.uvRect.x >= MinMax.y))
        {
            float newX = Reectangle.uvRect.x + (Speed * Time.deltaTime);
            Rect rect = Reectangle.uvRect;
            rect.x = newX;
            Reectangle.uvRect = rect;
        }
        else
        {
            Rect rect = Reectangle.uvRect;
            rect.x = MinMax.x;
            Reectangle.uvRect = rect;
        }
    }

    public virtual void Main()
    {
    }
}
