/*
 * Builds condition instances from descriptors through a pooled cached factory. The constructor
 * registers, for each condition class, its descriptor type, a constructor lambda and
 * ProductBase.ApplyDescriptor. Create hands a descriptor to that factory, which picks the
 * registered method for its type. Recycle returns an instance to the pool that matches its
 * descriptor's runtime type, and Clear empties the pools. Instance has a protected setter, so only
 * this class or a subclass can assign it, and the constructor is protected as well.
 */
using System;
using System.Collections.Generic;
using Unique.Stages;
using Unique.StageUnits;
using Metadata;

namespace Unique
{
	/**
	  本类使用于条件详细数据缓存，使用工厂生成器生成实例
	*/
	public class ConditionCachedFactory : CachedFactory<Condition, ConditionDescriptor>
	{
		public ConditionCachedFactory()
			: base()
		{
		}

		public void Dump()
		{
			Dictionary<Type, CachedFactoryPool>.Enumerator __enumerator = _pools.GetEnumerator();
            while( __enumerator.MoveNext() )
       		{
			}
		}

	}

	/**
		条件工厂，通知、xml数据生成器，通过描述生成具体条例实例
	*/
	public class ConditionFactory
	{
		public static ConditionFactory Instance { get; protected set; }

        protected ConditionFactory()
        {
			_factory = new ConditionCachedFactory();
			// Each line pairs a condition class with the descriptor type that selects it; a
			// descriptor type without a line here has no registered factory method.
			_factory.AddFactoryMethod<ConditionOnTimer,					OnTimerDescriptor>				(()=>new ConditionOnTimer(),				ProductBase<ConditionDescriptor>.ApplyDescriptor);
			_factory.AddFactoryMethod<ConditionOnNamedCounter,			OnNamedCounterDescriptor>		(()=>new ConditionOnNamedCounter(),			ProductBase<ConditionDescriptor>.ApplyDescriptor);
			_factory.AddFactoryMethod<ConditionOnArea,					OnAreaDescriptor>				(()=>new ConditionOnArea(),					ProductBase<ConditionDescriptor>.ApplyDescriptor);
			_factory.AddFactoryMethod<ConditionOnPallet,				OnPalletDescriptor>				(()=>new ConditionOnPallet(),				ProductBase<ConditionDescriptor>.ApplyDescriptor);
			_factory.AddFactoryMethod<ConditionOnDistanceExceed,		OnDistanceExceedDescriptor>		(()=>new ConditionOnDistanceExceed(),		ProductBase<ConditionDescriptor>.ApplyDescriptor);
			_factory.AddFactoryMethod<ConditionOnPotion,			    OnPotionDescriptor>				(()=>new ConditionOnPotion(),				ProductBase<ConditionDescriptor>.ApplyDescriptor);
            _factory.AddFactoryMethod<ConditionOnAutoFight,             OnAutoFightDescriptor>          (()=>new ConditionOnAutoFight(),			ProductBase<ConditionDescriptor>.ApplyDescriptor);
			_factory.AddFactoryMethod<ConditionOnPet,					OnPetDescriptor>				(()=>new ConditionOnPet(),					ProductBase<ConditionDescriptor>.ApplyDescriptor);
			_factory.AddFactoryMethod<ConditionOnPlayer,				OnPlayerDescriptor>				(()=>new ConditionOnPlayer(),				ProductBase<ConditionDescriptor>.ApplyDescriptor);
		}

		public Condition Create( ConditionDescriptor desc )
		{
			return _factory.Create( desc );
		}

		public void Recycle( Condition condition )
		{
			// The pool key is the descriptor's runtime type, the same type used at registration; a
			// null condition is ignored.
			if( condition != null )
				_factory.Recycle( condition.descriptor.GetType(), condition );
		}

		public void Clear()
		{
			// Drops the pooled instances held by the cached factory.
			_factory.ClearPoolItems();
		}

		public void Dump()
		{
			_factory.Dump();
		}

		protected readonly ConditionCachedFactory _factory;
	}
}
