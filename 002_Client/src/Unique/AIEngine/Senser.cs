/*
 * Defines sensers, the perception units of the AI engine, along with their descriptors, factory
 * and manager. SenserManager.Init creates one senser per descriptor through
 * SenserFactory.Instance, so a factory has to be constructed first. Applying the descriptor runs
 * Init. Start and Stop need Init to have run and only act on a change of state. Each tick goes to
 * the ITickable sensers, and each perception update goes to every senser.
 */
using System.Collections.Generic;

namespace Unique.AIEngine
{
	public abstract class Senser<SenserDescriptorT> : Senser where SenserDescriptorT : SenserDescriptor
	{
		protected Senser()
		{
		}

		/// <summary>
		/// Casts with as, so a descriptor of another type reads as null.
		/// </summary>
		protected new SenserDescriptorT _descriptor
		{
			get { return (base._descriptor as SenserDescriptorT); }
		}

		public new SenserDescriptorT Descriptor
		{
			get { return _descriptor; }
		}
	}

	public class SenserDescriptor
	{
		public readonly int type;

		public SenserDescriptor(int senserType)
		{
			type = senserType;
		}

		public SenserManager SenserManager { get; set; }
	}


	public abstract class Senser : ProductBase<SenserDescriptor>
	{
		public bool Initialized { get; private set; }
		public bool Started { get; private set; }

		public SenserDescriptor Descriptor
		{
			get { return _descriptor; }
		}

		public abstract void UpdatePreceptionContext(PreceptionContext preception);
		public abstract void ClearPreceptionContext(PreceptionContext preception);

		protected override void _ApplyDescriptorImpl(SenserDescriptor descriptor)
		{
			Init();
		}

		/// <summary>
		/// Idempotent: _InitImpl runs once, and Initialized is set only after it returns.
		/// </summary>
		public virtual void Init()
		{
			if (Initialized)
				return;

			_InitImpl();
			Initialized = true;
		}

		/// <summary>
		/// Ignored before Init or while started. Started is set before _StartImpl is called.
		/// </summary>
		public virtual void Start()
		{
			if (Initialized == false)
				return;

			if (Started)
				return;

			Started = true;
			_StartImpl();
		}

		public virtual void Stop()
		{
			if (Initialized == false)
				return;

			if (Started == false)
				return;

			Started = false;
			_StopImpl();
		}

		protected abstract void _InitImpl();
		protected abstract void _StartImpl();
		protected abstract void _StopImpl();
	}


	public class SenserFactory
	{
		public static SenserFactory Instance;
		protected readonly Factory<Senser, SenserDescriptor> _factory = new Factory<Senser, SenserDescriptor>();

		public SenserFactory()
		{
			Instance = this;
		}

		public Senser Create(SenserDescriptor desc)
		{
			return _factory.Create(desc);
		}
	}

	public class SenserManager
	{
		private Dictionary<int, Senser> _sensers = new Dictionary<int, Senser>();

		/// <summary>
		/// Stops and drops any existing sensers before building new ones; a null array leaves the
		/// manager empty. Descriptors that share a type make Dictionary.Add throw.
		/// </summary>
		public void Init(SenserDescriptor[] sensers)
		{
			if (_sensers.Count != 0)
			{
				Stop();
				_sensers.Clear();
			}

			if (sensers == null)
				return;

			for (int i = 0; i < sensers.Length; i++)
			{
				sensers[i].SenserManager = this;
				var senser = SenserFactory.Instance.Create(sensers[i]);
				_sensers.Add(sensers[i].type, senser);
			}
		}

		public void Start()
		{
			foreach (var item in _sensers)
			{
				var s = item.Value;
				s.Start();
			}
		}

		public void Stop()
		{
			foreach (var item in _sensers)
			{
				var s = item.Value;
				s.Stop();
			}
		}

		public void Start(int type)
		{
			if (_sensers.ContainsKey(type) == false)
				return;
			_sensers[type].Start();
		}

		public void Stop(int type)
		{
			if (_sensers.ContainsKey(type) == false)
				return;
			_sensers[type].Stop();
		}

		/// <summary>
		/// Checks Initialized but not Started, so stopped sensers that implement ITickable still
		/// tick.
		/// </summary>
		public void Tick(float deltaTime)
		{
			foreach (var item in _sensers)
			{
				var s = item.Value;
				if (s is ITickable)
				{
					if (s.Initialized)
					{
						(s as ITickable).Tick(deltaTime);
					}
				}
			}
		}

		/// <summary>
		/// Every senser writes here, whether it is started or not.
		/// </summary>
		public void UpdatePreceptionContext(PreceptionContext preception)
		{
			foreach (var item in _sensers)
			{
				var s = item.Value;
				s.UpdatePreceptionContext(preception);
			}
		}
	}
}
