/*
 * Exposes a stage Gadget to the animation system, forwarding visibility, the root object and state
 * changes to it. Its lifecycle methods are empty, so finishing or destroying an animation leaves
 * the gadget itself in place.
 */
using Anim;
using Client.StageUnits;
using UnityEngine;

namespace Client.Animation
{
    public class TLAnimGadget : IAnimImplement, IAnimGadget
    {
        private readonly Gadget gadget;

        #region Implementation of IAnimImplement

        public TLAnimGadget(Gadget gadget)
        {
            this.gadget = gadget;
        }

        public int ID
        {
            get { return 0; }
        }

        public bool Visible
        {
            get
            {
                return gadget != null && gadget.Visible;
            }
            set
            {
                if (gadget != null)
                {
                    gadget.Visible = value;
                }
            }
        }

        public GameObject UnityGameObject
        {
            get
            {
                return gadget != null ? gadget.GetRoot() : null;
            }
        }

        public void Init(StoryBoard storyBoard)
        {
        }

        public void Tick(float deltaTime)
        {
        }

        public void Destroy()
        {
        }

        public void Finish()
        {
        }

        #endregion

        /// <summary>
        /// Reads -1 when no gadget is wrapped. Assigning a state id asks the gadget to change to
        /// it, and the assignment is ignored when there is no gadget.
        /// </summary>
        public int State
        {
            get {
                return gadget != null ? gadget.GetCurrentStateID() : -1;
            }
            set {
                if(gadget != null)
                {
                    gadget.ChangeState(value);
                }
            }
        }
    }
}
