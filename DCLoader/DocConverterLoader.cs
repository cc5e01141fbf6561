/*
 * Loads a document converter into a separate application domain and forwards conversion calls to
 * it through a remoting proxy. The static constructor builds that domain once per process, and
 * every call runs under one shared lock, so conversions never overlap. If a call throws
 * RemotingException, the domain is rebuilt and the call is retried once; a second failure
 * propagates to the caller.
 */
using System;
using System.Text;
using System.Reflection;
using System.IO;
using Jalmevo.WELTERIX.DocEngine.Interaction;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;
using System.Runtime.Remoting;

namespace DCLoader
{
    public class DocConverterLoader:IDisposable
    {
        /// <summary>
        /// Static, so every instance shares one proxy; ResetDomain replaces it together with the
        /// domain.
        /// </summary>
        static IDocumentConverter _dc;
        static AppDomain _domain=null;

        /// <summary>
        /// Guards both fields and serializes every conversion through the single proxy.
        /// </summary>
        static readonly Object _domainGuard=new Object();

        static DocConverterLoader()
        {
            ResetDomain();
        }

        private static void ResetDomain()
        {
            lock(_domainGuard){
                if (_domain!=null){
                    // The old domain is unloaded before a new one is made, so at most one exists
                    // at a time.
                    AppDomain.Unload(_domain);
                }

                string path=Assembly.GetExecutingAssembly().Location;
                string pathDC = Path.GetDirectoryName(path);
                string dllName=Path.Combine(pathDC,"DocumentConverter.dll");
                // The converter's settings come from a config file beside the loader assembly.
                string dllConfig=dllName + ".config";
            
                var setups = new AppDomainSetup(){
                    ApplicationBase=pathDC,
                    PrivateBinPath=pathDC,
                    ConfigurationFile=dllConfig
                };

                _domain = AppDomain.CreateDomain("DocumentConverter.dll",null,setups);
                _dc = (IDocumentConverter) _domain.CreateInstanceFromAndUnwrap(dllName, "DocEngineIntegration.DocumentConverter");
            }
        }

        #region IDocumentConverter Members

        public Boolean ConvertXmlToPdf(String sourceFileName, String reglamentFileName, String resultFilename, IProcessProgress processProgress)
        {
            try{
                lock(_domainGuard){
                    // The proxy takes the result path before the reglament path, the reverse of
                    // this method's parameters.
                    return _dc.Convert(sourceFileName, resultFilename, reglamentFileName, processProgress);
                }
            }catch(RemotingException){
                // Runs after the lock above is released; ResetDomain takes the lock itself.
                ResetDomain();
                lock(_domainGuard){
                    return _dc.Convert(sourceFileName, resultFilename, reglamentFileName, processProgress);
                }
            }
        }

        public IDocumentConverterResult ConvertToDirectory(String sourceFileName, String reglamentFileName, String resultDirectory, IProcessProgress processProgress)
        {
            try{
                lock(_domainGuard){
                    return _dc.ConvertToDirectory(sourceFileName, resultDirectory, reglamentFileName, processProgress);
                }
            }catch(RemotingException){
                ResetDomain();
                lock(_domainGuard){
                    return _dc.ConvertToDirectory(sourceFileName, resultDirectory, reglamentFileName, processProgress);
                }
            }
        }

        #endregion

        public Boolean ConvertXmlToPdfAndOpen(String sourceFileName, String reglamentFileName, String resultFilename, IProcessProgress processProgress)
        {
          Boolean res=ConvertXmlToPdf(sourceFileName, reglamentFileName, resultFilename, processProgress);
          if (res){
                System.Diagnostics.Process.Start(resultFilename);
            }
          return res;
        }

        /// <summary>
        /// Does nothing, because the domain is static and outlives instances.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
