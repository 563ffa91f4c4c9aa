/*
 * Queues the ids of newly obtained pets and shows them one at a time in the get-pet window.
 * PushNew adds an id and, in auto-show mode, _ShowNext takes the head of the list. It asks
 * NeedShowPet whether the configured show level wants a screen, then either opens the window
 * through ShowPet or drops the id and moves on. The single Instance, built by the static
 * constructor, subscribes to the window controller's hide event, so closing the window sets the
 * state to Hide and pulls the next queued pet. _state keeps a second pet from opening while one is
 * showing, and switching IsAutoShow empties the queue.
 */
using UnityEngine;
using System.Collections.Generic;
using Client.UI;
using Unique.UIEngine;

namespace Client.UI
{
    [Lua.Wrappable]
    public class UIGetPetManager
    {
		/// <summary>
		/// Created once by the static constructor; the private constructor keeps any other instance
		/// from being made.
		/// </summary>
		public static UIGetPetManager Instance;

	    private bool _isAutoShow;
        /// <summary>
        /// Starts as Init. ShowPet sets it to Show and only the window's hide event sets it back to
        /// Hide; any state other than Show lets the queue advance.
        /// </summary>
        private ShowPetState _state;
        /// <summary>
        /// Pending pet ids in arrival order, without duplicates; index 0 is the next one tried.
        /// </summary>
        private List<int> _newPetList;

		public enum ShowPetState : int
        {
            Init,
            Show,
            Hide,
        }

        private UIGetPetManager()
        {
            _isAutoShow = true;
            _newPetList = new List<int>();
            // Subscribing here ties queue advancement to the get-pet window being hidden.
            var controller = UIControllerManager.Instance.GetController<Client.UI.Controller.UIGetPetController>();
            controller.OnHideEvent += _OnUIHide;
        }

        static UIGetPetManager()
        {
            Instance = new UIGetPetManager();
        }

        public void PushNew(int petID)
        {
            // A repeated id is not added again, but it still triggers the show attempt below.
            if (!_newPetList.Contains(petID))
            {
                _newPetList.Add(petID);
            }
            // While a pet is on screen the id just waits; _OnUIHide picks it up later.
            if (IsAutoShow && _state != ShowPetState.Show)
            {
                _ShowNext();
            }
        }

        public bool NeedShowPet(int petID)
        {
            var isNew = false;
            if (_newPetList.Contains(petID))
            {
                isNew = true;
            }
            // The show level comes from PetShowConfig, keyed by the pet's quality; a quality
            // without an entry never gets a screen.
            var item = PlayerPetsInfoManager.Instance.hostPetsInfo.GetSinglePetInfo(petID);
            var config = Metadata.MetadataManager.Instance.GetConfig<Metadata.PetShowConfig>(false);
            var petInfo = config.GetInfo(item.quality);
            if(petInfo == null)
                return false;

            var level = petInfo.level;
            switch(level)
            {
                case (int)Metadata.PetShowLevel.Ignore:
                    {
                        // A new pet at the Ignore level gets only a hint message, formatted from
                        // level0Config with the name, and leaves the queue here; a pet that is not
                        // new produces nothing.
                        if (isNew)
                        {
                            string petName;
                            var petSystemConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.PetSystemConfig>(false);
                            // quality indexes quality_colors from 1: quality 3 uses entry 2 and
                            // needs at least 3 colors, otherwise the name stays plain. The
                            // [color]text[-] markup wraps the name.
                            if(petSystemConfig.quality_colors != null && petSystemConfig.quality_colors.Count >= item.quality)
                            {
                                petName = string.Format("[{0}]{1}[-]",petSystemConfig.quality_colors[item.quality-1],item.PetName);
                            }else
                            {
                                petName = item.PetName;
                            }
                            MessageHint.Show(string.Format(config.level0Config, petName));
                            _newPetList.Remove(petID);
                        }
                        return false;
                    }
                // FirstGet shows a screen only while the id is still queued as new.
                case (int)Metadata.PetShowLevel.FirstGet:
                    {
                        if (isNew)
                        {
                            return true;
                        }
                        return false;
                    }
                case (int)Metadata.PetShowLevel.AlwaysGet:
                    {
                        return true;
                    }
            }
            // Any other level value shows nothing.
            return false;
        }

        public bool IsNewPet(int petID)
        {
            return _newPetList.Contains(petID);
        }

        /// <summary>
        /// The state is set to Show only after the ignore check, and an ignored pet moves the
        /// queue straight on to the next entry.
        /// </summary>
        public void ShowPet(int petID)
        {
            // Removing the id here means a later call for the same pet opens it as not new.
            var isNew = false;
            if (_newPetList.Contains(petID))
            {
                isNew = true;
                _newPetList.Remove(petID);
            }
            if(_Ignore(petID))
            {
                _ShowNext();
                return;
            }
            _state = ShowPetState.Show;
            var item = PlayerPetsInfoManager.Instance.hostPetsInfo.GetSinglePetInfo(petID);
            // Opens the get-pet window through the controller manager, then hands the pet and its
            // new flag to the controller.
            var controller = GameUIControllerManager.Instance.LoadOrShowController<Client.UI.Controller.UIGetPetController>(true);
            controller.SetShowPet(item,isNew);
        }

        bool _Ignore(int petID)
        {
            var petItem = PlayerPetsInfoManager.Instance.hostPetsInfo.GetSinglePetInfo(petID);
            // A pet is ignored only when it exists, is not owned and its id is exactly 1; an
            // unknown id is not ignored.
            if (petItem != null && !petItem.Owned && petID == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// If a pet needs no screen, it is removed from the queue and the queue moves straight on
        /// to the next one.
        /// </summary>
        private void _AutoShowPet(int petID)
        {
            if (NeedShowPet(petID))
            {
                ShowPet(petID);
            }else
            {
                // NeedShowPet's Ignore branch may already have removed the id; List.Remove then
                // just returns false.
                _newPetList.Remove(petID);
                _ShowNext();
            }
        }

        /// <summary>
        /// Recursion through _AutoShowPet walks the queue head by head until one pet is shown or
        /// the queue is empty. Every pass removes the head, so the walk ends.
        /// </summary>
        private void _ShowNext()
        {
            if (_isAutoShow && _state != ShowPetState.Show && _newPetList.Count > 0)
            {
                _AutoShowPet(_newPetList[0]);
            }
        }

        private void _OnUIHide(UIEventArgs e)
        {
            // The state is set before advancing so that _ShowNext does not still see Show and
            // stall.
            _state = ShowPetState.Hide;
            _ShowNext();
        }

        public bool IsAutoShow
        {
            get { return _isAutoShow; }
            set
            {
                // Switching either way clears the queue, so pets pending at the switch are never
                // shown by the queue.
                _isAutoShow = value;
                _newPetList.Clear();
            }
        }
    }
}
