using System.Data.SqlClient;
using System.Data.OleDb;

namespace TunnDoc
{
    /// <summary>
    /// Singly linked list of Coordinates kept in insertion order. coordinatesAmount must equal the
    /// number of linked nodes, because showCoordinates sizes its array from it.
    /// </summary>
    public class CoordinatesList
    {
        public Coordinates firstCoordinates;
        private int coordinatesAmount;		//Number of coordinates involved in CoordinatesList.
        
        public CoordinatesList()
        {
            firstCoordinates = null;
            coordinatesAmount = 0;
        }//End of: CoordinatesList()
        
        public int CoordinatesAmount
        {
            get
            {
                return this.coordinatesAmount;
            }//End of: get
            // Setting this does not touch the chain. A value below the node count makes
            // showCoordinates fail with an index out of range.
            set
            {
                coordinatesAmount = value;
            }//End of: set
        }//End of: CoordinatesAmount

        /// <summary>
        /// Inserts a coordinate at the end of the coordinateList.
        /// </summary>
        /// <returns>Returns true if the insertion was made</returns>
        /// <remarks>Returns false if the coordinate with specified
        /// northing, easting and elevation are already in the
        /// coordinatelist </remarks>
        /// <seealso cref="TunnDoc.Coordinates.Northing"></seealso>
        /// <seealso cref="TunnDoc.Coordinates.Easting"></seealso>
        /// <seealso cref="TunnDoc.Coordinates.Elevation"></seealso>
        public bool insertCoordinates(Coordinates coordinates)
        {
            // The first node is stored without a duplicate check and keeps its own
            // nextCoordinates, so callers should pass a node whose nextCoordinates is null.
            if (this.firstCoordinates == null)
            {
                this.firstCoordinates = coordinates;
            }//End of: if (this.firstCoordinates == null)
            
            else
            {
                // Duplicates are judged on northing, easting and elevation only; the other fields
                // do not matter. A match leaves both the list and the count unchanged.
                if (this.findCoordinates(coordinates.Northing, coordinates.Easting, coordinates.Elevation) != null)
                     {
                         return false;
                     }
                // Walks to the tail, so each append costs one step per existing node.
                Coordinates tempCoordinates = this.firstCoordinates;
                while (tempCoordinates.nextCoordinates != null)
                {
                    tempCoordinates = tempCoordinates.nextCoordinates;
                }//End of: while (tempCoordinates.nextCoordinates != null)
                tempCoordinates.nextCoordinates = coordinates;
            }//End of: else...(this.firstCoordinates == null)
            this.coordinatesAmount++;
            return true;
        }//End of: insertCoordinates(Coordinates coordinates)
		
        /// <summary>
        /// Return the coordinates with specified northing, easting and
        /// elevation. Returns null if no coordinate with given northing,
        /// easting, and elevation was found in the current coordinatelist
        /// </summary>
        /// <param name="northing">The northing of the searched coordinate</param>
        /// <param name="easting"> The easting of the searched coordinte</param>
        /// <param name="elevation"> The elevation of the searched coordinte </param>
        /// <returns> The coordinate with specified northing, easting and
        /// elevation. Null is no such coordinate could be found </returns>
        public Coordinates findCoordinates(int northing, int easting, int elevation)
        {
            // Returns the first match in list order. An empty list gives null.
            for (Coordinates tempCoordinates = this.firstCoordinates; tempCoordinates != null;
                            tempCoordinates = tempCoordinates.nextCoordinates)
            {
                if (tempCoordinates.Northing == northing && tempCoordinates.Easting == easting && 
                        tempCoordinates.Elevation == elevation)
                {
                    return tempCoordinates;
                }//End of: if (tempCoordinates.Northing == northing ...
            }//End of: for (Coordinates tempCoordinates = ...
            return null;
        }//End of: findCoordinates(int northing, int easting, int elevation)

        /// <summary>
        /// Deletes a specified ccordinate from the associated coordinateList.
        /// </summary>
        /// <param name="coordinates">
        /// specifies the coordinate to be deleted 
        /// </param>
        /// <returns>void</returns>
        public void deleteCoordinates(Coordinates coordinates)
        {
            // The node must be in the list, otherwise the walk below runs off the end and
            // dereferences null. The count is decremented either way.
            if (this.firstCoordinates == coordinates)
            {
                this.firstCoordinates = this.firstCoordinates.nextCoordinates;
            }//End of: if this.firstCoordinates == coordinates 
            else
            {
                Coordinates tempCoordinates = this.firstCoordinates;
                while (tempCoordinates.nextCoordinates != coordinates)
                {
                    tempCoordinates = tempCoordinates.nextCoordinates;
                }//End of: while (tempCoordinates.nextCoordinates != coordinates)
                tempCoordinates.nextCoordinates = coordinates.nextCoordinates;
            }//End of: else
            this.coordinatesAmount--;
        }//End of: deleteCoordinates(Coordinates coordinates)

        public string[,] showCoordinates()
        {
            string[,] coordinatesStringList;
            // One row per counted node and 15 columns, in the fixed order below. An empty list
            // yields a 0 x 15 array. String fields are copied as they are, so a null stays null.
            coordinatesStringList = new string[coordinatesAmount, 15];
            Coordinates tempCoordinates = firstCoordinates;
            int j = 0;
            while (tempCoordinates != null)
            {
                int i = 0;
                coordinatesStringList[j, i++] = tempCoordinates.Northing.ToString();
                coordinatesStringList[j, i++] = tempCoordinates.Easting.ToString();
                coordinatesStringList[j, i++] = tempCoordinates.Elevation.ToString();
                coordinatesStringList[j, i++] = tempCoordinates.Rqd.ToString();
                coordinatesStringList[j, i++] = tempCoordinates.Jn.ToString();
                coordinatesStringList[j, i++] = tempCoordinates.Jr.ToString();
                coordinatesStringList[j, i++] = tempCoordinates.Ja.ToString();
                coordinatesStringList[j, i++] = tempCoordinates.Jw.ToString();
                coordinatesStringList[j, i++] = tempCoordinates.Srf.ToString();
                coordinatesStringList[j, i++] = tempCoordinates.Q.ToString();
                coordinatesStringList[j, i++] = tempCoordinates.Employee;
                coordinatesStringList[j, i++] = tempCoordinates.RockType;
                coordinatesStringList[j, i++] = tempCoordinates.RockStructure;
                coordinatesStringList[j, i++] = tempCoordinates.Notes;
                coordinatesStringList[j, i++] = tempCoordinates.Date;

                tempCoordinates = tempCoordinates.nextCoordinates;
                j++;
            }
            return coordinatesStringList;
        }
    }
}
