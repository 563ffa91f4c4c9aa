/*
 * Selects the Unity quality level whose name matches the enum value's name, and writes an error if
 * no name matches.
 */
using System;

namespace Client
{
	public static class GameQualitySettings
	{
		public static void SetQualityLevel(GameQualityLevel level, Boolean applyExpensiveChanges)
		{
			String category = level.ToString();
			String[] categorys = UnityEngine.QualitySettings.names;
			for(Int32 index = 0; index < categorys.Length; index++)
			{
				// Uses exact, case-sensitive string equality; the first matching index wins.
				if(category == categorys[index])
				{
					UnityEngine.QualitySettings.SetQualityLevel(index, applyExpensiveChanges);
					return;
				}
			}
			Console.Error.WriteLine("SetQualityLevel:{0} failed! The Unity QualitySettings not contain level", level);
		}
	}
}
