using System;

namespace Unique
{
    /// <summary>
    /// Holds a large engine object (a render texture, say) that is made only when first used and
    /// can be freed while unused; it is made again on the next use.
    /// </summary>
    public class BigObject
    {
        private readonly Func<UnityEngine.Object> _creator;
        private UnityEngine.Object _target;

        public BigObject(Func<UnityEngine.Object> creator)
        {
            _creator = creator;
        }

        public UnityEngine.Object Target
        {
            get
            {
                if (_target == null)
                {
                    _target = _creator();
                }
                return _target;
            }
        }

        public void Free()
        {
            if (_target != null)
            {
                UnityEngine.Object.Destroy(_target);
                _target = null;
            }
        }
    }
}
