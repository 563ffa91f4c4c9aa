/*
 * Exercises the weak event wrappers: the provider routes add and remove through CreateHandlerEx
 * and DestroyHandlerEx, the subscriber is attached without being kept anywhere else, and the event
 * fires once at once and again after editor mode ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Unique
{
	public class TestEventProvider
	{
		EventType<int> _myEvent;
        
        public event EventType<int> MyEvent
		{
			// The lambda gets the wrapper and subtracts it from _myEvent, so the wrapper can
			// remove itself.
			add { _myEvent += _myEvent.CreateHandlerEx(value, eh => _myEvent -= eh); }
			// In the editor the stored delegate is the wrapper, so DestroyHandlerEx finds the
			// wrapper holding value for removal.
			remove { _myEvent -= _myEvent.DestroyHandlerEx(value); }
		}

		public void TriggerEvent()
		{
			if(null != _myEvent)
				_myEvent(56);
		}
	}

	public class TestEventSubscriber
	{
		~TestEventSubscriber()
		{
			Console.Warning.WriteLine("~~~~~~~~ EventSubscriber is gone");
		}

		public void Attach(TestEventProvider provider)
		{
			provider.MyEvent += _WeakEventHandler;
		}

		public void Dettach(TestEventProvider provider)
		{
			provider.MyEvent -= _WeakEventHandler;
		}

		private void _WeakEventHandler(int e)
		{
			Console.Warning.WriteLine("++++++++++ _WeakEventHandler(), e={0}", e);
		}
	}

	public static class WeakEventTestCase
	{
		private static TestEventProvider _provider = new TestEventProvider();

		public static void Start()
		{
			var subscriber = new TestEventSubscriber();
			subscriber.Attach(_provider);
			_provider.TriggerEvent();

			CoroutineManager.StartCoroutine(_CoTest());
		}

		static IEnumerator _CoTest()
		{
			// Waits one frame at a time while os.isEditorMode holds.
			while(os.isEditorMode)
				yield return null;

			_provider.TriggerEvent();
		}
	}
}
