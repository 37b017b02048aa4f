using System;
using System.Reflection;
using System.IO;

namespace TunnDoc
{    
    /// <summary>
    /// Holds a fixed device path and the folder of the running assembly. workdir is that folder
    /// with "TunnDocbin" replaced by "TunnDoc".
    /// </summary>
    public class zPath
    {       
        string path = "iPAQ File Store/TunnDoc";
        string workdir = "";
        string appdir = "";

        public zPath(){
           
            // This local hides the field, so this.workdir is needed to store the result.
            string workdir;
            workdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            appdir = workdir;
            this.workdir = workdir.Replace("TunnDocbin", "TunnDoc");
        } // End constructor path

        public string GetDebugpath{
            get { return path; }
        } // End property path

        public string GetWorkdir{
            get { return workdir; }
        } // End property workdir

        public string GetApplicationdir{
            get { return appdir; }
        } // End property appdir
         

          }// End class path
} // End namespace TunnDoc
