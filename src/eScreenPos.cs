/*
 * Nine screen anchor positions, numbered 0 to 8 row by row from top-left.
 */
using System;
using UnityEngine;

[Serializable]
public enum eScreenPos { TopLeft = 0, TopCenter = 1, TopRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, BottomLeft = 6, BottomCenter = 7, BottomRight = 8 }
