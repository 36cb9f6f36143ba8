/*
 * Decides a canvas object list's modelling mode from the marker interfaces its objects carry. It
 * also rotates the outline points of a shape drawn at a connection end so that the shape follows
 * the line. The line's angle is computed once. Each point is then turned about a centre by an
 * amount that also depends on the side of the box the connection leaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UMLCATeditor
{
    public static class MyHelpers
    {
        // checks UMLeditor containts only UML classes, connections between classes and constructions of selected canvas
        public static bool isListOfObjectsToDrawOnCanvasModelingUML(List<EveryObjectOnCanvas> objectsToDraw) 
        {
            // An empty canvas counts as UML.
            if(objectsToDraw.Count == 0)
            {
                return true;
            }
            // A list holding only BASIC objects also passes here and counts as UML.
            if(objectsToDraw.All(a => a is UML || a is BASIC))
            {
                return true;
            }
            if (objectsToDraw.All(a => a is CAT || a is BASIC))
            {
                return false;
            }
            // Reached when UML and CAT objects are mixed, or when an object carries none of the
            // three markers.
            throw new ArgumentException();
        }
        private static int CalculateAngleBetweenTwoPoints(Point start, Point end)
        {
            int w = end.X - start.X;
            // Y is subtracted the other way round because screen Y grows downward, so the angle is
            // counter-clockwise; for example, an end 10 right and 10 above the start gives 45, and
            // the result is truncated to an int.
            int h = start.Y - end.Y;

            int r = (int)(Math.Atan2(h, w) * 180.0 / Math.PI);

            return r;
        }
        private static Point GetRotatedPoints(int angle, Point point, Point center, PositionOfPoint position)
        {
            double angleRad = 0;
            // Each side adds a base turn; for example, a line angle of 0 turns a top-side shape by
            // 270 degrees. An unknown side leaves the angle at 0, so points come back unchanged.
            switch (position)
            {
                case PositionOfPoint.top:
                    angleRad = Math.PI / 180 * (270 - angle);
                    break;
                case PositionOfPoint.bottom:
                    angleRad = Math.PI / 180 * (90 - angle);
                    break;
                case PositionOfPoint.left:
                    angleRad = Math.PI / 180 * (0 - angle);
                    break;
                case PositionOfPoint.righ:
                    angleRad = Math.PI / 180 * (180 - angle);
                    break;
                default:
                    break;
            }
            var cosTheta = Math.Cos(angleRad);
            var sinTheta = Math.Sin(angleRad);
            // A standard 2D rotation about center; fractional results are truncated toward zero.
            return new Point
            {
                X =
                    (int)(cosTheta * (point.X - center.X) -
                    sinTheta * (point.Y - center.Y) + center.X),
                Y =
                    (int)(sinTheta * (point.X - center.X) +
                    cosTheta * (point.Y - center.Y) + center.Y)
            };
        }
        public static Point[] GetRotatedObjectDependentOnStartAndEndOfConnection(int startX, int startY, int endX, int endY, Point[] pointsOfObject, Point center, PositionOfPoint position)
        {
            Point[] rotatedPoints = new Point[pointsOfObject.Length];
            int angle = CalculateAngleBetweenTwoPoints(new Point(startX,startY),new Point(endX,endY));
            for (int i = 0; i < pointsOfObject.Length; i++)
            {
                rotatedPoints[i] = GetRotatedPoints(angle, pointsOfObject[i], center, position);
            }
            return rotatedPoints;

        }
    }
}
