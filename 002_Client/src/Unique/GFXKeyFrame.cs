using UnityEngine;

namespace Unique
{
	// 声音特效 与 特效 播放一体
	public class GFXKeyFrame
	{
		// 特效

		// 路径 资源
		public string GFXPath;
		// 特效 挂载点
		public string GFXAttachBone;
		// 特效 开始播放(创建)时间
		public float StartTime;
		// 开始播放 特效后 多久开始生效
		public float EffectiveTime;
		// 特效 消失时间
		public float DisapperTime;
		// 特效 坐标偏移
		public Vector3 Position;
		// 特效 角度偏移
		public Quaternion Rotation;
		// 特效 缩放 	no use 
		public float Scale;
		
		public GFXKeyFrame()
		{
			Position = Vector3.zero;
			Rotation = Quaternion.identity;
			Scale = 1.0f;
		}
		
		/// <summary>
		/// Ordered by start time, then effective time, then disappear time; path and bone do not
		/// affect the order.
		/// </summary>
		public static int Compare(GFXKeyFrame x, GFXKeyFrame y)
		{
			if (x.StartTime < y.StartTime)		return -1;
			if (x.StartTime > y.StartTime)		return 1;
			
			if (x.EffectiveTime < y.EffectiveTime)	return -1;
			if (x.EffectiveTime > y.EffectiveTime)	return 1;
			
			if (x.DisapperTime < y.DisapperTime) 	return -1;
			if (x.DisapperTime > y.DisapperTime) 	return 1;
			
			return 0;
		}

		public virtual bool SameTo(GFXKeyFrame data)
		{
			if(GFXPath != data.GFXPath
			|| GFXAttachBone != data.GFXAttachBone
			|| StartTime != data.StartTime
			|| EffectiveTime != data.EffectiveTime
			|| DisapperTime != data.DisapperTime
			|| Position != data.Position
			|| Rotation != data.Rotation
			|| Scale != data.Scale)
			{
				return false;
			}

			return true;
		}
	}
}
