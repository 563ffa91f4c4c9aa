/*
 * Tracks a temporary pet form granted by a fish item. Setting a fish ID looks up the item's
 * PropsItemTemplate, takes param2 as the pet ID and, optionally, param3 as the remaining count,
 * then loads the pet, resource, gradation and star templates. RestTime counts down through
 * MinusFishRestTimes. Reaching zero, a sync with a rest time of zero, or a fish ID of 0 each call
 * Clear. Clear resets the fish and the count and drops the templates, but leaves PetId unchanged.
 */
namespace Client
{
    [Lua.Wrappable]
    public class ShapeshiftingPet
    {
        int _fishId;
        int _petId;
        int _restTime;

        Metadata.PetTemplate _petTemplate;
        Metadata.PetResourceTemplate _petResourceTemplate;
        Metadata.PetGradationStatTemplate _petGradationTemplate;
        Metadata.PetStarTemplate _petStarTemplate;

        public Metadata.PetTemplate PetTemplate
        {
            get
            {
                return _petTemplate;
            }
        }

        public Metadata.PetResourceTemplate PetResourceTemplate
        {
            get
            {
                return _petResourceTemplate;
            }
        }

        public Metadata.PetGradationStatTemplate PetGradationStatTemplate
        {
            get
            {
                return _petGradationTemplate;
            }
        }

        public Metadata.PetStarTemplate PetStarTemplate
        {
            get
            {
                return _petStarTemplate;
            }
        }

        public int PetId
        {
            get
            {
                return _petId;
            }
        }

        public int RestTime
        {
            get
            {
                return _restTime;
            }
        }

        public ShapeshiftingPet()
        {
            // -1 until a fish is set, whereas Clear uses 0.
            _fishId = -1;
        }

        public void EatFishRe(int fishId)
        {
            // The rest time comes from the item table's param3.
            _SetFishId(fishId, true);
        }

        public void SyncFishInfo(int fishId, int restTime)
        {
            // A rest time of zero means expired, so everything is cleared without looking up the
            // fish.
            if (restTime == 0)
            {
                Clear();
                return;
            }
            // The table value is not read, so the rest time supplied here is the one kept.
            _SetFishId(fishId, false);
            _restTime = restTime;
        }

        public void MinusFishRestTimes()
        {
            // A count of 0 does nothing. Example: 2 becomes 1, then 0, and reaching 0 calls Clear.
            if (_restTime > 0)
            {
                _restTime -= 1;
                if (_restTime == 0)
                {
                    Clear();
                }
            }
        }

        void _SetFishId(int fishId, bool restTimeReadTable)
        {
            _fishId = fishId;
            if (_fishId == 0)
            {
                Clear();
                return;
            }
            Metadata.PropsItemTemplate template = Metadata.ItemBaseTemplate.GetTemplate(fishId) as Metadata.PropsItemTemplate;
            // An unknown or non-props item changes only _fishId; the earlier pet ID, count and
            // templates stay.
            if(template != null)
            {
                _petId = template.param2;
                if (restTimeReadTable)
                {
                    _restTime = template.param3;
                }
                _petTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetTemplate>(_petId);
                // Keyed by the pet template's pet_res_id, so the pet template must exist for
                // _petId.
                _petResourceTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetResourceTemplate>(_petTemplate.pet_res_id);
                _petGradationTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetGradationStatTemplate>(_petId);
                _petStarTemplate = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetStarTemplate>(_petId);
            }


        }

        public void Clear()
        {
            // _petId is not reset, so PetId still shows the last pet after clearing.
            _fishId = 0;
            _restTime = 0;
            _petTemplate = null;
            _petResourceTemplate = null;
            _petGradationTemplate = null;
            _petStarTemplate = null;
        }
    }
}
