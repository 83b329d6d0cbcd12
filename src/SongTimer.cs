/*
 * Redraws a circle of the set radius in the local XY plane through a LineRenderer every frame, so
 * changes to radius or ThetaScale show at once.
 */
using UnityEngine;

public class SongTimer : MonoBehaviour
{
    public float ThetaScale = 0.01f;
    public float radius = 3f;
    int Size;
    private LineRenderer LineDrawer;
    private float Theta;

    // Use this for initialization
    void Start()
    {
        LineDrawer = GetComponent<LineRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        Theta = 0f;
        // With ThetaScale 0.01 this gives 101 points. The angle steps before each point is placed,
        // so the last point lands at 2π·1.01, on top of the first, which closes the loop.
        Size = (int)((1f / ThetaScale) + 1f);
        LineDrawer.SetVertexCount(Size);

        for (int i = 0; i < Size; i++)
        {
            Theta += (2.0f * Mathf.PI * ThetaScale);
            float x = radius * Mathf.Cos(Theta);
            float y = radius * Mathf.Sin(Theta);
            LineDrawer.SetPosition(i, new Vector3(x, y, 0));
        }
    }
}
