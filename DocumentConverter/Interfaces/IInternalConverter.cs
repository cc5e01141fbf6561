/*
 * Contracts for converting one or several source files into a single result file (reporting
 * success) or into a directory (returning a result object), with progress and performance
 * reporting. The counter is set up with Init and then advanced with Update.
 */
using System.Collections.Generic;
using Jalmevo.WELTERIX.DocEngine.Interaction;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;

namespace DocEngineIntegration.Interfaces
{
	internal interface IInternalConverter
	{
		/// <summary>
		/// Returns whether conversion of one source into the given file path succeeded.
		/// </summary>
		bool Convert(ISourceFile sourceFile, string resultFilePath, IProcessProgress processProgress, IPerformanceCounter performanceCounter);
		/// <summary>
		/// Same as above, but merges several sources into one result file.
		/// </summary>
		bool Convert(IEnumerable<ISourceFile> sourcesFilePath, string resultFilePath, IProcessProgress processProgress, IPerformanceCounter performanceCounter);
		IDocumentConverterResult ConvertToDirectory(ISourceFile sourceFile, string resultDirectoryPath, IProcessProgress processProgress, IPerformanceCounter performanceCounter);
		IDocumentConverterResult ConvertToDirectory(IEnumerable<ISourceFile> sourcesFile, string resultDirectoryPath, IProcessProgress processProgress, IPerformanceCounter performanceCounter);
	}

	public interface IPerformanceCounter
	{
		/// <summary>
		/// Gives the total number of ticks that later Update calls count toward.
		/// </summary>
		void Init(int tickCount);
		void Update(int currentTick, string label);
	}
}
