/*
 * Implements the performance counter interface with methods that do nothing; BaseConverter uses it
 * when a caller passes no counter.
 */
using System;
using DocEngineIntegration.Interfaces;

namespace DocEngineIntegration
{
	/// <summary>
	/// Заглушка для <see cref="IPerformanceCounter"/>
	/// </summary>
	public class BlankPerformanceCounter : MarshalByRefObject, IPerformanceCounter
	{
		public void Init(int tickCount)
		{
		}

		public void Update(int currentTick, string label)
		{
		}
	}
}
