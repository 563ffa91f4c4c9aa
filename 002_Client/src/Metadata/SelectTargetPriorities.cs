/*
 * Holds one float priority for each target kind: monster, breakable, chest, player, pet, health
 * globe and boss. Set and Get map a TargetObjectFilteredType to its field, ToMask turns the
 * non-zero priorities into a bit set, and Load reads all seven floats from the reader. Both the
 * constructor and Clear leave monster, breakable, player and boss at 1 and the other three at 0.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class SelectTargetPriorities : ILoadable, IMetadata
	{
		public SelectTargetPriorities()
		{
			this.monsterPriority = 1f;
			this.breakablePriority = 1f;
			this.playerPriority = 1f;
			this.bossPriority = 1f;
		}

		public void Clear()
		{
			this.monsterPriority = 1f;
			this.breakablePriority = 1f;
			this.chestPriority = 0f;
			this.playerPriority = 1f;
			this.petPriority = 0f;
			this.healthGlobePriority = 0f;
			this.bossPriority = 1f;
		}

		/// <summary>
		/// Builds a mask with one bit for each priority that is not approximately zero: monster 1,
		/// breakable 2, chest 4, player 8, pet 16, health globe 32, boss 64. With the default
		/// priorities the result is 1 + 2 + 8 + 64 = 75.
		/// </summary>
		public int ToMask()
		{
			int mask = 0;
			// Mathf.Approximately treats values within float tolerance of zero as zero, so tiny
			// leftover priorities do not set a bit.
			if (!Mathf.Approximately(this.monsterPriority, 0f))
			{
				mask |= 1;
			}
			if (!Mathf.Approximately(this.breakablePriority, 0f))
			{
				mask |= 2;
			}
			if (!Mathf.Approximately(this.chestPriority, 0f))
			{
				mask |= 4;
			}
			if (!Mathf.Approximately(this.playerPriority, 0f))
			{
				mask |= 8;
			}
			if (!Mathf.Approximately(this.petPriority, 0f))
			{
				mask |= 16;
			}
			if (!Mathf.Approximately(this.healthGlobePriority, 0f))
			{
				mask |= 32;
			}
			if (!Mathf.Approximately(this.bossPriority, 0f))
			{
				mask |= 64;
			}
			return mask;
		}

		/// <summary>
		/// Assigns the priority for the given type. A type that is not one of the seven leaves
		/// every field unchanged.
		/// </summary>
		public void Set(TargetObjectFilteredType type, float value)
		{
			if (type != TargetObjectFilteredType.Monster)
			{
				if (type != TargetObjectFilteredType.Breakable)
				{
					if (type != TargetObjectFilteredType.Chest)
					{
						if (type != TargetObjectFilteredType.Player)
						{
							if (type != TargetObjectFilteredType.Pet)
							{
								if (type != TargetObjectFilteredType.HealthGlobe)
								{
									if (type == TargetObjectFilteredType.BOSS)
									{
										this.bossPriority = value;
									}
								}
								else
								{
									this.healthGlobePriority = value;
								}
							}
							else
							{
								this.petPriority = value;
							}
						}
						else
						{
							this.playerPriority = value;
						}
					}
					else
					{
						this.chestPriority = value;
					}
				}
				else
				{
					this.breakablePriority = value;
				}
			}
			else
			{
				this.monsterPriority = value;
			}
		}

		/// <summary>
		/// Returns the priority that matches the type, or 0 for any other type.
		/// </summary>
		public float Get(TargetObjectFilteredType type)
		{
			switch (type)
			{
			case TargetObjectFilteredType.Monster:
				return this.monsterPriority;
			case TargetObjectFilteredType.Breakable:
				return this.breakablePriority;
			case TargetObjectFilteredType.Chest:
				return this.chestPriority;
			case TargetObjectFilteredType.Player:
				return this.playerPriority;
			case TargetObjectFilteredType.Pet:
				return this.petPriority;
			case TargetObjectFilteredType.HealthGlobe:
				return this.healthGlobePriority;
			case TargetObjectFilteredType.BOSS:
				return this.bossPriority;
			default:
				return 0f;
			}
		}

		/// <summary>
		/// Reads the seven priorities in declaration order and overwrites any earlier values, so
		/// the stream must store them in exactly this order.
		/// </summary>
		public void Load(IOctetsReader reader)
		{
			this.monsterPriority = reader.ReadSingle();
			this.breakablePriority = reader.ReadSingle();
			this.chestPriority = reader.ReadSingle();
			this.playerPriority = reader.ReadSingle();
			this.petPriority = reader.ReadSingle();
			this.healthGlobePriority = reader.ReadSingle();
			this.bossPriority = reader.ReadSingle();
		}

		/// <summary>
		/// This id is the one SelectTargetData passes to MetaFactory.Create to build this type.
		/// </summary>
		public ushort GetMetadataType()
		{
			return 10621;
		}

		public float monsterPriority;

		public float breakablePriority;

		public float chestPriority;

		public float playerPriority;

		public float petPriority;

		public float healthGlobePriority;

		public float bossPriority;
	}
}
