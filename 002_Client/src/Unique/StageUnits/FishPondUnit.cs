/*
 * A fishing pond stage unit. It creates the pond model from a FishPondUnitTemplate, names it from
 * the template text and unit ID, and places it by the descriptor's position, Euler orientation and
 * scale. It also builds an oriented cube from the descriptor's fishingSpot, and IsInFishPond tests
 * a point against that cube. The model also serves as the unit's transform object.
 */
using Client.Character;
using Unique;
using Unique.StageUnits;
using UnityEngine;
using Metadata;
using Client.Stages;

namespace Unique.StageUnits
{
    public class FishPondUnit : StageUnit
    {
        public FishPondUnit()
        {
            // The cube is created once here, and initialisation only resets its fields, so the
            // same object is reused.
            _fishingSpotCube = new Cube();
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc_)
        {
            base._InitialseImpl(desc_);

            FishPondUnitDescriptor desc = desc_ as FishPondUnitDescriptor;
            var fpUnitTemplate = MetadataManager.Instance.GetTemplate<FishPondUnitTemplate>(desc.unitTemplateID);
            // If the template is missing, no model is made and GetTransformObject returns null,
            // but the fishing area is still set.
            if (fpUnitTemplate != null)
            {
                _fishPondModel = ModelManager.Instance.CreateModel(fpUnitTemplate.AssetsBundle);
                _fishPondModel._UnityGameObject.name = fpUnitTemplate.text + desc.unitID.ToString();
                _fishPondModel.SetPosition(desc.position);
                _fishPondModel.SetEulerAngles(desc.orientation); // orientation holds Euler angles, as for the other stage units
                _fishPondModel.SetScale(desc.scale, Space.Self);
            }

            _SetFishingArea();
        }

        protected override void _DestroyImpl()
        {
            if (_fishPondModel != null)
            {
                _fishPondModel.Destroy();
            }

            base._DestroyImpl();

            // _inSide is false again once teardown is done.
            _inSide = false;
        }

        protected override void _TickImpl(float deltaTime)
        {
            base._TickImpl(deltaTime);
        }

        public override ITransformObject GetTransformObject()
        {
            return _fishPondModel;
        }

        public bool IsInFishPond(Vector3 position)
        {
            // position is a local copy because Vector3 is a struct, so passing it by ref cannot
            // change the caller's value.
            return MathUtility.PointInRegion(ref position, _fishingSpotCube);
        }

        private void _SetFishingArea()
        {
            _inSide = false;
            // fishingSpot.scale goes into halfSize, and the direction is forward rotated by the
            // spot's Euler orientation; for example, (0,90,0) turns it to +x.
            _fishingSpotCube.halfSize = Descriptor.fishingSpot.scale;
            _fishingSpotCube.center = Descriptor.fishingSpot.position;
            _fishingSpotCube.dir = Quaternion.Euler(Descriptor.fishingSpot.orientation) * Vector3.forward;
        }

        private void _TryPlayerFishingSpot()
        {
            if (_hostPlayer == null)
                _hostPlayer = PlayerManager.Instance.GetHostPlayer();
            if (_hostPlayer != null)
            {
                _tempPlayerPos = _hostPlayer.GetPosition(Space.World);
                _tempInside = MathUtility.PointInRegion(ref _tempPlayerPos, _fishingSpotCube);
                if (_tempInside != _inSide)
                {
                    StageUnitManager.Instance.EnterOrExitArea(_fishPondModel, _tempInside);
                    _inSide = _tempInside;
                }
            }
        }

        public override int type
        {
            get { return StageUnitSubType.FishPondUnit; }
        }

        public FishPondUnitDescriptor Descriptor
        {
            get { return base.Descriptor as FishPondUnitDescriptor; }
        }

        private Cube _fishingSpotCube;
        private bool _inSide;
        private HostPlayer _hostPlayer;
        private Model _fishPondModel;
        private Vector3 _tempPlayerPos;
        private bool _tempInside;
    }
}
