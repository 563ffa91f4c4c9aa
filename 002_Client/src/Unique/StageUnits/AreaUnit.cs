/*
 * Area units hold a shape and test whether a point or a transform's position lies inside it. The
 * descriptor copies its shape through _IShapeCopy. At initialise the unit keeps a reference to the
 * descriptor's shape object, and each check calls MathUtility.PointInRegion against it.
 */
using System.Xml.Serialization;
using Lua;
using UnityEngine;
using static Unique.MathUtility;

namespace Unique.StageUnits
{
    /// <summary>
    /// 内容：区域单元描述.用于可见区域判断
    /// </summary>
    public sealed class AreaUnitDescriptor : StageUnitDescriptor
    {
        public IShape shape;
        public AreaUnitDescriptor()
        {
        }
        public override int type
        {
            get { return StageUnitType.Area; }
        }
        override protected StageUnitDescriptor _Create()
        {
            return new AreaUnitDescriptor();
        }
        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
            AreaUnitDescriptor areaUnitDesc = desc as AreaUnitDescriptor;
            // The shape is copied through MathUtility's _IShapeCopy rather than by sharing the
            // source reference.
            _IShapeCopy(ref areaUnitDesc.shape, ref shape);
        }

    }
	/// <summary>
	/// 内容：区域单元类.用于可见区域判断（美术可视内容）
	/// </summary>
	[Lua.Wrappable]
	public class AreaUnit : StageUnit
	{
        private IShape _shape;
		public AreaUnit()
		{
		}
		public override int type
		{
			get { return StageUnitType.Area; }
		}
		override protected void _InitialseImpl(StageUnitDescriptor desc_)
		{
            AreaUnitDescriptor areaUnitDesc = desc_ as AreaUnitDescriptor;
            // Only the reference is stored, so the unit uses the same shape object the descriptor
            // holds.
            _shape = areaUnitDesc.shape;
			base._InitialseImpl(areaUnitDesc);
		}
		override protected void _DestroyImpl()
		{
			base._DestroyImpl();
		}
		/// <summary>
		/// Tests the transform's current position at call time.
		/// </summary>
		public bool CheckInShape(ITransformObject transform)
		{
            Vector3 pos = transform.GetPosition();
			return MathUtility.PointInRegion(ref pos, _shape);
		}
        public bool CheckPosInShape(Vector3 pos)
		{
            return MathUtility.PointInRegion(ref pos, _shape);
		}
	}
}
