using System.Collections.Generic;

namespace Unique.FSM
{
    /// <summary>
    /// The layer tree of a layered machine, kept for the machine that owns it (_Owner, which a
    /// child gets as Parent). A raised event climbs to the top machine and is handed down from
    /// there: each machine's own handler first, then its children until one marks it Used.
    /// </summary>
    public abstract class HFSMImpl
    {
        protected HFSMImpl(LayerTag layer)
        {
            Layer = layer;
            Children = new List<IHFSM>();
        }

        public IHFSM Parent { get; set; }

        public List<IHFSM> Children { get; set; }

        public LayerTag Layer { get; set; }

        public abstract bool Finited { get; }

        protected abstract IHFSM _Owner { get; }

        protected abstract bool DoEventImpl(LayerEvent e);

        protected abstract void _StopImpl();

        public void RaiseEvent(LayerEvent e)
        {
            if (Parent != null)
            {
                Parent.RaiseEvent(e);
            }
            else
            {
                DoEvent(e);
            }
        }

        public bool DoEvent(LayerEvent e)
        {
            bool changed = DoEventImpl(e);
            for (int i = 0; i < Children.Count && !e.Used; ++i)
            {
                changed |= Children[i].DoEvent(e);
            }
            return changed;
        }

        public void AddChild(IHFSM child)
        {
            child.Parent = _Owner;
            Children.Add(child);
        }

        /// <summary>
        /// Stops and drops the children on that layer.
        /// </summary>
        public void RemoveChild(LayerTag layer)
        {
            for (int i = Children.Count - 1; i >= 0; --i)
            {
                if (Children[i].Layer.Equals(layer))
                {
                    IHFSM child = Children[i];
                    Children.RemoveAt(i);
                    child.Stop();
                }
            }
        }

        public void RemoveALLChildren()
        {
            List<IHFSM> children = Children;
            Children = new List<IHFSM>();
            for (int i = 0; i < children.Count; ++i)
            {
                children[i].Stop();
            }
        }

        /// <summary>
        /// Stops the children (they stay attached), then the owner's own part.
        /// </summary>
        public void Stop()
        {
            for (int i = 0; i < Children.Count; ++i)
            {
                Children[i].Stop();
            }
            _StopImpl();
        }
    }
}
