/*
 * Subscribes handlers to NGUI UIEventListener events (click, press, scroll, drag, drag start and
 * drag end) and records each subscription so it can be undone, one at a time or all at once. Every
 * successful registration pushes a record onto the front of a singly linked list headed by _head
 * and returns that record as a handle. Remove unlinks one handle and unsubscribes its handler,
 * while disposing the register walks the whole list and unsubscribes everything. Component
 * overloads forward to the GameObject overloads. A null object logs an error and returns null, and
 * a null handler returns null without logging.
 */
namespace Unique.UIEngine
{
    using Lua;
    using UnityEngine;

    [Wrappable]
    public class UIEventRegister : Disposable
    {
        /// <summary>
        /// Handle for one subscription and also a node of the register's list. next points to the
        /// record registered before this one, and Dispose undoes only this record's own
        /// subscription on listener.
        /// </summary>
        public abstract class RegisterInfoBase
        {
            public RegisterInfoBase next;
            public UIEventListener listener;

            public abstract void Dispose();
        }

        /// <summary>
        /// Each nested record type stores the delegate type of one listener event and removes that
        /// exact delegate from its event in Dispose. Press, scroll, drag, drag start and drag end
        /// below follow the same pattern.
        /// </summary>
        private class ClickRegisterInfo : RegisterInfoBase
        {
            public UIEventListener.VoidDelegate handler;

            public override void Dispose()
            {
                listener.onClick -= handler;
            }
        }
        private class PressRegisterInfo : RegisterInfoBase
        {
            public UIEventListener.BoolDelegate handler;

            public override void Dispose()
            {
                listener.onPress -= handler;
            }
        }
        private class ScrollRegisterInfo : RegisterInfoBase
        {
            public UIEventListener.FloatDelegate handler;

            public override void Dispose()
            {
                listener.onScroll -= handler;
            }
        }
        private class DragRegisterInfo : RegisterInfoBase
        {
            public UIEventListener.VectorDelegate handler;

            public override void Dispose()
            {
                listener.onDrag -= handler;
            }
        }
        private class DragStartRegisterInfo : RegisterInfoBase
        {
            public UIEventListener.VoidDelegate handler;

            public override void Dispose()
            {
                listener.onDragStart -= handler;
            }
        }
        private class DragEndRegisterInfo : RegisterInfoBase
        {
            public UIEventListener.VoidDelegate handler;

            public override void Dispose()
            {
                listener.onDragEnd -= handler;
            }
        }


        public UIEventRegister()
        {
        }

        /// <summary>
        /// Disposes records from newest to oldest. Each record's Dispose only touches its listener,
        /// so reading next afterwards still reaches every record. _head ends as null, so any later
        /// Remove returns at once.
        /// </summary>
        protected override void _DoDispose(bool isDisposing)
        {
            while (null != _head)
            {
                _head.Dispose();
                _head = _head.next;
            }

            _head = null;
        }

        public RegisterInfoBase onClick(Transform root, string buttonName, UIEventListener.VoidDelegate handler)
        {
            // The button comes from UITools.InitButton with the given name and root. A null result
            // means nothing is registered and null is returned.
            var button = UITools.InitButton(buttonName, root, true);
            if (null != button)
                return onClick(button.gameObject, handler);
            return null;
        }

        public RegisterInfoBase onClick(Component component, UIEventListener.VoidDelegate handler)
        {
            if (null != component)
                return onClick(component.gameObject, handler);

            Console.Error.WriteLine("onClick: component = null");
            return null;
        }
        /// <summary>
        /// Same null handling as onClick, but it forwards to the GameObject overload that assigns
        /// the handler instead of adding it.
        /// </summary>
        public RegisterInfoBase setOnClick(Component component, UIEventListener.VoidDelegate handler)
        {
            if (null != component)
                return setOnClick(component.gameObject, handler);

            Console.Error.WriteLine("onClick: component = null");
            return null;
        }

        public RegisterInfoBase onClick(GameObject gameObject, UIEventListener.VoidDelegate handler)
        {
            if (null != gameObject)
            {
                if (null != handler)
                {
                    // UIEventListener.Get returns the listener attached to this object. Several
                    // registrations on one object therefore share one listener, and their handlers
                    // all run on the same event.
                    UIEventListener listener = UIEventListener.Get(gameObject);
                    listener.onClick += handler;
                    // The new record becomes the head, so the list always runs from newest to
                    // oldest.
                    _head = new ClickRegisterInfo { next = _head, listener = listener, 
                      handler = handler, };
                    return _head;
                }
            }
            else
                Console.Error.WriteLine("onClick: gameObject = null");
            return null;
        }

        /// <summary>
        /// Assigning onClick replaces every handler already on the listener's click event,
        /// including handlers added through other records of this register. Disposing this record
        /// later removes only this handler.
        /// </summary>
        public RegisterInfoBase setOnClick(GameObject gameObject, UIEventListener.VoidDelegate handler)
        {
            if (null != gameObject)
            {
                if (null != handler)
                {
                    UIEventListener listener = UIEventListener.Get(gameObject);
                    listener.onClick = handler;
                    _head = new ClickRegisterInfo
                    {
                        next = _head,
                        listener = listener,
                        handler = handler,
                    };
                    return _head;
                }
            }
            else
                Console.Error.WriteLine("onClick: gameObject = null");
            return null;
        }

