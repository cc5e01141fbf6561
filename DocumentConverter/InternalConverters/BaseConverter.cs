/*
 * Runs every internal conversion as a fixed sequence of recognize, import and export, which
 * subclasses fill in. Success is judged by whether a non-empty result file exists afterwards. The
 * public overloads read each source file into memory, keyed by its format name, and pass the list
 * to the private Convert. That method supplies default progress and counter objects before calling
 * ConvertFlow. Subclasses keep state between the three steps, and DocumentConverter creates a
 * fresh converter for each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DocEngineIntegration.Interfaces;
using Jalmevo.WELTERIX.DocEngine.Interaction;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;
using RalleTro.WELTERIX.DocEngine;

namespace DocEngineIntegration.InternalConverters
{
	internal abstract class BaseConverter : IInternalConverter
	{
		internal class FileContents
		{
			internal FileContents(byte[] body, IDictionary<string, string> additionalValues)
			{
				Body = body;
				AdditionalValues = additionalValues;
			}

			internal byte[] Body { get; private set; }
			internal IDictionary<string, string> AdditionalValues { get;private set; }
		}

		static BaseConverter()
		{
			// Deletes the file that Profiler appends to, once per application domain, when any
			// converter type is first used.
			File.Delete("profile.txt");
		}

		/// <summary>
		/// The three shares sum to 1.0: recognize gets 3%, import 5% and export 92% of the caller's
		/// progress range.
		/// </summary>
		private const double ProgressPartRecognize = 0.03;
		private const double ProgressPartImport = 0.05;
		private const double ProgressPartExport = 0.92;

		protected abstract void Recognize(IEnumerable<KeyValuePair<string, FileContents>> contents, IProcessProgress processProgress);
		protected abstract void Import(IProcessProgress processProgress);
		protected abstract void Export(string resultFileName, IProcessProgress processProgress);

		private bool Convert(IEnumerable<KeyValuePair<string, FileContents>> contents, string resultFileName, IProcessProgress processProgress = null, IPerformanceCounter performanceCounter = null)
		{
			if (performanceCounter == null)
			{
				performanceCounter = new BlankPerformanceCounter();
			}
			if (processProgress == null)
			{
				processProgress = new NullProcessProgress();
			}
			ConvertFlow(contents, resultFileName, processProgress, performanceCounter);
			var fi = new FileInfo(BuildRealResultFilePath(resultFileName));
			// Success is judged by the file at the real path, so missing or zero-length output
			// returns false even if no step threw.
			return fi.Exists && fi.Length > 0;
		}

		protected virtual void ConvertFlow(IEnumerable<KeyValuePair<string, FileContents>> contents, string resultFileName, IProcessProgress processProgress, IPerformanceCounter performanceCounter)
		{
			var progress = new ProcessProgressAggregator(processProgress);
			// The counter is initialized with 100 ticks but only reaches 3, one update after each
			// step.
			performanceCounter.Init(100);
			Recognize(contents, progress.CreateProgressPart(ProgressPartRecognize));
			performanceCounter.Update(1, "recognize");
			Import(progress.CreateProgressPart(ProgressPartImport));
			performanceCounter.Update(2, "import");
			Export(resultFileName, progress.CreateProgressPart(ProgressPartExport));
			performanceCounter.Update(3, "export");
		}

		protected abstract string EmittedFilesExtension { get; }

		public bool Convert(IEnumerable<ISourceFile> sourcesFilePath
			, string resultFilePath
			, IProcessProgress processProgress
			, IPerformanceCounter performanceCounter)
		{
			var contents = new List<KeyValuePair<string, FileContents>>();
			foreach (var source in sourcesFilePath)
			{
				// One missing source aborts the whole group with false before any step runs.
				if (!File.Exists(source.FilePath)) 
					return false;
				
				var body = File.ReadAllBytes(source.FilePath);
				// Sources are kept as a list of pairs rather than a dictionary, so two sources
				// with the same format name are both kept.
				contents.Add(new KeyValuePair<string, FileContents>(source.FileFormatName, new FileContents(body, source.AdditionalValues)));
			}

			return Convert(contents, resultFilePath, processProgress, performanceCounter);
		}

		public IDocumentConverterResult ConvertToDirectory(IEnumerable<ISourceFile> sourcesFilePath, string resultDirectoryPath,
			IProcessProgress processProgress, IPerformanceCounter performanceCounter)
		{
			// GetRandomFileName gives a name such as "k3jd9x2a.q1z"; ChangeExtension replaces the
			// random extension, producing "k3jd9x2a.xml" inside the directory for an xml emitter.
			var resultFilePath = Path.ChangeExtension(Path.Combine(resultDirectoryPath, Path.GetRandomFileName()), EmittedFilesExtension);
			// Object initializers run in order, so FilePath is computed after Convert and picks up
			// any rename made during export.
			return new DocumentConverterResult { Result = Convert(sourcesFilePath, resultFilePath, processProgress, performanceCounter), FilePath = BuildRealResultFilePath(resultFilePath)};
		}

		protected virtual string BuildRealResultFilePath(string tmpResultFilePath)
		{
			return tmpResultFilePath;
		}

		public bool Convert(ISourceFile sourceFile, string resultFilePath
												, IProcessProgress processProgress
												, IPerformanceCounter performanceCounter)
		{
			return Convert(new List<ISourceFile>{sourceFile}, resultFilePath, processProgress, performanceCounter);
		}

		public IDocumentConverterResult ConvertToDirectory(ISourceFile sourceFile, string resultDirectoryPath, IProcessProgress processProgress, IPerformanceCounter performanceCounter)
		{
			return ConvertToDirectory(new List<ISourceFile>{sourceFile}, resultDirectoryPath, processProgress, performanceCounter);
		}
	}
}
