/*
 * Recognises polygon-like strokes drawn with the left mouse button. SignGestureManager holds the
 * registered SignGesture instances, and Tick must be called on it every frame. Each gesture
 * samples Input.mousePosition while the button is held, splits the stroke into straight runs and
 * turns, and counts the turns whose angle matches its target. On button release it calls its
 * callback if the count matches, then resets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Unique
{
    internal class SignGestureManager
    {
        public static readonly SignGestureManager Instance = new SignGestureManager();

        private List<SignGesture> _gestureList = new List<SignGesture>(16);

        public void Clear()
        {
            _gestureList.Clear();
        }

        /// <summary>
        /// turnAngle is passed as an int and widened to float; gestures are ticked in the order
        /// they were added.
        /// </summary>
        public void Add(int hitCount, int turnAngle, SignGesture.OnRecognition callbackFunc)
        {
            _gestureList.Add(new SignGesture(hitCount, turnAngle, callbackFunc));
        }

        public void Tick()
        {
            for (int i = 0; i < _gestureList.Count; i++)
            {
                _gestureList[i].Tick();
            }
        }
    }

    internal class SignGesture
    {
        public delegate void OnRecognition(Boolean clockwise);

        private int hitCount;
        private float turnAngle;

        private OnRecognition callbackFunc;

        private float faultTolerantAngle;
        private float faultTolerantDist;

        private int curHitCount;
        private Vector3 prevPos = Vector3.zero;
        private Vector3 prevDir = Vector3.zero;
        private Vector3[] lineDir = new Vector3[]
        {
            new Vector3(),
            new Vector3()
        };
        private float prevPlane;
        private int lineIdx;
        private Boolean turnMode;
        private Boolean badMode; //坏模式（restart!）

        public SignGesture(int _hitCount, float _turnAngle, OnRecognition _callbackFunc)
        {
            // Stored as one less than passed, so Add(4, 90, cb) fires only after exactly 3
            // matching turns. turnAngle becomes the change in heading at a corner, so a 60 degree
            // corner is checked as a 120 degree turn.
            hitCount = _hitCount - 1;
            turnAngle = 180.0f - _turnAngle;
            callbackFunc = _callbackFunc;

            // Tolerance scales with the turn, so 120 allows 38.4 degrees either side. The distance
            // threshold is 2% of the shorter screen side, which is 21.6 pixels on a 1080-high
            // screen.
            faultTolerantAngle = turnAngle * 0.32f; //误差允许0.32
            faultTolerantDist = Mathf.Min(Screen.width, Screen.height) * 0.02f;
        }

        public void Tick()
        {
            if (Input.GetMouseButton(0) && !badMode)
            {
                Vector3 curPos = Input.mousePosition;
                // A zero prevPos means there is no sample yet in this stroke, so the first held
                // frame only records the position.
                if (prevPos == Vector3.zero)
                {
                    prevPos = curPos;
                }
                else
                {
                    Vector3 curDir = curPos - prevPos;
                    float curMag = curDir.magnitude;
                    // Shorter moves are skipped without updating prevPos, so slow motion still
                    // adds up until it passes the threshold.
                    if (curMag > faultTolerantDist)
                    {
                        curDir /= curMag;

                        if (prevDir == Vector3.zero)
                        {
                            prevDir = curDir;
                        }
                        else
                        {
                            float diffAngle = Mathf.Acos(Mathf.Clamp(Vector3.Dot(curDir, prevDir), -1.0f, 1.0f))*180.0f/3.1415925f;
                            // Steps within 20 degrees of the last one count as straight. A larger
                            // change only sets turnMode, and the turn is measured once the stroke
                            // goes straight again.
                            if (Mathf.Abs(diffAngle) <= 20.0f)
                            {
                                if (turnMode)
                                {
                                    turnMode = false;
                                    Vector3 line0 = lineDir[lineIdx];
                                    // lineIdx is only ever 0 here, so line0 is the averaged
                                    // heading of the previous straight run and line1 is the first
                                    // heading of the new run.
                                    lineIdx %= 2;
                                    lineDir[lineIdx] = curDir;
                                    Vector3 line1 = lineDir[lineIdx];
                                    float angle = Mathf.Acos(Vector3.Dot(line1, line0)) * 180.0f / 3.1415925f;
                                    // In mouse coordinates, where y points up, a clockwise turn
                                    // gives a positive z: line0 (1,0) and line1 (0,-1) give 1.
                                    float plane = Vector3.Cross(line1, line0).z;

                                    if (Mathf.Abs(turnAngle - angle) <= faultTolerantAngle)
                                    {
                                        // The first matching turn fixes the direction. Later
                                        // matches count only when they have the same sign, and
                                        // opposite ones are ignored without a reset.
                                        if (prevPlane == 0)
                                        {
                                            prevPlane = plane;
                                            curHitCount++;
                                        }
                                        else if (prevPlane*plane > 0)
                                        {
                                            curHitCount++;
                                        }
                                    }
                                    else
                                    {
                                        // A turn outside the tolerance zeroes the count and stops
                                        // tracking until the button is released.
                                        curHitCount = 0;
                                        badMode = true;
                                    }
                                }
                                // Averages the new heading into the current run's direction, which
                                // the next turn is measured against.
                                lineDir[lineIdx] = (lineDir[lineIdx] + curDir).normalized;
                            }
                            else
                            {
                                turnMode = true;
                            }
                            prevDir = curDir;
                        }
                        prevPos = curPos;
                    }
                }
            }

            if (Input.GetMouseButtonUp(0))
            {
                if (hitCount == curHitCount && callbackFunc != null)
                {
                    // Reports clockwise when the turns' cross products were positive. All stroke
                    // state is then reset, whether or not the gesture matched.
                    callbackFunc(prevPlane > 0);
                }
                prevPos = Vector3.zero;
                prevDir = Vector3.zero;
                prevPlane = 0;
                lineIdx = 0;
                curHitCount = 0;
                turnMode = false;
                badMode = false;
            }
        }
    }
}
