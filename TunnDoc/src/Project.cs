/*
 * Describes one project: its id, name, location, an integer classification method and a file
 * version, plus a nextProject link so projects can be chained.
 */
namespace TunnDoc
{
    public class Project
     
    {
        private int fileversion;
        private string projectId;
        private string name;
        private string location;
        /// <summary>
        /// Stored as given and exposed as ClassificationMethod; the constructor does not check its
        /// range.
        /// </summary>
        private int method;
        public Project nextProject;
        public TunnelList tunnelList;
        public CoordinatesList coordinatesList;


        /// <summary>
        /// Each project gets its own new, empty TunnelList and CoordinatesList, and its link starts
        /// null, so a freshly built project is unchained and holds no data.
        /// </summary>
        public Project(string projectId, string name, string location, int method, int fileversion)
        {        
            this.projectId = projectId; 
            this.name = name;
            this.location = location;
            this.nextProject = null;           
            coordinatesList = new CoordinatesList();
            tunnelList = new TunnelList();
            this.method = method;
            this.fileversion = fileversion;
        } // End constructor Project

        // Properties
        public string ProjectId {
            get { return projectId; }
            set { projectId = value;}       
        } // End property projectId

        public string Name {
            get { return name; }
            set { name = value; }
        } // End property Name

        public string Location {
            get { return location; }
            set { location = value; }
        } // End property location
	
        public int  ClassificationMethod{
            get { return method; }
            set { method =value; }
        } // End property ClassificationMethod
        	
        public int  FileVersion{
            get{ return fileversion; }
            set{ fileversion =value; }
        } // End property FileVersion   

    } // End class project
} // End namespace TunnDoc
