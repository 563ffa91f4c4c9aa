/*
 * Holds per-career id lists and male and female offsets loaded from a binary reader, and exposes
 * them as an AnimCareerConfig. Load reads three length-prefixed lists in a fixed order, reusing
 * each existing list when there is one. ConvertToAnimData hands over these same list objects, not
 * copies, so a later Load changes the contents the converted config sees.
 */
using UnityEngine;
using Unique.IO;

namespace Metadata
{
	/// <summary>
	/// 职业配置配置
	/// </summary>
	public sealed class AnimCareerMetaDataConfig : Config, ILoadable
	{
		/// <summary>
		/// 识别ID
		/// </summary>
		public System.Collections.Generic.List<int> careerTypes = new System.Collections.Generic.List<int>();		
		/// <summary>
		/// 男角色偏移
		/// </summary>
		public System.Collections.Generic.List<UnityEngine.Vector3> offSets = new System.Collections.Generic.List<UnityEngine.Vector3>();		
		/// <summary>
		/// 女角色偏移
		/// </summary>
		public System.Collections.Generic.List<UnityEngine.Vector3> female_offSets = new System.Collections.Generic.List<UnityEngine.Vector3>();
		
		public AnimCareerMetaDataConfig(){
		}

		public Anim.AnimCareerConfig ConvertToAnimData()
		{
			return new Anim.AnimCareerConfig()
			{		
				careerTypes = this.careerTypes,
				offSets = this.offSets,
				female_offSets = this.female_offSets
			};
		}		

		/// <summary>
		///load from reader
		/// </summary>
		public override void Load(IOctetsReader reader)
		{
		    int nSize_careerTypes = reader.ReadInt32();
	        // The list is created only when it is null; otherwise it is cleared and refilled in
	        // place, so any reference held elsewhere sees the new data.
	        if(this.careerTypes == null)
	        {
			    this.careerTypes = new System.Collections.Generic.List<int>(nSize_careerTypes);
	        }
	        else
	        {
		        this.careerTypes.Clear();
	        }
		    for (int i = 0; i < nSize_careerTypes; i++)
		    {
			    // Adding a default and then writing the same index simply appends the value read;
			    // with a count of 3, three int32 values follow the count in the stream.
			    this.careerTypes.Add(default(int));
			    this.careerTypes[i] = reader.ReadInt32();
		    }		    
		    // The offsets follow the career ids directly, each one a Vector3 read by ReadVector3.
		    int nSize_offSets = reader.ReadInt32();
	        if(this.offSets == null)
	        {
			    this.offSets = new System.Collections.Generic.List<UnityEngine.Vector3>(nSize_offSets);
	        }
	        else
	        {
		        this.offSets.Clear();
	        }
		    for (int i = 0; i < nSize_offSets; i++)
		    {
			    this.offSets.Add(default(UnityEngine.Vector3));
			    this.offSets[i] = reader.ReadVector3();
		    }		    
		    // Female offsets come last. The three counts are read independently and may differ.
		    int nSize_female_offSets = reader.ReadInt32();
	        if(this.female_offSets == null)
	        {
			    this.female_offSets = new System.Collections.Generic.List<UnityEngine.Vector3>(nSize_female_offSets);
	        }
	        else
	        {
		        this.female_offSets.Clear();
	        }
		    for (int i = 0; i < nSize_female_offSets; i++)
		    {
			    this.female_offSets.Add(default(UnityEngine.Vector3));
			    this.female_offSets[i] = reader.ReadVector3();
		    }    	
		}
		public override ushort GetMetadataType()
		{
            // Type id this config reports for itself.
            return 10029;
		}	
	}
}
