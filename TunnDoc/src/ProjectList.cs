using System;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace TunnDoc
{
    /// <summary>
    /// Singly linked list of projects kept in ascending ProjectId order, with no duplicate IDs.
    /// projectAmount must equal the node count, because showProjects sizes its array from it.
    /// </summary>
    public class ProjectList
    {
        public Project firstProject;
        private int projectAmount;

        public ProjectList()
        {
            firstProject = null;
            projectAmount = 0;
        }//End of: ProjectList()

        public int ProjectAmount
        {
            get
            {
                return this.projectAmount;
            }//End of: get
            set
            {
                this.projectAmount = value;
            }//End of: set
        }//End of: Amount

        /// <summary>
        /// Inserts a project in a projectList and 
        /// thereby takes care of sorting the elements of 
        /// the projectList so that the projectList is
        /// sorted in rising order.
        /// </summary>
        /// <param name="project">The project to be inserted</param>
        /// <returns>Returns true if the insertion went ok, and
        /// returns false if the project ID was already in the list
        /// </returns>
        public bool insertProject(Project project)
        {
            // The first project is stored as is and keeps its own nextProject, so that should be
            // null.
            if (this.firstProject == null)
            {
                this.firstProject = project;
            }//End of: if (this.firstProject == null)

            else
            {
                if (this.findProject(project.ProjectId) != null)
                {
                    return false;
                }

                // string.CompareTo is culture-sensitive, while findProject uses ordinal Equals.
                // The new project becomes the head when it sorts before the current head.
                if (this.firstProject.ProjectId.CompareTo(project.ProjectId) > 0)
                {
                    project.nextProject = this.firstProject;
                    this.firstProject = project;
                }//End of: if (this.firstProject.ProjectId.CompareTo(project.ProjectId) > 0)
                else
                {
                    Project tempProject = this.firstProject;
                    // Stops at the first node whose ID does not sort before the new one, so
                    // inserting "B" into "A","C" gives "A","B","C".
                    while (tempProject.nextProject != null &&
                            tempProject.nextProject.ProjectId.CompareTo(project.ProjectId) < 0)
                    {
                        tempProject = tempProject.nextProject;
                    }//End of: while (tempProject.nextProject != null && ...
                    project.nextProject = tempProject.nextProject;
                    tempProject.nextProject = project;
                }//End of: else...(this.firstProject.ProjectId.CompareTo(project.ProjectId) > 0)
            }//End of: else...(this.firstProject == null)
            this.projectAmount++;
            return true;
        }//End of: insertProject(Project project)

        /// <summary>
        /// Finds a project in the projectList
        /// </summary>
        /// <param name="projectId">The projectId for the searched project</param>
        /// <returns>
        /// Returns the project with the given projectId in the projectList,
        /// if no such project was found, it returns null
        /// </returns>
        public Project findProject(string projectId)
        {
            for (Project tempProject = this.firstProject; tempProject != null; tempProject = tempProject.nextProject)
            {
                // A null projectId never matches. A stored project with a null ProjectId makes
                // this throw.
                if (tempProject.ProjectId.Equals(projectId))
                {
                    return tempProject;
                }
            }
            return null;
        }//End of: findProject(string projectId)

        /// <summary>
        /// Deletes a specified project from the associated projectList.
        /// </summary>
        /// <param name="project">
        /// specifies the project to be deleted 
        /// </param>
        /// <returns>void</returns>
        public void deleteProject(Project project)
        {
            // The project must be in the list, otherwise the walk dereferences null at the end.
            // The count drops either way.
            if (this.firstProject == project)
            {
                this.firstProject = this.firstProject.nextProject;
            }//End of: if this.firstProject == project 
            else
            {
                Project tempProject = this.firstProject;
                while (tempProject.nextProject != project)
                {
                    tempProject = tempProject.nextProject;
                }//End of: while (tempProject.nextProject != project)
                tempProject.nextProject = project.nextProject;
            }//End of: else
            this.projectAmount--;
        }//End of: deleteProject(Project project)

        public string[,] showProjects()
        {
            string[,] projectStringList;

            // One row per counted project, with columns ID, name and location. An empty list gives
            // a 0 x 3 array.
            projectStringList = new string[projectAmount, 3];
            Project tempProject = firstProject;
            int j = 0;
            while (tempProject != null)
            {
                projectStringList[j, 0] = tempProject.ProjectId.ToString();
                projectStringList[j, 1] = tempProject.Name;
                projectStringList[j, 2] = tempProject.Location;

                tempProject = tempProject.nextProject;
                j++;
            }
            return projectStringList;
        }
    }
}