        public RegisterInfoBase onPress(Component component, UIEventListener.BoolDelegate handler)
        {
            if (null != component)
                return onPress(component.gameObject, handler);

            Console.Error.WriteLine("onClick: component = null");
            return null;
        }

        /// <summary>
        /// Same null checks and list handling as the click overload, for the press event with its
        /// bool argument.
        /// </summary>
        public RegisterInfoBase onPress(GameObject gameObject, UIEventListener.BoolDelegate handler)
        {
            if (null != gameObject)
            {
                if (null != handler)
                {
                    UIEventListener listener = UIEventListener.Get(gameObject);
                    listener.onPress += handler;
                    _head = new PressRegisterInfo { next = _head, listener = listener, handler = handler, };
                    return _head;
                }
            }
            else
                Console.Error.WriteLine("onClick: gameObject = null");
            return null;
        }

        public RegisterInfoBase onScroll(Component component, UIEventListener.FloatDelegate handler)
        {
            if (null != component)
                return onScroll(component.gameObject, handler);

            Console.Error.WriteLine("onClick: component = null");
            return null;
        }

        /// <summary>
        /// Same pattern for the scroll event with its float argument.
        /// </summary>
        public RegisterInfoBase onScroll(GameObject gameObject, UIEventListener.FloatDelegate handler)
        {
            if (null != gameObject)
            {
                if (null != handler)
                {
                    UIEventListener listener = UIEventListener.Get(gameObject);
                    listener.onScroll += handler;
                    _head = new ScrollRegisterInfo { next = _head, listener = listener, handler = handler, };
                    return _head;
                }
            }
            else
                Console.Error.WriteLine("onClick: gameObject = null");
            return null;
        }

        public RegisterInfoBase onDrag(Component component, UIEventListener.VectorDelegate handler)
        {
            if (null != component)
                return onDrag(component.gameObject, handler);

            Console.Error.WriteLine("onClick: component = null");
            return null;
        }

        /// <summary>
        /// Same pattern for the drag event with its vector argument.
        /// </summary>
        public RegisterInfoBase onDrag(GameObject gameObject, UIEventListener.VectorDelegate handler)
        {
            if (null != gameObject)
            {
                if (null != handler)
                {
                    UIEventListener listener = UIEventListener.Get(gameObject);
                    listener.onDrag += handler;
                    _head = new DragRegisterInfo { next = _head, listener = listener, handler = handler, };
                    return _head;
                }
            }
            else
                Console.Error.WriteLine("onClick: gameObject = null");
            return null;
        }

        public RegisterInfoBase onDragStart(Component component, UIEventListener.VoidDelegate handler)
        {
            if (null != component)
                return onDragStart(component.gameObject, handler);

            Console.Error.WriteLine("onClick: component = null");
            return null;
        }

        public RegisterInfoBase onDragStart(GameObject gameObject, UIEventListener.VoidDelegate handler)
        {
            if (null != gameObject)
            {
                if (null != handler)
                {
                    UIEventListener listener = UIEventListener.Get(gameObject);
                    listener.onDragStart += handler;
                    _head = new DragStartRegisterInfo { next = _head, listener = listener, handler = handler, };
                    return _head;
                }
            }
            else
                Console.Error.WriteLine("onClick: gameObject = null");
            return null;
        }

        public RegisterInfoBase onDragEnd(Component component, UIEventListener.VoidDelegate handler)
        {
            if (null != component)
                return onDragEnd(component.gameObject, handler);

            Console.Error.WriteLine("onClick: component = null");
            return null;
        }

        public RegisterInfoBase onDragEnd(GameObject gameObject, UIEventListener.VoidDelegate handler)
        {
            if (null != gameObject)
            {
                if (null != handler)
                {
                    UIEventListener listener = UIEventListener.Get(gameObject);
                    listener.onDragEnd += handler;
                    _head = new DragEndRegisterInfo { next = _head, listener = listener, handler = handler, };
                    return _head;
                }
            }
            else
                Console.Error.WriteLine("onClick: gameObject = null");
            return null;
        }

        /// <summary>
        /// Returns without change when the list is empty, when info is null, or when info is not in
        /// the list. A handle that was already removed is not found again, so removing it twice
        /// unsubscribes only once.
        /// </summary>
        public void Remove(RegisterInfoBase info)
        {
            if (_head == null || info == null)
                return;

            RegisterInfoBase cur = _head;
            // The head needs its own case because there is no earlier node whose next link could
            // be rewritten.
            if (_head == info)
            {
                _head = cur.next;
                cur.Dispose();
                return;
            }

            // prev trails cur by one node, so a match can be spliced out by pointing prev past it.
            // The loop ends once cur runs past the last node.
            while (null != cur)
            {
                RegisterInfoBase prev = cur;
                cur = cur.next;
                if (cur == info)
                {
                    prev.next = cur.next;
                    cur.Dispose();
                    break;
                }
            }
        }

        /// <summary>
        /// Most recent registration; null when nothing is registered.
        /// </summary>
        private RegisterInfoBase _head;
    }
}
