/*
 * Base for every placed stage unit: stores id, group, type and transform, and leaves reading,
 * writing, type codes, templates and instance creation to subclasses. Equality and hashing use
 * only id and type, and Clone depends on a subclass overriding CreateInstance.
 */
using System;

namespace Metadata
{
	public abstract class StageUnitMetadata : ILoadable, IMetadata
	{
		public int id;
		
		/// <summary>
		/// 阵营
		/// </summary>
		public int group;
		public StageUnitMetadataType type;
		public UnityEngine.Vector3 position;
		public UnityEngine.Vector3 orientation;

		#region virtual function
		/// <summary>
		/// The three base methods throw NotImplementedException, so a concrete subclass that is
		/// loaded, saved or created through the factory must override them.
		/// </summary>
		public virtual void Load(Unique.IO.IOctetsReader reader)
		{
			throw new System.NotImplementedException("please override this fucntion in derived class!");
		}
		
		public virtual void Save(Unique.IO.IOctetsWriter writer)
		{		
			throw new System.NotImplementedException("please override this fucntion in derived class!");
		}

		public virtual ushort GetMetadataType()
		{
			throw new System.NotImplementedException("please override this fucntion in derived class!");
		}
		
		/// <summary>
		/// Reference-equal objects match first; otherwise any StageUnitMetadata with the same id
		/// and type is equal, ignoring group, position and orientation.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(base.Equals(obj))
				return true;
			
			if(!(obj is StageUnitMetadata))
				return false;
			
			StageUnitMetadata unit = obj as StageUnitMetadata;
			return this.id == unit.id && this.type == unit.type;
		}

		public override int GetHashCode()
		{
            // Uses the same two fields as Equals, so equal units hash alike; e.g. id 5 with a type
            // value of 3 gives 6.
            return id ^ (int)type;
		}
		
		public ObjectMeta ToObjectMeta()
		{
			ObjectMeta ret = new ObjectMeta();
			ret.metaType = this.type;
			ret.id = this.id;
			return ret;
		}
		
		public ObjectData ToObjectData()
		{
			ObjectData ret = new ObjectData();
			ret.objectType = ToObjectType();
			ret.id = this.id;
			return ret;
		}

		public abstract int ToObjectType();
		
		/// <summary>
		/// Copies id, type, position and orientation onto CreateInstance's result; the base
		/// CreateInstance returns null, so without an override this throws NullReferenceException.
		/// </summary>
		public virtual StageUnitMetadata Clone()
		{
			StageUnitMetadata ret = this.CreateInstance();
			ret.id = this.id;
			ret.type = this.type;
			ret.position = this.position;
			ret.orientation = this.orientation;
			return ret;
		}

		public string[] GetDisplayInfo()
		{
			// Returns null when there is no template or it is not a DisplayInfoTemplate. Otherwise
			// gives id, group, then the template's text for an NPCTemplate, else its display info,
			// or the type name plus TemplateID such as "Gadget0" when that is null.
			DisplayInfoTemplate displayInfo = this.GetTemplate<DisplayInfoTemplate>();
            if(displayInfo != null)
            {
                string[] ret = new string[3];
                ret[0] = this.id.ToString();
                ret[1] = group.ToString();
                ret[2] = displayInfo.GetDisplayInfo() ?? (this.type.ToString() + TemplateID);
                if(displayInfo is NPCTemplate)
                    ret[ret.Length - 1] = displayInfo.text;
                return ret;
            }
            return null;
		}

		//获取对应的模板数据
		public T GetTemplate<T>() where T : DisplayInfoTemplate
		{
			return this.GetTemplate() as T;
		}
		
		//获取对应的模板数据
		public virtual IDisplayInfoTemplate GetTemplate()
		{
			return null;
		}
		
		/// <summary>
		/// 用于clone
		/// </summary>		
		protected virtual StageUnitMetadata CreateInstance()
		{
			return null;
		}

        public virtual int TemplateID
        {
            get 
            {
                return 0;
            }
        }
		#endregion
	}
}
