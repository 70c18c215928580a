/*
 * A tap rectangle from a start corner to an end corner. Only x and y are set, and z stays 0.
 */
using UnityEngine;

public class TouchPoint {
    public TouchPoint(float startX, float startY, float endX, float endY) {
        startPoint.x = startX;
        startPoint.y = startY;
        endPoint.x = endX;
        endPoint.y = endY;
    }

    public Vector3 startPoint;
    public Vector3 endPoint;
}
