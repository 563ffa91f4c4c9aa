/*
 * One interaction point. It is built with an owner, a position and InteractMetadata, registers
 * itself with InteracterManager at once, and must be disposed to be removed. CheckInteractive
 * tests whether the host player is within the radius while interaction is on, and OnInteract
 * passes the call back to the owner. The hint text and sprite fields are copied from the metadata
 * for display.
 */
using Client.Character;
using Client.Stages;
using Lua;
using System;
using UnityEngine;

namespace Client.StageUnits
{
    [Wrappable]
    public class Interacter : IDisposable
    {
        public string interactText;
        public string interactSpriteAtlas;
        public string interactSpriteName;

        public Vector3 position;
        public float sqrtRange;  //平方长度

        private IInteractive _interactive;
        private bool _isInteractive;

        public Interacter(IInteractive interactive_, Vector3 position_, Metadata.InteractMetadata interactMetadata_)
        {
            _interactive = interactive_;
            position = position_;
            // The metadata is applied before registration, so the manager never holds an
            // Interacter whose range and flags are unset.
            _SetMetadata(interactMetadata_);
            InteracterManager.Instance.RegisterInteracter(this);
        }

        public void Dispose()
        {
            InteracterManager.Instance.RemoveInteracter(this);
        }

        private void _SetMetadata(Metadata.InteractMetadata interactMetadata_)
        {
            IsInteractive = interactMetadata_.isInteractive;
            // The stored value is the square of the configured radius, and CheckInteractive
            // compares it to a squared distance.
            sqrtRange = interactMetadata_.InteractiveRadius * interactMetadata_.InteractiveRadius;
            interactText = interactMetadata_.interactHint.text;
            interactSpriteAtlas = interactMetadata_.interactSpriteAtlas;
            interactSpriteName = interactMetadata_.interactSpriteName;
        }

        public virtual bool CheckInteractive()
        {
            if (!IsInteractive)
            {
                return false;
            }

            // The host player must exist here, because the result is not null-checked.
            HostPlayer player = PlayerManager.Instance.GetHostPlayer();
            Vector3 playerPos = player.GetPosition();
            // The test is inclusive: with a radius of 3, sqrtRange is 9, so a player exactly 3
            // units away can interact.
            if ((playerPos - position).sqrMagnitude <= sqrtRange)
            {
                return true;
            }
            return false;
        }

        public virtual void OnInteract()
        {
            _interactive.OnInteract(this);
        }

        public virtual bool IsInteractive
        {
            get { return _isInteractive; }
            set
            {
                if (_isInteractive != value)
                {
                    _isInteractive = value;
                }
            }
        }
    }
}
