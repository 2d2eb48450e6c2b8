/*
 * Scrolls a RawImage's uvRect horizontally. Start sets x to MinMax.x, then each Update advances x
 * by Speed per second until it reaches MinMax.y, and snaps it back.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class UV_RawImage_Move : MonoBehaviour
{
    public float Speed;

    public Vector2 MinMax;

    private RawImage Image;

    public UV_RawImage_Move()
    {
        Speed = 1f;
        MinMax = new Vector2(-1f, 1f);
    }

    public virtual void Start()
    {
        Image = GetComponent<RawImage>();
        Rect rect = Image.uvRect;
        rect.x = MinMax.x;
        Image.uvRect = rect;
    }

    public virtual void Update()
    {
        // With the defaults, x climbs from -1 at 1 unit per second and wraps after about two
        // seconds.
        if (!(Image.uvRect.x >= MinMax.y))
        {
            float newX = Image.uvRect.x + (Speed * Time.deltaTime);
            Rect rect = Image.uvRect;
            rect.x = newX;
            Image.uvRect = rect;
        }
        else
        {
            Rect rect = Image.uvRect;
            rect.x = MinMax.x;
            Image.uvRect = rect;
        }
    }

    public virtual void Main()
    {
    }
}
