/*
 * Owns two influence maps, one for the Blue camp and one for the Red camp, and routes per-camp
 * queries to them. Load lights up the Blue map from a birth point. When that finishes, the Red map
 * is copied from it and Loading is cleared. Until then, Update is skipped and queries return NaN
 * or uint.MaxValue. The same fallbacks apply to any camp other than Blue and Red.
 */
using UnityEngine;
using Client.StageUnits;
using Metadata;
using Unique.Skill;
using Unique.StageUnits;

public class InfluenceManager
{
	public static readonly InfluenceManager Instance = new InfluenceManager();

	/// <summary>
	/// _sentinel serves EffectCampType.Blue and _scourge serves EffectCampType.Red, as mapped in
	/// _GetMapByCamp.
	/// </summary>
	Client.StageUnits.InfluenceMap _sentinel;
	Client.StageUnits.InfluenceMap _scourge;

	private InfluenceManager()
	{
		_sentinel = new Client.StageUnits.InfluenceMap();
		_scourge = new Client.StageUnits.InfluenceMap();
	}

	public void Load(Vector3 birthPoint)
	{
		// 每次Load都从0开始计数，便于调试时ID相关调用能保持一致
		Database.IDGenerator = 0;

		// Loading is set before Initialize, so a completion callback that clears it is not
		// overwritten afterwards.
		Loading = true;
		var timeStart = Time.realtimeSinceStartup;

		// Cells are 2.5 units wide and lit up from the birth point. Only this map performs a
		// light-up; the Red map copies its grid in the callback.
		_sentinel.Initialize(new InfluenceMap.InflMapInitParameter()
		{
			lightSource = birthPoint,
			gridSize = 2.5f,
			stageUnitManager = Client.GameStageUnitManager.Instance,
			inflCalculator = new SimpleInflCalculator(),
			onLightUpCompleted = () =>
			{
				// The Red map shares this map's parameters, including the same
				// SimpleInflCalculator instance.
				_scourge.InitFrom(_sentinel);
				_scourge.Camp = EffectCampType.Red;
				Console.WriteLine("Starts loading influence map, its sum time = {0}, influence grid count {1}", Time.realtimeSinceStartup - timeStart, _sentinel.GridCount);
				Loading = false;
			}
		});
		_sentinel.Camp = EffectCampType.Blue;
	}

	public void Tick()
	{
		_sentinel.Tick();
		_scourge.Tick();
	}

	/// <summary>
	/// Both maps are rebuilt only after loading, since the Red map does not exist in usable form
	/// before the callback.
	/// </summary>
	public void Update()
	{
		if (!Loading)
		{
			_sentinel.Update();
			_scourge.Update();
		}
	}

	public bool Loading { get; private set; }

	public float GetInfluence(EffectCampType camp, Vector3 position)
	{
		if (Loading)
			return float.NaN;

		var map = _GetMapByCamp(camp);
		if (map == null)
			return float.NaN;

		return map.GetInfluence(position);
	}

	public uint GetInfluenceMapVersion(EffectCampType camp)
	{
		// uint.MaxValue signals "no map", which is distinct from the 0 a freshly initialized map
		// reports.
		if (Loading)
			return uint.MaxValue;

		var map = _GetMapByCamp(camp);
		if (map == null)
			return uint.MaxValue;

		return map.Version;
	}

	public float FindSafestPosition(out Vector3 safePosition, EffectCampType camp, Vector3 current, float dangerThreshold, int searchRadius = -1)
	{
		// When no map is available, safePosition stays at the input position and NaN is returned.
		safePosition = current;

		if (Loading)
			return float.NaN;

		var map = _GetMapByCamp(camp);
		if (map == null)
			return float.NaN;

		return map.FindSafestPosition(out safePosition, current, dangerThreshold, searchRadius);
	}

	public void DebugDraw(bool sentinel)
	{
		if (Loading)
			return;

		if (sentinel)
			_sentinel.DebugDraw();
		else
			_scourge.DebugDraw();
	}

	/// <summary>
	/// Any camp other than Blue or Red yields null, which the public queries turn into their
	/// fallback values.
	/// </summary>
	private Client.StageUnits.InfluenceMap _GetMapByCamp(EffectCampType camp)
	{
		if (camp == EffectCampType.Blue)
		{
			return _sentinel;
		}
		else if (camp == EffectCampType.Red)
		{
			return _scourge;
		}

		return null;
	}
}
