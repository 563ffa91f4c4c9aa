/*
 * Wraps one PetBubbleMetadata supplied to the constructor and exposes it read-only through
 * petBubbleMetadata; the class never replaces it after construction.
 */
using Client;
using UnityEngine;
using Client.UserConfig;
using Metadata;

namespace Client
{
    public class PetBubbleObject
    {
        public PetBubbleObject(Metadata.PetBubbleMetadata metadata)
        {
            _petBubbleMetadata = metadata;
        }

        public Metadata.PetBubbleMetadata petBubbleMetadata
        {
            get
            {
                return _petBubbleMetadata;
            }
        }

        private Metadata.PetBubbleMetadata _petBubbleMetadata;
    }
}
