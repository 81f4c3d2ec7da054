/*
 * Holds one public flag, draw, and has no behavior of its own.
 */
using UnityEngine;

public class DrawLine : MonoBehaviour
{
    public bool draw;
}
