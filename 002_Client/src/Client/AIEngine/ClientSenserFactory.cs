/*
 * Registers a creator for ReceiveDamageSenser, keyed by ReceiveDamageSenserDescriptor, in the
 * inherited factory, and makes this object the shared SenserFactory.Instance.
 */
using UnityEngine;
using Unique.AIEngine;
using Unique;

namespace Client.AIEngine
{
	public class ClientSenserFactory : SenserFactory
	{
		public ClientSenserFactory() : base()
		{
			_factory.AddFactoryMethod<ReceiveDamageSenser, ReceiveDamageSenserDescriptor>(
				() => { return new ReceiveDamageSenser(); },
				ProductBase<SenserDescriptor>.ApplyDescriptor);

			// Set again after the registration, though the base constructor already did so.
			Instance = this;
		}

		static private Senser _CreateReceiveDamageSenser()
		{
			return new ReceiveDamageSenser();
		}
	}
}
