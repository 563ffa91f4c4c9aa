/*
 * A pooled UI window that flies in a straight line from one point to another. Create sets the
 * endpoints and callback and places it at the start, and Tick advances it each frame. On arrival
 * the callback receives Cargo once, and the object jumps back to the position recorded in
 * _InitialiseImpl. OnPreRecycle clears the flight state before the pool reuses the object.
 */
using Unique;
using UnityEngine;

namespace Unique.UIEngine
{
    public class UIFlightObject : UIWindowBase, System.IDisposable, IPoolItem
    {
        public UIFlightObject()
        {
            _speedRate = 1;
        }

        protected override void _InitialiseImpl()
        {
            _originPosition = transform.position;

            base._InitialiseImpl();
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();

            UnityEngine.GameObject.Destroy(gameObject);
        }

        /// <summary>
        /// Calling Create during a flight restarts from the new start point and replaces the
        /// pending callback, which is then never called. Equal endpoints give a zero direction, so
        /// the first Tick ends the flight at once.
        /// </summary>
        public void Create(Vector3 from, Vector3 to, float speedRate, System.Action<object> reached)
        {
            _from = from;
            _to = to;
            _speedRate = speedRate;

            _reached = reached;

            _tempNormallize = (_to - _from).normalized;
            
            _Begin();
        }

        public void Tick(float deltaTime)
        {
            if(true == _isFlying)
            {
                // Moves speedRate units per second along the fixed direction: with speedRate 2 and
                // deltaTime 0.5, the step is 1 unit.
                transform.position = transform.position + _tempNormallize * _speedRate * deltaTime;

                _tempDot = Vector3.Dot((_to - transform.position).normalized, _tempNormallize);
                _tempDistance = Vector3.Distance(transform.position, _to);

                // A negative dot product means the target is now behind the object, so a step that
                // overshoots still ends the flight.
                if (_tempDot < 0 || _tempDistance < 0.01f)
                {
                    _End();
                }
            }
        }

        public void OnPreRecycle()
        {
            _reached = null;
            
            _isFlying = false;
            
            _from = Vector3.zero;

            _to = Vector3.zero;

            _speedRate = 1;

            _tempNormallize = Vector3.zero;
        }

        private void _Begin()
        {
            if (_isFlying == true)
            {
                _Interrupt();
            }

            _isFlying = true;
            transform.position = _from;
        }

        private void _Interrupt()
        {
            _isFlying = false;
        }

        private void _End()
        {
            if (null != _reached)
            {
                // The callback is cleared after the call so it runs at most once per Create.
                _reached(Cargo);

                _reached = null;
            }

            transform.position = _originPosition;

            _isFlying = false;
        }

        public UnityEngine.Transform GetTransform()
        {
            return transform;
        }

        public bool IsFlying
        {
            get { return _isFlying; }
        }

        public object Cargo;
        
        private System.Action<object> _reached;

        private bool _isFlying;

        private Vector3 _originPosition;

        private Vector3 _from;
        private Vector3 _to;
        private float _speedRate;

        private Vector3 _tempNormallize;

        private float _tempDot;
        private float _tempDistance;
    }
}
