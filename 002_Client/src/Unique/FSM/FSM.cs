/*
 * Finite state machine interfaces; IHFSM makes them hierarchical, linking machines into a tree
 * through Parent and Children.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Unique.FSM
{
    public interface IFiniteStateMachine
    {
        void Stop();
        bool Finited { get; }

    }

    public interface IHFSM : IFiniteStateMachine
    {
        IHFSM Parent { get; set; }
        List<IHFSM> Children { get; }

        /// <summary>
        /// Both take a LayerEvent; DoEvent also returns a bool.
        /// </summary>
        void RaiseEvent(LayerEvent e);
        bool DoEvent(LayerEvent e);
        void AddChild(IHFSM child);
        LayerTag Layer { get; }
    }
}
