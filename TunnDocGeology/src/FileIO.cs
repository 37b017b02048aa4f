/*
 * Saves a project's object graph as a set of binary record files in a per-project folder and loads
 * it back, and keeps a project index file in the parent folder. Writing walks the linked lists of
 * tunnels, chainages, observations, segments and coordinates and emits fixed-order records with
 * BinaryWriter, one file per record kind. Reading opens each file and consumes records with
 * BinaryReader until the stream position reaches the length, then reattaches each record to its
 * owner by looking it up by tunnel id, chainage value, segment number or coordinates. Because
 * those lookups need the owners to exist, the read order is fixed: tunnels before segments and
 * chainages, chainages before photos, strikes and observations, observations before their segments
 * and pixels. The version stored at the head of the project file decides how tunnel and geometry
 * records are decoded, and the geometry read leaves its result in a public field.
 */
using System;
using System.IO;
using TunnDoc;

namespace TunnDocGeology
{
    /// <summary>
    /// Keeps no stream open between calls: each method opens its own FileStream on a path it is
    /// given. The state it holds across calls is the two version numbers and the geometry
    /// collection that ReadGeometry fills.
    /// </summary>
    public class FileIO

    {
        /// <summary>
        /// Replaced by ReadGeometry with every geometry list found in geometry.td, or with an empty
        /// collection when that file is absent. It is null from construction until a project is
        /// read. WriteGeometry takes its list as a parameter and does not read this field.
        /// </summary>
        public TunnelGeometryListForTunnels tunnelGeometryListTunnels;
        /// <summary>
        /// Version read from the head of the last m.td loaded by ReadProjectFile. The same value
        /// goes into the Project built there, so later readers see it as project.FileVersion.
        /// CreateProjectList loads many headers, so after it runs this holds the version of the
        /// last folder scanned.
        /// </summary>
        private int innlestfilversjon = 01;

        /// <summary>
        /// Version written at the head of every m.td by WriteProjectFile and returned by
        /// FileVersion. The readers compare project.FileVersion against 3 to pick between the older
        /// integer layout and the later string and double layout of tunnel and geometry records.
        /// </summary>
        private int filversjon = 3;


        //Constructor
        public FileIO()
        {
            // Geometry becomes available only once ReadGeometry runs as the final step of
            // ReadProject.
            tunnelGeometryListTunnels = null;
        }

        #region Write file functions.


        /// <summary>
        /// Writes projectlist.td in path, one record per project in list order: file version,
        /// project id, name, location and classification method. An empty list returns before the
        /// file is opened, so no index file is created. FileMode.Create truncates any older index,
        /// so unlike the per-project writers this one needs no prior delete.
        /// </summary>
        public void WriteProjectList(ProjectList projectList, String path)
        {
            Project project = projectList.firstProject;
            if (project == null)
            {
                return;
            }

            String ref_filename = Path.Combine(path, "projectlist.td");
            FileStream fs = new FileStream(ref_filename, FileMode.Create);
            BinaryWriter w = new BinaryWriter(fs);

            // Walks nextProject until it reaches null, so every project in the chain gets exactly
            // one record and the records keep list order.
            while (project != null)
            {
                w.Write(project.FileVersion);
                w.Write(project.ProjectId);
                w.Write(project.Name);
                w.Write(project.Location);
                w.Write(project.ClassificationMethod);
                project = project.nextProject;
            }
            // BinaryWriter.Close flushes the writer's buffer and closes the underlying stream; the
            // fs.Close that follows then finds the stream already closed.
            w.Close();
            fs.Close();

        }

        /// <summary>
        /// Saves into a subfolder of workdir named by the project id. ReadProject builds the same
        /// folder path from its own path argument and the id, so a save through this method and a
        /// later read meet in one place.
        /// </summary>
        public void UserWriteProject(Project project, String workdir)
        {
            String path = Path.Combine(workdir, project.ProjectId.ToString());
            WriteProject(project, path);
        }

        /// <summary>
        /// Writes the whole project as thirteen files in path, creating the folder first if needed.
        /// Each target is deleted before its writer runs because the writers open with
        /// FileMode.Append, which would otherwise add the new records after the old ones and
        /// duplicate every object on the next read. When a project has no tunnels or no
        /// coordinates, the matching writers return before opening a file, so the deleted file
        /// stays absent, and the readers treat an absent file as holding no records.
        /// </summary>
        public void WriteProject(Project project,String path)
        {
            String filename= "";

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
           
            //Pathname for Project
            filename = Path.Combine(path, "m.td");
            // File.Delete does nothing when the file is absent, so a first save into a new folder
            // goes through; it throws only if the folder itself is missing, which the check above
            // rules out.
            File.Delete(filename);
            WriteProjectFile(project, filename);


            //Write tunnels;
            Tunnel tunnel = project.tunnelList.firstTunnel;
           
            // All tunnel-based files below are written from this head of the list; each writer
            // walks nextTunnel on its own copy of the reference, so passing the same value to
            // every writer is enough.
            filename = Path.Combine(path, "a.td");
            
            // Delete if existing
            File.Delete(filename);
            // The project id, not a tunnel id, is the first string of each tunnel record.
            WriteTunnels(tunnel, project.ProjectId, filename);

            //Write Segments drawn;
            filename = Path.Combine(path, "b.td");
            File.Delete(filename);
            // Segments go to b.td and their points to d.td. Write order on disk does not matter,
            // but ReadProject must load b.td before c.td and d.td because both locate their
            // segment by SegmentNo inside segments that b.td created.
            WriteSegments(tunnel, filename);

            //Write SegmentPoints drawn;
            filename = Path.Combine(path, "d.td");
            File.Delete(filename);
            WriteSegmentPoints(tunnel, filename);

            //Write SegmentInfo;
            filename = Path.Combine(path, "c.td");
            File.Delete(filename);
            // Only segments that carry a SegmentInfo produce records in c.td.
            WriteSegmentInfo(tunnel, filename);


            //Write Chainages;
            filename = Path.Combine(path, "e.td");
            File.Delete(filename);
            // The classification method picks the chainage layout for e.td: 3 and 2 go to their
            // own writers, and any other value, including 0 or an unrecognised number, uses the Q
            // layout. ReadProject branches on the same values, so the reader expects the layout
            // the writer chose as long as ClassificationMethod is unchanged between save and load.
            if (project.ClassificationMethod == 3) //RMR
            {
                WriteChainageRMR(tunnel, filename);
            }
            else if (project.ClassificationMethod == 2) //RMI
            {
                WriteChainageRMI(tunnel, filename);
            }
            else //Q
            {
                WriteChainageQ(tunnel, filename);
            }
            //Write Chainage Photos
            filename = Path.Combine(path, "f.td");
            File.Delete(filename);
            // Photo records point back to their chainage by tunnel id and the chainage's
            // ToChainage value.
            WriteChainagePhoto(tunnel, filename);

            //Write Chainage Strikes;
            filename = Path.Combine(path, "g.td");
            File.Delete(filename);
            // Strike and dip entries are saved per chainage with a 1-based ordinal.
            WriteChainageStrike(tunnel, filename);

            
            //Write Chainage Observations;
            filename = Path.Combine(path, "h.td");
            File.Delete(filename);
            // Observation records carry EndX, EndY and Position, which the i.td and j.td records
            // repeat as the key that ties segments and points back to their observation.
            WriteChainageObservation(tunnel, filename);
            
            //Write Chainage Observation Segments;
            filename = Path.Combine(path, "i.td");
            File.Delete(filename);
            // i.td holds one record per drawn segment of each observation and j.td one record per
            // stored point; the reader rebuilds empty segments from i.td before j.td fills them by
            // segment number.
            WriteChainageObservationSegment(tunnel, filename);
            
            //Write Chainage Observations Segments Points;
            filename = Path.Combine(path, "j.td");
            File.Delete(filename);
            WriteChainageObservationSegmentPixels(tunnel, filename);



            //Write Coordinates
            Coordinates coordinates = project.coordinatesList.firstCoordinates;
            filename = Path.Combine(path, "k.td");

            // Delete if existing

            File.Delete(filename);
            // The coordinates records, like the tunnel records, start with the project id.
            WriteCoordinates(coordinates, project.ProjectId, filename);

            //Write Coordinates Photos
            filename = Path.Combine(path, "l.td");
            File.Delete(filename);
            // Photo records for coordinates repeat Northing, Easting and Elevation as the lookup
            // key.
            WriteCoordinatesPhoto(coordinates, project.ProjectId, filename);
                    
        }

        /// <summary>
        /// Writes m.td with this class's version number rather than project.FileVersion, followed
        /// by project id, name, location and classification method. Because the stored version is
        /// 3, the next read of this project decodes its tunnel and geometry records with the
        /// branches for version 3 and later.
        /// </summary>
        private void WriteProjectFile(Project project, String filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Create);
            BinaryWriter w = new BinaryWriter(fs);

            w.Write(filversjon);
            w.Write(project.ProjectId);
            w.Write(project.Name);
            w.Write(project.Location);
            w.Write(project.ClassificationMethod);

            w.Close();
            fs.Close();

        }

 
        /// <summary>
        /// Appends one record per tunnel: project id, tunnel number, parent link, parent chainage,
        /// description, height, left and right wall length, roof width, start and end chainage and
        /// usage index. ReadTunnel takes the first two strings in this order, and for version 3 and
        /// later it expects the parent link as a string and the parent chainage and both ends of
        /// the chainage range as doubles.
        /// </summary>
        private void WriteTunnels(Tunnel tunnel, String projectID, String filename)
        {
            if (tunnel == null)
            {
                return;
            }
            // Append works here only because WriteProject deleted the file just before; calling
            // this writer twice on the same path would put both sets of records in one file.
            FileStream fs = new FileStream(filename, FileMode.Append);
            BinaryWriter w = new BinaryWriter(fs);

            while (tunnel != null)
            {
                w.Write(projectID);
                w.Write(tunnel.TunnelNumber);
                w.Write(tunnel.ChildTo);
                w.Write(tunnel.ParentChainage);
                w.Write(tunnel.Description);
                w.Write(tunnel.Height);
                w.Write(tunnel.LeftWallLength);
                w.Write(tunnel.RightWallLength);
                w.Write(tunnel.RoofWidth);
                w.Write(tunnel.StartChainage);
                w.Write(tunnel.EndChainage);
                w.Write(tunnel.TunnelUsageIndex);

                tunnel = tunnel.nextTunnel;
            }

            w.Close();
            fs.Close();
        }

        /// <summary>
        /// Appends one record per chainage of each tunnel, prefixed by the tunnel id, with the
        /// fields in a fixed order that ReadChainageQ mirrors field by field. Reordering, adding or
        /// removing a field here needs the same change there, or every following record is misread.
        /// Q is written but the reader skips it and builds the Chainage from the other values.
        /// </summary>
        private void WriteChainageQ(Tunnel tunnel, String filename)
        {
            if (tunnel == null)
            {
                return;
            }
            Chainage chainage = null;
            String tunnelid = "";

           FileStream fs = new FileStream(filename, FileMode.Append);
           BinaryWriter w = new BinaryWriter(fs);
           


           while (tunnel != null)
           {
               // Each chainage record repeats the owning tunnel id so the reader can find the
               // tunnel with findTunnel.
               tunnelid = tunnel.TunnelId;
               chainage = tunnel.chainageList.firstChainage;
               // A tunnel whose chainage list is empty contributes no records, and the outer loop
               // moves straight on.
               while (chainage != null)
               {
                   w.Write(tunnelid);
                   w.Write(chainage.Comment);
                   w.Write(chainage.Date);
                   w.Write(chainage.Description);
                   w.Write(chainage.Employee);
                   w.Write(chainage.FromChainage);
                   w.Write(chainage.GrainSize);
                   w.Write(chainage.isDescending);
                   w.Write(chainage.Ja);
                   w.Write(chainage.Jachoicevalg);
                   w.Write(chainage.Jn);
                   w.Write(chainage.Jnvalg);
                   w.Write(chainage.Jr);
                   w.Write(chainage.Jrvalg);
                   w.Write(chainage.Jw);
                   w.Write(chainage.Jwchoicevalg);
                   w.Write(chainage.Jwvalg);
                   w.Write(chainage.Notes);
                   w.Write(chainage.Q);
                   w.Write(chainage.RockColor);
                   w.Write(chainage.RockStructure);
                   w.Write(chainage.RockType);
                   w.Write(chainage.Rqd);
                   w.Write(chainage.Rqdvalg);
                   w.Write(chainage.Srf);
                   w.Write(chainage.Srfchoicevalg);
                   w.Write(chainage.Srfvalg);
                   w.Write(chainage.Strength);
                   w.Write(chainage.ToChainage);
                   w.Write(chainage.WeatheringDegree);
                   // Javalg is written last, after WeatheringDegree, and the reader expects it in
                   // that position.
                   w.Write(chainage.Javalg);




                   chainage = chainage.nextChainage;
               }
               tunnel = tunnel.nextTunnel;
            }

           w.Close();
           fs.Close();
        }


        private void WriteChainageRMI(Tunnel tunnel, String filename)
        {
        }

        private void WriteChainageRMR(Tunnel tunnel, String filename)
        {
        }

        /// <summary>
        /// Writes one record per photo: tunnel id, the owning chainage's ToChainage and the photo
        /// name. ReadChainagePhoto passes that ToChainage value to findChainage, so each photo is
        /// attached to whichever chainage of the tunnel the lookup returns for it.
        /// </summary>
        private void WriteChainagePhoto(Tunnel tunnel, String filename)
        {

            if (tunnel == null)
            {
                return;
            }
            Chainage chainage = null;
            Photo photo = null;
            String tunnelid = "";
            int chainageno = 0;
            FileStream fs = new FileStream(filename, FileMode.Append);
            BinaryWriter w = new BinaryWriter(fs);

            while (tunnel != null)
            {
                tunnelid = tunnel.TunnelId;
                chainage = tunnel.chainageList.firstChainage;
                while (chainage != null)
                {
                    // ToChainage serves as the chainage's key in this file and in the strike and
                    // observation files.
                    chainageno = chainage.ToChainage;
                    photo = chainage.firstPhoto;
                    while (photo != null)
                    {
                        w.Write(tunnelid);
                        w.Write(chainageno);
                        w.Write(photo.Name);
                        photo = photo.nextPhoto;
                    }
                    chainage = chainage.nextChainage;
                }
                
                tunnel = tunnel.nextTunnel;
            }
            w.Close();
            fs.Close();
        }

        /// <summary>
        /// Writes one record per strike/dip entry: tunnel id, chainage key, a 1-based ordinal, then
        /// the entry's chainage, width position, strike and dip. For a chainage with three entries
        /// the ordinals are 1, 2 and 3, read from Strikes[0] to Strikes[2]. The reader skips the
        /// ordinal and appends entries in file order, which keeps the list order.
        /// </summary>
        private void WriteChainageStrike(Tunnel tunnel, String filename)
        {

            if (tunnel == null)
            {
                return;
            }
            Chainage chainage = null;
            int i = 1;
            String tunnelid = "";
            FileStream fs = new FileStream(filename, FileMode.Append);
            BinaryWriter w = new BinaryWriter(fs);

            while (tunnel != null)
            {
                tunnelid = tunnel.TunnelId;
                chainage = tunnel.chainageList.firstChainage;
                while (chainage != null)
                {
                    // Reset per chainage so the ordinal restarts at 1 for each chainage.
                    i = 1;
                    while (i <= chainage.Strikes.Count)
                    {
                        w.Write(tunnelid);
                        w.Write(chainage.ToChainage);
                        w.Write(i);
                        // Strikes holds untyped entries, so each one is cast to StrikeDip before
                        // its fields are read; an entry of another type raises
                        // InvalidCastException here.
                        w.Write(((StrikeDip)chainage.Strikes[i - 1]).Chainage);
                        w.Write(((StrikeDip)chainage.Strikes[i - 1]).WidthPosition);
                        w.Write(((StrikeDip)chainage.Strikes[i - 1]).Strike);
                        w.Write(((StrikeDip)chainage.Strikes[i - 1]).Dip);
                        i++;
                    }
                    chainage = chainage.nextChainage;
                }
                tunnel = tunnel.nextTunnel;
            }
            w.Close();
            fs.Close();
        }


        /// <summary>
        /// One record per observation: tunnel id, chainage key, start and end X and Y, position,
        /// then the ratings, descriptive strings and selection indices in the order
        /// ReadChainageObservation reads them. EndX, EndY and Position reappear in i.td and j.td,
        /// where they form the key findObservation uses to reattach segments and points.
        /// </summary>
        private void WriteChainageObservation(Tunnel tunnel, String filename)
        {
            if (tunnel == null)
            {
                return;
            }

            Chainage chainage = null;
            Observation observation = null;
            String tunnelid = "";
            int chainageno = 0;

            FileStream fs = new FileStream(filename, FileMode.Append);
            BinaryWriter w = new BinaryWriter(fs);

            while (tunnel != null)
            {
                tunnelid = tunnel.TunnelId;
                chainage = tunnel.chainageList.firstChainage;
                while (chainage != null)
                {
                    chainageno = chainage.ToChainage;
                    observation = chainage.firstObservation;
                    while (observation != null)
                    {
                        w.Write(tunnelid);
                        w.Write(chainageno);
                        w.Write(observation.StartXCoordinate);
                        w.Write(observation.EndXCoordinate);
                        w.Write(observation.StartYCoordinate);
                        w.Write(observation.EndYCoordinate);
                        w.Write(observation.Position);

                        w.Write(observation.Rqd);
                        w.Write(observation.Jn);
                        w.Write(observation.Jr);
                        w.Write(observation.Ja);
                        w.Write(observation.Jw);
                        w.Write(observation.Srf);
                        // Q is stored but ReadChainageObservation reads and discards it.
                        w.Write(observation.Q);
                        w.Write(observation.Employee);
                        w.Write(observation.Description);
                        w.Write(observation.RockType);
                        w.Write(observation.RockStructure);
                        w.Write(observation.RockColor);
                        w.Write(observation.Notes);
                        w.Write(observation.GrainSize);
                        w.Write(observation.Strength);
                        w.Write(observation.WeatheringDegree);
                        w.Write(observation.Date);

                        w.Write(observation.Rqdvalg);
                        w.Write(observation.Jnvalg);
                        w.Write(observation.Jrvalg);
                        w.Write(observation.Javalg);
                        w.Write(observation.Jachoicevalg);
                        w.Write(observation.Jwvalg);
                        w.Write(observation.Jwchoicevalg);
                        w.Write(observation.Srfvalg);
                        w.Write(observation.Srfchoicevalg);
                        observation = observation.nextObservation;
                    }
                    chainage = chainage.nextChainage;
                }
                tunnel = tunnel.nextTunnel;
            }

            w.Close();
            fs.Close();


        }

        /// <summary>
        /// Writes only keys, one record per drawn segment: tunnel id, chainage key, the
        /// observation's EndX, EndY and Position, and a 1-based segment number. An observation with
        /// two segments yields records numbered 1 and 2. The reader ignores the number and adds one
        /// empty Segment per record, so the nth record for an observation becomes its nth segment.
        /// </summary>
        private void WriteChainageObservationSegment(Tunnel tunnel, String filename)
        {
            if (tunnel == null)
            {
                return;
            }

            Chainage chainage = null;
            Observation observation = null;

            String tunnelid = "";
            int chainageno = 0;
            int i = 1;

            FileStream fs = new FileStream(filename, FileMode.Append);
            BinaryWriter w = new BinaryWriter(fs);

            while (tunnel != null)
            {
                tunnelid = tunnel.TunnelId;
                chainage = tunnel.chainageList.firstChainage;
                while (chainage != null)
                {
                    chainageno = chainage.ToChainage;
                    observation = chainage.firstObservation;
                    while (observation != null)
                    {
                        // Reset per observation so numbering restarts at 1.
                        i = 1;
                        while (i <= observation.Drawing.Segments.Count)
                        {
                            w.Write(tunnelid);
                            w.Write(chainageno);
                            w.Write(observation.EndXCoordinate);
                            w.Write(observation.EndYCoordinate);
                            w.Write(observation.Position);
                            w.Write(i);
                            i++;
                        }
                        observation = observation.nextObservation;
                    }
                    chainage = chainage.nextChainage;
                }
                tunnel = tunnel.nextTunnel;
            }

            w.Close();
            fs.Close();


        }


        /// <summary>
        /// Builds records shaped like the pixel records, but converts each stored point through the
        /// observation's Drawing.fromPixelToChainage, passing the point, the observation's start
        /// and end X and Y and false, and writes the first two values of the returned array in
        /// place of the integer pixel coordinates.
        /// </summary>
        private void WriteChainageObservationSegmentPoints(Tunnel tunnel, String filename)
        {
            if (tunnel == null)
            {
                return;
            }

            Segment segment = null;
            Chainage chainage = null;
            Observation observation = null;
            IntegerPoint coordinatePoint = null;
            String tunnelid = "";
            int chainageno = 0;
            int i = 1;
            int j = 0;
            double[] chainagepoint= new double[2];
            FileStream fs = new FileStream(filename, FileMode.Append);
            BinaryWriter w = new BinaryWriter(fs);

            while (tunnel != null)
            {
                    chainage = tunnel.chainageList.firstChainage;
                    while (chainage != null)
                    {
                        observation = chainage.firstObservation;
                        while (observation != null)
                        {
                                i = 1;
                                while (i <= observation.Drawing.Segments.Count)
                                {
                                    j = 1;
                                    segment = (Segment)observation.Drawing.Segments[i - 1];
                                    while (j < segment.Points.Count)
                                    {
                                        w.Write(tunnelid);
                                        w.Write(chainageno);
                                        w.Write(observation.EndXCoordinate);
                                        w.Write(observation.EndYCoordinate);
                                        w.Write(observation.Position);

                                        w.Write(i);
                                        w.Write(j);
                                        coordinatePoint = (IntegerPoint)segment.Points[j - 1];
                                        chainagepoint = observation.Drawing.fromPixelToChainage(coordinatePoint, observation.StartXCoordinate, observation.EndXCoordinate,
                                               observation.StartYCoordinate, observation.EndYCoordinate, false);
                                        w.Write(chainagepoint[0]);
                                        w.Write(chainagepoint[1]);
                                        j++;
                                    }
                                    i++;
                                }
                                observation = observation.nextObservation;
                        }
                        chainage = chainage.nextChainage;
                    }
                    tunnel = tunnel.nextTunnel;
            }
        }
        

        /// <summary>
        /// Writes one record per stored point of each observation segment: the observation key
        /// (tunnel id, chainage, EndX, EndY, Position), the 1-based segment number and point
        /// number, then the integer X and Y. Two segments of 4 and 2 points give six records with
        /// segment numbers 1, 1, 1, 1, 2, 2. ReadChainageObservationPixels uses the segment number
        /// to index the segments rebuilt from i.td.
        /// </summary>
        private void WriteChainageObservationSegmentPixels(Tunnel tunnel, String filename)
        {
            if (tunnel == null)
            {
                return;
            }

            Segment segment = null;
            Chainage chainage = null;
            Observation observation = null;
            IntegerPoint coordinatePoint = null;
            String tunnelid = "";
            int chainageno = 0;
            int i = 1;
            int j = 1;
            FileStream fs = new FileStream(filename, FileMode.Append);
            BinaryWriter w = new BinaryWriter(fs);

            while (tunnel != null)
            {
                    tunnelid = tunnel.TunnelId;
                    chainage = tunnel.chainageList.firstChainage;
                    while (chainage != null)
                    {
                        chainageno = chainage.ToChainage;
                        observation = chainage.firstObservation;
                        while (observation != null)
                        {
                                i = 1;
                                while (i <= observation.Drawing.Segments.Count)
                                {
                                    j = 1;
                                    segment = (Segment)observation.Drawing.Segments[i - 1];
                                    // Inclusive bound so the last point is written as well: j runs
                                    // from 1 to Count while the list is indexed at j - 1.
                                    while (j <= segment.Points.Count)
                                    {
                                        w.Write(tunnelid);
                                        w.Write(chainageno);
                                        w.Write(observation.EndXCoordinate);
                                        w.Write(observation.EndYCoordinate);
                                        w.Write(observation.Position);

                                        w.Write(i);
                                        w.Write(j);
                                        coordinatePoint = (IntegerPoint)segment.Points[j - 1];
                                        w.Write(coordinatePoint.X);
                                        w.Write(coordinatePoint.Y);
                                        j++;
                                    }
                                    i++;
                                }
                                observation = observation.nextObservation;
                        }
                        chainage = chainage.nextChainage;
                    }
                tunnel = tunnel.nextTunnel;
            }
            w.Close();
            fs.Close();
        }

        


        /// <summary>
        /// Appends one record per segment of each tunnel's drawing: tunnel id, from and to
        /// chainage, type, segment number, strike, dip, thickness, strike position X and Y, and
        /// strike direction. The segment number is what ReadSegmentInfo and ReadSegmentPoints
        /// search for, so it has to be unique within a tunnel for their records to land on the
        /// intended segment.
        /// </summary>
        private void WriteSegments(Tunnel tunnel, String filename)
        {
            if (tunnel == null)
            {
                return;
            }

            SegmentPoint segPoint = null;

            FileStream fs = new FileStream(filename, FileMode.Append);
            BinaryWriter w = new BinaryWriter(fs);
            int i = 1;
            while (tunnel != null)
            {
                i = 1;
                // Segments are written in list order, and ReadSegments appends them in the same
                // order.
                while (i <= tunnel.Drawing.Segments.Count)
                {
                    w.Write(tunnel.TunnelId);
                    w.Write(((Segment)tunnel.Drawing.Segments[i-1]).FromChainage);
                    w.Write(((Segment)tunnel.Drawing.Segments[i - 1]).ToChainage);
                    w.Write(((Segment)tunnel.Drawing.Segments[i - 1]).Type);
                    w.Write(((Segment)tunnel.Drawing.Segments[i - 1]).SegmentNo);
                    w.Write(((Segment)tunnel.Drawing.Segments[i - 1]).Strike);
                    w.Write(((Segment)tunnel.Drawing.Segments[i - 1]).Dip);
                    w.Write(((Segment)tunnel.Drawing.Segments[i - 1]).Thickness);

                    // Strike position is stored as its X and Y only; ReadSegments rebuilds a new
                    // SegmentPoint from those two values.
                    segPoint = ((Segment)tunnel.Drawing.Segments[i - 1]).StrikePosition;
                    w.Write(segPoint.X);
                    w.Write(segPoint.Y);
                    w.Write(((Segment)tunnel.Drawing.Segments[i - 1]).StrikeDirection);
                    i++;
                }
                tunnel = tunnel.nextTunnel;
            }
            w.Close();
            fs.Close();
        }

        /// <summary>
        /// Appends one record per point: tunnel id, segment ToChainage, segment number, 1-based
        /// point number, X and Y, then three coordinate values. When the tunnel's geometry list has
        /// entries, the three values come from the segment's Coordinate list at the same index as
        /// the point; otherwise three zeros are written, so every record has the same shape and
        /// ReadSegmentPoints can always read three doubles.
        /// </summary>
        private void WriteSegmentPoints(Tunnel tunnel, String filename)
        {
            if (tunnel == null)
            {
                return;
            }

            Segment segment = null;
            SegmentPoint segPoint = null;
            // Zero filler written for the three coordinate values when the tunnel has no geometry.
            double no=0;
            double[] xyz=new double[3];

            int i = 1;
            int j = 1;
            
            FileStream fs = new FileStream(filename, FileMode.Append);
            BinaryWriter w = new BinaryWriter(fs);
            

            while (tunnel != null)
            {
                i = 1;
                while (i <= tunnel.Drawing.Segments.Count)
                {
                    j = 1;
                    segment = (Segment)tunnel.Drawing.Segments[i - 1];
                    while (j <= segment.Points.Count)
                    {
                        w.Write(tunnel.TunnelId);
                        w.Write(((Segment)tunnel.Drawing.Segments[i - 1]).ToChainage);
                        w.Write(((Segment)tunnel.Drawing.Segments[i - 1]).SegmentNo);
                        w.Write(j);
                        segPoint = (SegmentPoint)segment.Points[j - 1];
                        w.Write(segPoint.X);
                        w.Write(segPoint.Y);

                        // Amount decides which branch is taken, so a tunnel with geometry must
                        // have one Coordinate entry per point for the lookup below.
                        if (tunnel.tunnelGeometryList.Amount > 0)
                        {
                            // Coordinate is expected to hold one three-element double array per
                            // point, in point order; the index j - 1 pairs it with the point just
                            // written.
                            xyz = (double[])segment.Coordinate[j-1];
                            w.Write(xyz[0]);
                            w.Write(xyz[1]);
                            w.Write(xyz[2]);
                        }
                        else
                        {
                            w.Write(no);
                            w.Write(no);
                            w.Write(no);
                        }

                        j++;
                    }
                    i++;
                }
                tunnel = tunnel.nextTunnel;
            }
            w.Close();
            fs.Close();
        }

        /// <summary>
        /// Appends records only for segments that carry a SegmentInfo, keyed by tunnel id,
        /// ToChainage and segment number, followed by the ratings, Q, strings and selection
        /// indices. Segments without info produce nothing here, so on read they get no SegmentInfo
        /// assigned.
        /// </summary>
        private void WriteSegmentInfo(Tunnel tunnel, String filename)
        {
            if (tunnel == null)
            {
                return;
            }

            Segment segment = null;
            int i = 1;
            FileStream fs = new FileStream(filename, FileMode.Append);
            BinaryWriter w = new BinaryWriter(fs);
            while (tunnel != null)
            {
                i = 1;
                while (i <= tunnel.Drawing.Segments.Count)
                {
                    segment = (Segment)tunnel.Drawing.Segments[i - 1];
                    // A segment without info is skipped rather than written with defaults, which
                    // keeps c.td free of empty records.
                    if (segment.SegmentInfo != null)
                    {
                        w.Write(tunnel.TunnelId);
                        w.Write(segment.ToChainage);
                        w.Write(segment.SegmentNo);
                        w.Write(segment.SegmentInfo.Rqd);
                        w.Write(segment.SegmentInfo.Jn);
                        w.Write(segment.SegmentInfo.Jr);
                        w.Write(segment.SegmentInfo.Ja);
                        w.Write(segment.SegmentInfo.Jw);
                        w.Write(segment.SegmentInfo.Srf);
                        w.Write(segment.SegmentInfo.Q);
                        w.Write(segment.SegmentInfo.Description);
                        w.Write(segment.SegmentInfo.RockType);
                        w.Write(segment.SegmentInfo.RockStructure);
                        w.Write(segment.SegmentInfo.RockColor);
                        w.Write(segment.SegmentInfo.Notes);
                        w.Write(segment.SegmentInfo.GrainSize);
                        w.Write(segment.SegmentInfo.Strength);
                        w.Write(segment.SegmentInfo.WeatheringDegree);
                        w.Write(segment.SegmentInfo.Date);
                        w.Write(segment.SegmentInfo.Rqdvalg);
                        w.Write(segment.SegmentInfo.Jnvalg);
                        w.Write(segment.SegmentInfo.Jrvalg);
                        w.Write(segment.SegmentInfo.Javalg);
                        w.Write(segment.SegmentInfo.Jachoicevalg);
                        w.Write(segment.SegmentInfo.Jwvalg);
                        w.Write(segment.SegmentInfo.Jwchoicevalg);
                        w.Write(segment.SegmentInfo.Srfvalg);
                        w.Write(segment.SegmentInfo.Srfchoicevalg);
                    }
                    i++;
                }
                tunnel = tunnel.nextTunnel;
            }
            w.Close();
            fs.Close();
        }

        /// <summary>
        /// Appends each geometry list to geometry.td under path: project id, tunnel id, Amount,
        /// then that many geometry entries. Each entry is the chainage number, schematic flag and
        /// height value, followed by X, Y, LocalX and LocalY for the centre line point and the four
        /// wall points in a fixed order. A null collection or one with no first list returns
        /// without touching the file.
        /// </summary>
        public void WriteGeometry(TunnelGeometryListForTunnels tunnelGeometryListTunnels, String path)
        {
            if(tunnelGeometryListTunnels==null)
            {
                return;
            }
            if(tunnelGeometryListTunnels.First==null)
            {
                return;
            }
            


            String filename = Path.Combine(path, "geometry.td");
            FileStream fs = new FileStream(filename, FileMode.Append);
            BinaryWriter w = new BinaryWriter(fs);

            TunnelGeometryList tunnelgeoList=tunnelGeometryListTunnels.First;

            TunnelGeometry tunnelGeo=null;

            while(tunnelgeoList!=null)
            {
                tunnelGeo = tunnelgeoList.First;
                w.Write(tunnelgeoList.ProjectID);
                w.Write(tunnelgeoList.TunnelID);
                // Amount is written before the entries, and ReadGeometry reads it as an Int64 and
                // reads exactly that many entries, so it must equal the number of nodes reached
                // through Next or the following lists are read from the wrong offset.
                w.Write(tunnelgeoList.Amount);
                while (tunnelGeo != null)
                {
                    w.Write(tunnelGeo.ChainageNo);
                    w.Write(tunnelGeo.isChematic);
                    w.Write(tunnelGeo.VederlagHeight);

                    w.Write(tunnelGeo.PointsCL.X);
                    w.Write(tunnelGeo.PointsCL.Y);
                    w.Write(tunnelGeo.PointsCL.LocalX);
                    w.Write(tunnelGeo.PointsCL.LocalY);

                    w.Write(tunnelGeo.VLLeft.X);
                    w.Write(tunnelGeo.VLLeft.Y);
                    w.Write(tunnelGeo.VLLeft.LocalX);
                    w.Write(tunnelGeo.VLLeft.LocalY);

                    w.Write(tunnelGeo.VLRight.X);
                    w.Write(tunnelGeo.VLRight.Y);
                    w.Write(tunnelGeo.VLRight.LocalX);
                    w.Write(tunnelGeo.VLRight.LocalY);

                    w.Write(tunnelGeo.BLLeft.X);
                    w.Write(tunnelGeo.BLLeft.Y);
                    w.Write(tunnelGeo.BLLeft.LocalX);
                    w.Write(tunnelGeo.BLLeft.LocalY);

                    w.Write(tunnelGeo.BLRight.X);
                    w.Write(tunnelGeo.BLRight.Y);
                    w.Write(tunnelGeo.BLRight.LocalX);
                    w.Write(tunnelGeo.BLRight.LocalY);

                    tunnelGeo = tunnelGeo.Next;
                }
                // Moves to the next tunnel's list; each list becomes a separate block in the file.
                tunnelgeoList = tunnelgeoList.NextGeometryList;
            }

            w.Close();
            fs.Close();

        }


        /// <summary>
        /// Appends one record per coordinates point: project id, Northing, Easting, Elevation, then
        /// the ratings, Q, descriptive strings and selection indices. The reader reads Northing,
        /// Easting and Elevation as 32-bit integers, and together they form the key
        /// ReadCoordinatesPhoto uses to find the point again.
        /// </summary>
        private void WriteCoordinates(Coordinates coordinates, String projectID, String filename)
        {
            if (coordinates == null)
            {
                return;
            }
            FileStream fs = new FileStream(filename, FileMode.Append);
            BinaryWriter w = new BinaryWriter(fs);

            while (coordinates != null)
            {
                w.Write(projectID);
                w.Write(coordinates.Northing);
                w.Write(coordinates.Easting);
                w.Write(coordinates.Elevation);

                w.Write(coordinates.Rqd);
                w.Write(coordinates.Jn);
                w.Write(coordinates.Jr);
                w.Write(coordinates.Ja);
                w.Write(coordinates.Jw);
                w.Write(coordinates.Srf);
                w.Write(coordinates.Q);
                w.Write(coordinates.Employee);
                w.Write(coordinates.Description);
                w.Write(coordinates.RockType);
                w.Write(coordinates.RockStructure);
                w.Write(coordinates.RockColor);
                w.Write(coordinates.Notes);

                w.Write(coordinates.GrainSize);
                w.Write(coordinates.Strength);
                w.Write(coordinates.WeatheringDegree);
                w.Write(coordinates.Date);

                w.Write(coordinates.Rqdvalg);
                w.Write(coordinates.Jnvalg);
                w.Write(coordinates.Jrvalg);
                w.Write(coordinates.Javalg);
                w.Write(coordinates.Jachoicevalg);
                w.Write(coordinates.Jwvalg);
                w.Write(coordinates.Jwchoicevalg);
                w.Write(coordinates.Srfvalg);
                w.Write(coordinates.Srfchoicevalg);
                coordinates = coordinates.nextCoordinates;
            }

            w.Close();
            fs.Close();
        }


        /// <summary>
        /// Appends one record per photo of each point, repeating the point's project id, Northing,
        /// Easting and Elevation before the photo name. Points without photos add nothing to the
        /// file.
        /// </summary>
        private void WriteCoordinatesPhoto(Coordinates coordinates, String projectID, String filename)
        {
            
            if (coordinates == null)
            {
                return;
            }
            Photo photo = null;
            FileStream fs = new FileStream(filename, FileMode.Append);
            BinaryWriter w = new BinaryWriter(fs);

            while (coordinates != null)
            {
                photo = coordinates.firstPhoto;
                while (photo != null)
                {
                    w.Write(projectID);
                    w.Write(coordinates.Northing);
                    w.Write(coordinates.Easting);
                    w.Write(coordinates.Elevation);
                    w.Write(photo.Name);
                    photo = photo.nextPhoto;
                }
                
                coordinates = coordinates.nextCoordinates;
            }

            w.Close();
            fs.Close();
        }


        #endregion

        #region read file functions 


        /// <summary>
        /// Rebuilds the project index from disk. It deletes projectlist.td, loads the m.td header
        /// from every immediate subfolder of path that has one, and writes a fresh projectlist.td
        /// from the result. Subfolders without m.td are skipped. When no project is found the list
        /// is empty and WriteProjectList returns before creating the file, so the index stays
        /// absent.
        /// </summary>
        public ProjectList CreateProjectList(String path)
        {
            String filename = "";
            String[] dirs;

            Project project = null;
            ProjectList projectList = new ProjectList();

            filename = Path.Combine(path, "projectlist.td");

            // Delete if existing
            if (File.Exists(filename))
            {
                // Deleted before the scan, so a rebuild that finds no projects leaves no earlier
                // index behind.
                File.Delete(filename);
            }
            // Only direct subfolders are scanned; a project folder nested deeper is not found.
            dirs = Directory.GetDirectories(path);

            foreach (String dir1 in dirs)
            {
                filename = Path.Combine(dir1, "m.td");
                if (File.Exists(filename))
                {
                    // ReadProjectFile also stores the header version in innlestfilversjon, so
                    // after the loop that field holds the version of the last folder read.
                    project = ReadProjectFile(filename);
                    projectList.insertProject(project);
                }
            }

            WriteProjectList(projectList, path);
            return projectList;
        }

        /// <summary>
        /// Loads projectlist.td without opening the per-project folders; a missing index returns an
        /// empty list. Each record is read as an int, three strings and an int, matching the shapes
        /// WriteProjectList writes, and handed positionally to the Project constructor. The local
        /// filversjon shadows the field of the same name, so reading the index leaves the version
        /// used for saving unchanged.
        /// </summary>
        public ProjectList ReadProjectList(String path)
        {
            String dir = "";
            String projectname = "";
            String location = "";
            int projectID = 0;
            int filversjon = 1;
            long pos = 0;
            long length = 0;
            String filename = "";

            ProjectList projectList = new ProjectList();


            filename = Path.Combine(path, "projectlist.td");
            
            //No projects found.
            if (!File.Exists(filename))
            {
                return projectList;
            }

            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);

            pos = fs.Position;
            length = fs.Length;
           
            // Reads whole records until the position reaches the end; a record cut short raises
            // EndOfStreamException from the reader.
            while (pos < length)
            {
                filversjon = r.ReadInt32();
                projectname = r.ReadString();
                dir = r.ReadString();
                location = r.ReadString();
                projectID = r.ReadInt32();
                projectList.insertProject(new Project(projectname, dir, location, projectID, filversjon));
                pos = fs.Position;
            }

            r.Close();
            fs.Close();

            return projectList;
        }

        /// <summary>
        /// Reads only the m.td header: the version, three strings and an int, in the order
        /// WriteProjectFile writes them, and passes them positionally to the Project constructor.
        /// The version is kept in innlestfilversjon as well as in the returned Project, whose
        /// FileVersion later steers the tunnel and geometry readers.
        /// </summary>
        public Project ReadProjectFile(string filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Open);
            BinaryReader r = new BinaryReader(fs);


            innlestfilversjon = r.ReadInt32();
            String projectname = r.ReadString();
            String dir = r.ReadString();
            String location = r.ReadString();
            int projectID = r.ReadInt32();
            
            r.Close();
            fs.Close();

            // The project is built after the streams are closed, from values already read into
            // locals.
            Project project = new Project(projectname, dir, location, projectID,innlestfilversjon);


            return project;
        }

        /// <summary>
        /// Clears the project's tunnel and coordinate lists and rebuilds them from the folder named
        /// by the project id under path. The read order follows the lookups: tunnels first,
        /// segments before their info and points, chainages before photos, strikes and
        /// observations, observations before their segments and pixels, and coordinates before
        /// their photos. Each reader returns early on a missing file. Geometry comes last and
        /// replaces tunnelGeometryListTunnels. Returns the same Project instance it was given.
        /// </summary>
        public Project ReadProject(Project project,String path)
        {
            String filename = "";
            // Without the reset, reading into a project already loaded would insert every tunnel
            // and coordinates point a second time.
            Reset(project);
            
            // The parameter is reassigned to the project folder, so every file name below is
            // resolved inside it.
            path=Path.Combine(path,project.ProjectId.ToString());
            

            //Read tunnels
            filename = Path.Combine(path, "a.td");
            ReadTunnel(project, filename);


            //Read segments and segment points.
            filename = Path.Combine(path, "b.td");
            ReadSegments(project, filename);

            filename = Path.Combine(path, "c.td");
            ReadSegmentInfo(project,filename);

            filename = Path.Combine(path, "d.td");
            ReadSegmentPoints(project, filename);

            //Read Chainages
            filename = Path.Combine(path, "e.td");

            // Uses the same branch values as WriteProject, so e.td is decoded in the layout it was
            // written in.
            if (project.ClassificationMethod == 3)
            {
                ReadChainageRMR(project, filename);
            }
            else if (project.ClassificationMethod == 2)
            {
                ReadChainageRMI(project, filename);
            }
            else
            {
                ReadChainageQ(project, filename);
            }
            //Read photos.
            filename = Path.Combine(path, "f.td");
            ReadChainagePhoto(project, filename); 

            //Read Chainage strike and dip.
            filename = Path.Combine(path, "g.td");
            ReadChainageStrike(project, filename);

            filename = Path.Combine(path, "h.td");
            ReadChainageObservation(project, filename);
          

            filename = Path.Combine(path, "i.td");
            ReadChainageObservationSegments(project,filename);

            filename = Path.Combine(path, "j.td");
            ReadChainageObservationPixels(project, filename);
            
            

            //Read coordinates and photos
            filename = Path.Combine(path, "k.td");
            ReadCoordinates(project, filename);

            filename = Path.Combine(path, "l.td");
            ReadCoordinatesPhoto(project, filename);

           
            //Read geometries for all tunnels
            filename = Path.Combine(path, "geometry.td");
            ReadGeometry(project, filename);

            return project;
        }





        /// <summary>
        /// Reads a.td records into new Tunnel objects and inserts them into the project's tunnel
        /// list. The first string of each record goes to the constructor's tunnel id argument and
        /// the second to its number. Before version 3 the parent link, parent chainage and chainage
        /// range are Int32 values; from version 3 they are a string and doubles. The usage index is
        /// present only after version 1 and otherwise defaults to 5.
        /// </summary>
        private void ReadTunnel(Project project, String filename)
        {
            if (!File.Exists(filename))
            {
                return;
            }

            int tunnelUsageIndex = 5;
            String tunnelid = "";
            String tunnelnumber = "";
            String description = "";
            String childto = "";
            double tunnelheight = 0;
            double leftwalllength = 0;
            double rightwalllength = 0;
            double roofwidth = 0;
            double startchainage = 0;
            double endchainage = 0;
            double parentChainage = 0;
            long pos = 0;
            long length = 0;

            Tunnel tunnel = null;
            
            

            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            
            pos = fs.Position;
            length = fs.Length;
            while (pos < length)
            {
                // Reset for each record so a version 1 file, which has no usage index, gets 5
                // rather than the previous record's value.
                tunnelUsageIndex = 5;
                tunnelid = r.ReadString();
                tunnelnumber= r.ReadString();
                
                // Version 1 and 2 files store the parent link as an integer.
                if (project.FileVersion < 003)
                {
                    childto = Convert.ToString(r.ReadInt32());
                    // Older files store 0 for no parent link; it becomes the empty string. A
                    // stored 7 becomes "7".
                    if (childto == "0")
                    {
                        childto = "";
                    }
                    int kif = r.ReadInt32();
                    // The stored integer converts exactly; a stored 120 becomes 120.0.
                    parentChainage = Convert.ToDouble(kif);
                }
                else
                {
                    childto = r.ReadString();
                    parentChainage = r.ReadDouble();
                }

                
                description = r.ReadString();

                tunnelheight = r.ReadDouble();
                leftwalllength = r.ReadDouble();
                rightwalllength = r.ReadDouble();
                roofwidth=r.ReadDouble();

                // The chainage range follows the same version split as the parent fields: two
                // Int32 values before version 3, two doubles after.
                if (project.FileVersion < 003)
                {
                    int kif = r.ReadInt32();
                    int dif = r.ReadInt32();
                    startchainage = Convert.ToDouble(kif);
                    endchainage = Convert.ToDouble(dif);
                }
                else
                {
                    startchainage = r.ReadDouble();
                    endchainage = r.ReadDouble();
                }

                // Only files newer than version 1 carry the usage index; for version 1 the default
                // of 5 set above stays.
                if (project.FileVersion > 1)
                {
                    tunnelUsageIndex = r.ReadInt32();
                }

                
                tunnel = new Tunnel(tunnelnumber, tunnelid, leftwalllength, rightwalllength, roofwidth, tunnelheight, startchainage, endchainage, tunnelUsageIndex); 

                tunnel.ChildTo = childto;
                tunnel.Description = description;
                tunnel.ParentChainage = parentChainage;
                // Inserted before the next record is read, so later files in ReadProject can find
                // it through findTunnel.
                project.tunnelList.insertTunnel(tunnel);
                pos = fs.Position;
                
            }
            r.Close();
            fs.Close();
        }


        /// <summary>
        /// Rebuilds each tunnel's drawn segments from b.td in file order, appending to the
        /// Drawing.Segments list of the tunnel found by id. FromChainage, ToChainage, segment
        /// number, thickness and strike direction are read as Int32, so those positions in the
        /// record must hold four-byte values.
        /// </summary>
        private void ReadSegments(Project project, String filename)
        {

            if (!File.Exists(filename))
            {
                return;
            }
            Segment segment = null;
            Tunnel tunnel = null;
            SegmentPoint segPoint = null;
            String tunnelid = "";
            long pos = 0;
            long length = 0;
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            pos = fs.Position;
            length = fs.Length;

            while (pos < length)
            {
                segment = new Segment();
                segPoint = new SegmentPoint();
                tunnelid = r.ReadString();
                segment.FromChainage=r.ReadInt32();
                segment.ToChainage=r.ReadInt32();
                segment.Type = r.ReadString();
                segment.SegmentNo = r.ReadInt32();
                segment.Strike = r.ReadDouble();
                segment.Dip = r.ReadDouble();
                segment.Thickness = r.ReadInt32();
                segPoint.X = r.ReadDouble();
                segPoint.Y = r.ReadDouble();
                segment.StrikePosition = segPoint;

                segment.StrikeDirection = r.ReadInt32();
                // Every loaded segment has its strike position marked as locked.
                segment.StrikePositionLocked = true;

                // a.td must be read first, since this lookup searches the tunnel list that
                // ReadTunnel filled.
                tunnel = project.tunnelList.findTunnel(tunnelid);
                tunnel.Drawing.Segments.Add(segment);

                pos = fs.Position;

            }
            r.Close();
            fs.Close();
        }

        /// <summary>
        /// Attaches a SegmentInfo to segments already loaded from b.td. Each record's ToChainage
        /// and Q are read and discarded. The segment is found by scanning the tunnel's Segments for
        /// the stored segment number, a new SegmentInfo is built from the ratings and selection
        /// indices, and the text fields are then set on it.
        /// </summary>
        private void ReadSegmentInfo(Project project, String filename)
        {

            if (!File.Exists(filename))
            {
                return;
            }
            long pos = 0;
            long length = 0;
            int rqd = 0;
            int segno = 0;
            int i = 0;
            int rqdvalg = -1;
            int jnvalg = -1;
            int jrvalg = -1;
            int javalg = -1;
            int jachoicevalg = -1;
            int jwvalg = -1;
            int jwchoicevalg = -1;
            int srfvalg = -1;
            int srfchoicevalg = -1;
            String tunnelid = "";
            String description = "";
            String rocktype = "";
            String rockstructure = "";
            String notes = "";
            String RockColor = "";
            String GrainSize = "";
            String Strength = "";
            String WeatheringDegree = "";
            String Date = "";

            double jn = 0;
            double jr = 0;
            double ja = 0;
            double jw = 0;
            double srf = 0;

            Tunnel tunnel = null;

            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            pos = fs.Position;
            length = fs.Length;

            while (pos < length)
            {
                tunnelid = r.ReadString();
                // Skips the ToChainage value; the segment is identified by number alone.
                r.ReadInt32();
                segno = r.ReadInt32();
                rqd = r.ReadInt32();


                jn = r.ReadDouble();
                jr = r.ReadDouble();
                ja = r.ReadDouble();
                jw = r.ReadDouble();
                srf = r.ReadDouble();
                // Skips the stored Q.
                r.ReadDouble();
                description=r.ReadString();
                rocktype=r.ReadString();
                rockstructure=r.ReadString();
                RockColor=r.ReadString();
                notes=r.ReadString();
                GrainSize=r.ReadString();
                Strength=r.ReadString();
                WeatheringDegree = r.ReadString();
                Date=r.ReadString();

                rqdvalg= r.ReadInt32();
                jnvalg = r.ReadInt32();
                jrvalg =r.ReadInt32();
                javalg=r.ReadInt32();
                jachoicevalg = r.ReadInt32();
                jwvalg = r.ReadInt32();
                jwchoicevalg=r.ReadInt32();
                srfvalg=r.ReadInt32();
                srfchoicevalg =r.ReadInt32();

                tunnel = project.tunnelList.findTunnel(tunnelid);
                i = 0;
                // Linear search from index 0 that stops at the first match, so with duplicate
                // segment numbers only the first such segment receives this info. If no segment
                // has the number, the index runs past the end of the list.
                while (((Segment)tunnel.Drawing.Segments[i]).SegmentNo != segno)
                {
                    i++;
                }
                ((Segment)tunnel.Drawing.Segments[i]).SegmentInfo = new SegmentInfo(rqd, jn, jr, ja, jw, 
                    srf, rqdvalg, jnvalg, jrvalg, javalg, jwvalg, srfvalg, jachoicevalg, jwchoicevalg, srfchoicevalg);

                ((Segment)tunnel.Drawing.Segments[i]).SegmentInfo.Description = description;
                ((Segment)tunnel.Drawing.Segments[i]).SegmentInfo.RockType = rocktype;
                ((Segment)tunnel.Drawing.Segments[i]).SegmentInfo.RockStructure = rockstructure;
                ((Segment)tunnel.Drawing.Segments[i]).SegmentInfo.Notes = notes;
                ((Segment)tunnel.Drawing.Segments[i]).SegmentInfo.RockColor = RockColor;
                ((Segment)tunnel.Drawing.Segments[i]).SegmentInfo.GrainSize = GrainSize;
                ((Segment)tunnel.Drawing.Segments[i]).SegmentInfo.Strength = Strength;
                ((Segment)tunnel.Drawing.Segments[i]).SegmentInfo.WeatheringDegree = WeatheringDegree;
                ((Segment)tunnel.Drawing.Segments[i]).SegmentInfo.Date = Date;
                
                
                pos = fs.Position;

            }

            r.Close();
            fs.Close();
        
        }

        /// <summary>
        /// Adds points from d.td to segments already loaded from b.td, in file order. For each
        /// record it skips the ToChainage and point number, reads X, Y and the three coordinate
        /// values, finds the segment by number, appends the coordinate array and the point at
        /// matching positions, and passes Y to SetMaxMinChainage.
        /// </summary>
        private void ReadSegmentPoints(Project project, String filename)
        {

            if (!File.Exists(filename))
            {
                return;
            }
            long pos = 0;
            long length = 0;
            int segno = 0;
            int i = 0;
            String tunnelid = "";
            double x = 0;
            double y = 0;
            double Xn = 0;
            double Xe = 0;
            double Xh = 0;
            
            Tunnel tunnel = null;

            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            pos = fs.Position;
            length = fs.Length;

            while (pos < length)
            {
                Xh = 0;
                Xe = 0;
                Xn = 0;
                tunnelid = r.ReadString();
                r.ReadInt32();
                segno = r.ReadInt32();
                // Skips the point number; points are appended in file order, which matches the
                // order they were written.
                r.ReadInt32();
                x = r.ReadDouble();
                y = r.ReadDouble();

                Xn = r.ReadDouble();
                Xe = r.ReadDouble();
                Xh = r.ReadDouble();

                tunnel = project.tunnelList.findTunnel(tunnelid);

                // A fresh array for each record; reusing one would make every entry of Coordinate
                // refer to the same array holding the last record's values.
                double[] coord=new double[3];
                coord.SetValue(Xn,0);
                coord.SetValue(Xe, 1);
                coord.SetValue(Xh, 2);
                SegmentPoint segPoint = new SegmentPoint();
                segPoint.X=x;
                segPoint.Y=y;
                i = 0;
                // Same first-match scan as in ReadSegmentInfo.
                while (((Segment)tunnel.Drawing.Segments[i]).SegmentNo != segno)
                {
                    i++;
                }

                ((Segment)tunnel.Drawing.Segments[i]).Coordinate.Add(coord);
                ((Segment)tunnel.Drawing.Segments[i]).Points.Add(segPoint);
                ((Segment)tunnel.Drawing.Segments[i]).SetMaxMinChainage = y;

                pos = fs.Position;

            }

            r.Close();
            fs.Close();
        

        }


        /// <summary>
        /// Reads e.td in the Q layout, mirroring WriteChainageQ field by field, and inserts one
        /// Chainage per record into the chainage list of the tunnel the record names. Q is read and
        /// discarded; the Chainage constructor receives the ratings, employee, range, direction
        /// flag and selection indices, and the text fields are assigned afterwards.
        /// </summary>
        private void ReadChainageQ(Project project, String filename)
        {
            if (!File.Exists(filename))
            {
                return;
            }
            long pos = 0;
            long length = 0;
            bool isDescending = false;

            int toChainage = 0;
            int fromChainage = 0;
            int rqd = 0;

            int rqdvalg = -1;
            int jnvalg = -1;
            int jrvalg = -1;
            int javalg = -1;
            int jachoicevalg = -1;
            int jwvalg = -1;
            int jwchoicevalg = -1;
            int srfvalg = -1;
            int srfchoicevalg = -1;


            String tunnelid = "";
            string comment = "";
            string date = "";
            string description = "";
            string employee = "";
            string grainSize = "";
            string notes = "";
            string rockColor = "";
            string rockstructure = "";
            string rockType = "";
            string strength = "";
            string weatheringDegree = "";

            double jn = 0;
            double jr = 0;
            double ja = 0;
            double jw = 0;
            double srf = 0;
            
            Tunnel tunnel = null;
            Chainage chainage = null;

            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            pos = fs.Position;
            length = fs.Length;

            while (pos < length)
            {
                tunnelid = r.ReadString();
                comment=r.ReadString();
                date = r.ReadString();
                description = r.ReadString();
                employee = r.ReadString();
                fromChainage = r.ReadInt32();
                grainSize = r.ReadString();
                isDescending = r.ReadBoolean();
                ja = r.ReadDouble();
                jachoicevalg = r.ReadInt32();
                jn= r.ReadDouble();
                jnvalg = r.ReadInt32();
                jr  = r.ReadDouble();
                jrvalg = r.ReadInt32();
                jw = r.ReadDouble();
                jwchoicevalg = r.ReadInt32();
                jwvalg = r.ReadInt32();
                notes = r.ReadString();
                // Skips the stored Q.
                r.ReadDouble();
                rockColor = r.ReadString();
                rockstructure = r.ReadString();
                rockType = r.ReadString();
                rqd = r.ReadInt32();
                rqdvalg = r.ReadInt32();
                srf = r.ReadDouble();
                srfchoicevalg = r.ReadInt32();
                srfvalg = r.ReadInt32();
                strength = r.ReadString();
                toChainage = r.ReadInt32();
                weatheringDegree = r.ReadString();
                // Javalg comes last, matching its position after WeatheringDegree in
                // WriteChainageQ.
                javalg = r.ReadInt32();

                tunnel = project.tunnelList.findTunnel(tunnelid);

                chainage=new Chainage(rqd, jn, jr, ja, jw, srf, employee, fromChainage, toChainage, isDescending, rqdvalg, 
                    jnvalg, jrvalg, javalg, jwvalg, srfvalg, jachoicevalg, jwchoicevalg, srfchoicevalg);

                chainage.Description = description;
                chainage.RockType = rockType;
                chainage.RockStructure = rockstructure;
                chainage.Notes = notes;
                chainage.RockColor = rockColor;
                chainage.GrainSize = grainSize;
                chainage.Strength = strength;
                chainage.WeatheringDegree = weatheringDegree;
                chainage.Date = date;
                chainage.Comment = comment;
                // Chainages must be in the list before photos, strikes and observations are read,
                // since those readers find them with findChainage.
                tunnel.chainageList.InsertChainage(chainage);
                
                pos = fs.Position;

            }

            r.Close();
            fs.Close();
        
        }

        private void ReadChainageRMI(Project project, String filename)
        {
        }


        private void ReadChainageRMR(Project project, String filename)
        {
        }

        /// <summary>
        /// Appends a StrikeDip to the chainage found by tunnel id and ToChainage for each g.td
        /// record. The stored ordinal is skipped, so entries keep file order, and the last two
        /// constructor arguments are passed as 0.
        /// </summary>
        private void ReadChainageStrike(Project project, String filename)
        {

            if (!File.Exists(filename))
            {
                return;
            }
            long pos = 0;
            long length = 0;
            int chainageno = 0;
            String tunnelid = "";
            double x = 0;
            double y = 0;
            double strike = 0;
            double dip = 0;
            Tunnel tunnel = null;
            Chainage chainage = null;
            StrikeDip strikedip = null;
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            pos = fs.Position;
            length = fs.Length;
            while (pos < length)
            {
                tunnelid = r.ReadString(); //Tunnelid
                chainageno = r.ReadInt32(); //Chainage Number
                r.ReadInt32(); //The order of the Strikeobject.
                x = r.ReadDouble();
                y = r.ReadDouble();
                strike = r.ReadDouble();
                dip = r.ReadDouble();

                tunnel = project.tunnelList.findTunnel(tunnelid);
                chainage = tunnel.chainageList.findChainage(chainageno);
                // X and Y take the written Chainage and WidthPosition values, in that order.
                strikedip = new StrikeDip(x, y, strike, dip, 0, 0);
                chainage.Strikes.Add(strikedip);
                pos = fs.Position;
            }
            r.Close();
            fs.Close();
        }


        /// <summary>
        /// Adds each photo name in f.td to the chainage found by tunnel id and ToChainage; the
        /// chainage list must already be filled from e.td.
        /// </summary>
        private void ReadChainagePhoto(Project project, String filename)
        {

            if (!File.Exists(filename))
            {
                return;
            }
            long pos = 0;
            long length = 0;
            int chainageno = 0;
            String filnavn = "";
            String tunnelid = "";
            Tunnel tunnel = null;
            Chainage chainage = null;
            Photo photo = null;
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            pos = fs.Position;
            length = fs.Length;
            while (pos < length)
            {
                tunnelid = r.ReadString();
                chainageno = r.ReadInt32();
                filnavn = r.ReadString();

                tunnel = project.tunnelList.findTunnel(tunnelid);
                // The chainage key is the ToChainage value the writer stored.
                chainage = tunnel.chainageList.findChainage(chainageno);
                photo = new Photo(filnavn);
                chainage.InsertPhoto(photo);
                pos = fs.Position;
            }
            r.Close();
            fs.Close();
        }


        /// <summary>
        /// Reads h.td into Observation objects and inserts each into the chainage found by tunnel
        /// id and ToChainage. Q is read and discarded. Each observation gets a new Drawing whose
        /// labels are set up for it and its tunnel before insertion;
        /// ReadChainageObservationSegments and ReadChainageObservationPixels later add to this
        /// Drawing's Segments, so they must run after this method.
        /// </summary>
        private void ReadChainageObservation(Project project, String filename)
        {

            if (!File.Exists(filename))
            {
                return;
            }
            long pos = 0;
            long length = 0;
            int chainageno = 0;
            int rqd = 0;

            int rqdvalg=-1;
            int jnvalg = -1;
            int jrvalg = -1;
            int javalg=-1;
            int jachoicevalg=-1;
            int jwvalg =-1 ;
            int jwchoicevalg=-1;
            int srfvalg = -1;
            int srfchoicevalg =-1;

            double startXCoordinate=0;
            double endXCoordinate=0;
            double startYCoordinate = 0;
            double endYCoordinate=0;
           
            String position = "";
            String employee="";
            String description="";
            String rockType="";
            String rockStructure="";
            String rockColor="";
            String notes="";
            String grainsize="";
            String strength="";
            String weatheringdegree="";
            String date="";

            String tunnelid = "";

            double jn = 0;
            double jr = 0;
            double ja = 0;
            double jw = 0;
            double srf = 0;

            Tunnel tunnel = null;
            Chainage chainage = null;
            Observation observation = null;

            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            pos = fs.Position;
            length = fs.Length;
            while (pos < length)
            {

                tunnelid = r.ReadString();
                chainageno = r.ReadInt32();
                startXCoordinate = r.ReadDouble();
                endXCoordinate = r.ReadDouble();
                startYCoordinate = r.ReadDouble();
                endYCoordinate = r.ReadDouble();
                position = r.ReadString();
                rqd = r.ReadInt32();
                jn = r.ReadDouble();
                jr = r.ReadDouble();
                ja = r.ReadDouble();
                jw = r.ReadDouble();
                srf = r.ReadDouble();
                // Skips the stored Q.
                r.ReadDouble();
                employee = r.ReadString();
                description = r.ReadString();
                rockType = r.ReadString();
                rockStructure = r.ReadString();
                rockColor = r.ReadString();
                notes = r.ReadString();
                grainsize = r.ReadString();
                strength = r.ReadString();
                weatheringdegree = r.ReadString();
                date = r.ReadString();
                rqdvalg = r.ReadInt32();
                jnvalg = r.ReadInt32();
                jrvalg = r.ReadInt32();
                javalg = r.ReadInt32();
                jachoicevalg = r.ReadInt32();
                jwvalg = r.ReadInt32();
                jwchoicevalg = r.ReadInt32();
                srfvalg = r.ReadInt32();
                srfchoicevalg = r.ReadInt32();


                tunnel = project.tunnelList.findTunnel(tunnelid);
                chainage = tunnel.chainageList.findChainage(chainageno);
                observation = new Observation(rqd, jn, jr, ja, jw, srf, employee, startXCoordinate, endXCoordinate, startYCoordinate, endYCoordinate, 
                    position, rqdvalg, jnvalg, jrvalg, javalg, jwvalg, srfvalg, jachoicevalg, jwchoicevalg, srfchoicevalg);
                observation.Description = description;
                observation.RockType = rockType;
                observation.RockStructure = rockStructure;
                observation.Notes = notes;
                observation.RockColor = rockColor;
                observation.GrainSize = grainsize;
                observation.Strength = strength;
                observation.WeatheringDegree = weatheringdegree;
                observation.Date = date;
                // A fresh Drawing replaces any the constructor set, so segments from i.td start
                // from an empty list.
                observation.Drawing = new Drawing();
                observation.Drawing.initializeObservationLabels(observation, tunnel);
                chainage.insertObservation(observation);
                pos = fs.Position;
            }
            r.Close();
            fs.Close();
        }


        /// <summary>
        /// For each i.td record, finds the observation by tunnel id, chainage key and the EndX,
        /// EndY and Position triple, and appends an empty Segment to its Drawing. The stored
        /// segment number is skipped, so segments are numbered by arrival: the first record for an
        /// observation becomes index 0, which j.td refers to as segment number 1.
        /// </summary>
        private void ReadChainageObservationSegments(Project project, String filename)
        {

            if (!File.Exists(filename))
            {
                return;
            }
            long pos = 0;
            long length = 0;
             int chainageno=0;
             double endXCoordinate=0;
             double endYCoordinate=0;
             String tunnelid = "";
             String position="";

            Tunnel tunnel = null;
            Chainage chainage = null;
            Observation observation = null;
            Segment segment = null;


            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            pos = fs.Position;
            length = fs.Length;

            while (pos < length)
            {

                tunnelid = r.ReadString();
                chainageno = r.ReadInt32();
                endXCoordinate = r.ReadDouble();
                endYCoordinate = r.ReadDouble();
                position = r.ReadString();
                // Skips the segment number; arrival order takes its place.
                r.ReadInt32();
                tunnel = project.tunnelList.findTunnel(tunnelid);
                chainage = tunnel.chainageList.findChainage(chainageno);
                // findObservation matches on end coordinates and position, so an observation is
                // reachable here only if those three values are the same as when it was written.
                observation = chainage.findObservation(endXCoordinate, endYCoordinate, position);

                segment = new Segment();
                observation.Drawing.Segments.Add(segment);
                pos = fs.Position;

            }

            r.Close();
            fs.Close();


        }

        /// <summary>
        /// For each j.td record, finds the observation by the same key as the segment reader and
        /// adds an IntegerPoint to the segment at segmentno - 1; segment number 2 goes to
        /// Segments[1]. The point number is skipped, so points keep file order.
        /// </summary>
        private void ReadChainageObservationPixels(Project project, String filename)
        {

            if (!File.Exists(filename))
            {
                return;
            }
            long pos = 0;
            long length = 0;
            int chainageno = 0;
            double endXCoordinate = 0;
            double endYCoordinate = 0;
            String tunnelid = "";
            String position = "";
            int segmentno = 0;
            int x = 0;
            int y = 0;
            Tunnel tunnel = null;
            Chainage chainage = null;
            Observation observation = null;
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            pos = fs.Position;
            length = fs.Length;

            while (pos < length)
            {
                tunnelid = r.ReadString();
                chainageno = r.ReadInt32();
                endXCoordinate = r.ReadDouble();
                endYCoordinate = r.ReadDouble();
                position = r.ReadString();
                segmentno = r.ReadInt32();
                // Skips the point number.
                r.ReadInt32();
                x = r.ReadInt32();
                y = r.ReadInt32();

                tunnel = project.tunnelList.findTunnel(tunnelid);
                chainage = tunnel.chainageList.findChainage(chainageno);
                observation = chainage.findObservation(endXCoordinate, endYCoordinate, position);

                // The point is built from the stored integer pixel values, as
                // WriteChainageObservationSegmentPixels wrote them.
                IntegerPoint segmentPoint = new IntegerPoint(x, y);
                ((Segment)observation.Drawing.Segments[segmentno - 1]).Points.Add(segmentPoint);
                pos = fs.Position;

            }

            r.Close();
            fs.Close();

        }

        


        /// <summary>
        /// Reads k.td into new Coordinates objects added to the project's coordinates list. The
        /// leading project id string is read and dropped, Northing, Easting and Elevation are read
        /// as Int32, and Q is read as a discarded double. The text fields are assigned after
        /// construction.
        /// </summary>
        public void ReadCoordinates(Project project, String filename)
        {

            if (!File.Exists(filename))
            {
                return;
            }
            long pos = 0;
            long length = 0;

            int rqdvalg = -1;
            int jnvalg = -1;
            int jrvalg = -1;
            int javalg = -1;
            int jachoicevalg = -1;
            int jwvalg = -1;
            int jwchoicevalg = -1;
            int srfvalg = -1;
            int srfchoicevalg = -1;
            int elevation = 0;
            int rqd = 0;
            int northing = 0;
            int easting = 0;

            double jn = 0;
            double jr = 0;
            double ja = 0;
            double jw = 0;
            double srf = 0;

            String employee = "";
            String description = "";
            String rockType = "";
            String rockStructure = "";
            String rockColor = "";
            String notes = "";
            String grainsize = "";
            String strength = "";
            String weatheringdegree = "";
            String date = "";

            Coordinates coordinates = null;

            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            pos = fs.Position;
            length = fs.Length;

            while (pos < length)
            {
                
                // Drops the project id; the records are attached to the project passed in.
                r.ReadString();
                northing = r.ReadInt32();
                easting = r.ReadInt32();
                elevation = r.ReadInt32();
                rqd = r.ReadInt32();
                jn = r.ReadDouble();
                jr = r.ReadDouble();
                ja = r.ReadDouble();
                jw = r.ReadDouble();
                srf = r.ReadDouble();
                // Skips the stored Q.
                r.ReadDouble();
                employee = r.ReadString();
                description = r.ReadString();
                rockType = r.ReadString();
                rockStructure = r.ReadString();
                rockColor = r.ReadString();
                notes = r.ReadString();
                grainsize = r.ReadString();
                strength = r.ReadString();
                weatheringdegree = r.ReadString();
                date = r.ReadString();
                rqdvalg= r.ReadInt32();
                jnvalg= r.ReadInt32();
                jrvalg = r.ReadInt32();
                javalg = r.ReadInt32();
                jachoicevalg = r.ReadInt32();
                jwvalg = r.ReadInt32();
                jwchoicevalg = r.ReadInt32();
                srfvalg = r.ReadInt32();
                srfchoicevalg=r.ReadInt32();
            
                coordinates = new Coordinates(rqd, jn, jr, ja, jw, srf, employee, northing, easting, elevation,
                    rqdvalg, jnvalg, jrvalg, javalg, jwvalg, srfvalg, jachoicevalg, jwchoicevalg, srfchoicevalg);
                coordinates.Description = description;
                coordinates.RockType = rockType;
                coordinates.RockStructure = rockStructure;
                coordinates.Notes = notes;
                coordinates.RockColor = rockColor;
                coordinates.GrainSize = grainsize;
                coordinates.Strength = strength;
                coordinates.WeatheringDegree = weatheringdegree;
                coordinates.Date = date;
                project.coordinatesList.insertCoordinates(coordinates);

                pos = fs.Position;
                
            }
            r.Close();
            fs.Close();
        }



        /// <summary>
        /// Adds each photo name in l.td to the coordinates point whose Northing, Easting and
        /// Elevation match the record. k.td must be read first so the lookup has points to search.
        /// </summary>
        private void ReadCoordinatesPhoto(Project project, String filename)
        {

            if (!File.Exists(filename))
            {
                return;
            }
            long pos = 0;
            long length = 0;

            int elevation = 0;
            int northing = 0;
            int easting = 0;
            
            String filnavn = "";

            Coordinates coordinates = null;

            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fs);
            pos = fs.Position;
            length = fs.Length;

            while (pos < length)
            {

                // Drops the project id.
                r.ReadString();
                northing = r.ReadInt32();
                easting = r.ReadInt32();
                elevation = r.ReadInt32();
                filnavn = r.ReadString();

                // The lookup uses the three integer values as stored, so a photo lands on the
                // point with exactly that Northing, Easting and Elevation.
                coordinates = project.coordinatesList.findCoordinates(northing,easting,elevation);
                Photo photo = new Photo(filnavn);

                coordinates.InsertPhoto(photo);

                pos = fs.Position;

            }
            r.Close();
            fs.Close();
        }


        /// <summary>
        /// Replaces tunnelGeometryListTunnels with a new collection, fills it from geometry.td if
        /// present, then gives each tunnel the list found for its TunnelId and finalises it. A
        /// geometry block is the project id, tunnel id, an Int64 entry count and that many entries;
        /// before version 3 each entry's chainage number is an Int64, later a double. The second
        /// half runs even when the file is missing, over the empty collection.
        /// </summary>
        private void ReadGeometry(Project project, String filename)
        {
            // Created before the existence check, so a project without geometry.td replaces any
            // earlier geometry with an empty collection.
            tunnelGeometryListTunnels = new TunnelGeometryListForTunnels();

            if (File.Exists(filename))
            {
                #region read TunnelGeometry

                String tunnelid = "";
                long pos = 0;
                long length = 0;
                long j = 0;
                long amount = 0;
                String projectid = "";


                FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                BinaryReader r = new BinaryReader(fs);
                pos = fs.Position;
                length = fs.Length;

                while (pos < length)
                {
                    TunnelGeometryList tunnelGeometryList = new TunnelGeometryList();

                    projectid = r.ReadString();
                    tunnelid=r.ReadString();
                    tunnelGeometryList.ProjectID = projectid;
                    tunnelGeometryList.TunnelID = tunnelid;


                    // The entry count for this block, written by WriteGeometry from the list's
                    // Amount.
                    amount = r.ReadInt64();

                    j = 0;
                    // Reads exactly the counted entries; a count of 0 gives an empty list, and the
                    // next block starts right after the count.
                    while(j<amount)
                    {
                        TunnelGeometry tunnelGeometry=new TunnelGeometry();
                        // Older files store the chainage number as a 64-bit integer; a stored 250
                        // becomes 250.0.
                        if (project.FileVersion < 003)
                        {
                            long kif;
                            kif = r.ReadInt64();
                            tunnelGeometry.ChainageNo = Convert.ToDouble(kif);
                        }
                        else
                        {
                            tunnelGeometry.ChainageNo = r.ReadDouble();
                        }
                        tunnelGeometry.isChematic = r.ReadBoolean();
                        tunnelGeometry.VederlagHeight = r.ReadDouble();
                        tunnelGeometry.PointsCL.X = r.ReadDouble();
                        tunnelGeometry.PointsCL.Y = r.ReadDouble();
                        tunnelGeometry.PointsCL.LocalX = r.ReadDouble();
                        tunnelGeometry.PointsCL.LocalY = r.ReadDouble();
                        tunnelGeometry.VLLeft.X=r.ReadDouble();
                        tunnelGeometry.VLLeft.Y=r.ReadDouble();
                        tunnelGeometry.VLLeft.LocalX = r.ReadDouble();
                        tunnelGeometry.VLLeft.LocalY = r.ReadDouble();
                        tunnelGeometry.VLRight.X=r.ReadDouble();
                        tunnelGeometry.VLRight.Y=r.ReadDouble();
                        tunnelGeometry.VLRight.LocalX = r.ReadDouble();
                        tunnelGeometry.VLRight.LocalY = r.ReadDouble();
                        tunnelGeometry.BLLeft.X=r.ReadDouble();
                        tunnelGeometry.BLLeft.Y=r.ReadDouble();
                        tunnelGeometry.BLLeft.LocalX = r.ReadDouble();
                        tunnelGeometry.BLLeft.LocalY = r.ReadDouble();
                        tunnelGeometry.BLRight.X=r.ReadDouble();
                        tunnelGeometry.BLRight.Y=r.ReadDouble();
                        tunnelGeometry.BLRight.LocalX = r.ReadDouble();
                        tunnelGeometry.BLRight.LocalY = r.ReadDouble();

                        tunnelGeometryList.InsertTunnelGeometry(tunnelGeometry);

                        j++;
                        

                    }
                    // Each completed block is added to the shared collection that the tunnel loop
                    // below searches by tunnel id.
                    tunnelGeometryListTunnels.InsertTunnelGeometry(tunnelGeometryList);

                    pos = fs.Position;

                }

                r.Close();
                fs.Close();

                #endregion read TunnelGeometry
            }

            Tunnel tunnel = null;

            tunnel = project.tunnelList.firstTunnel;

            while (tunnel != null)
            {
                // Each tunnel's geometry comes from the collection built above, matched on
                // TunnelId.
                tunnel.tunnelGeometryList = tunnelGeometryListTunnels.FindGeometry(tunnel.TunnelId);

                // Only the first entry's flag is checked. For a schematic tunnel that entry is
                // rebuilt from the tunnel's own sizes: the centre line at the origin, the inner
                // points at half the roof width on each side, and the outer points a further
                // LeftWallLength out, all with Y 0. With RoofWidth 8 and LeftWallLength 3 this
                // gives VLLeft -4, BLLeft -7, VLRight 4, BLRight 7, and VederlagHeight 3.
                if (tunnel.tunnelGeometryList.First.isChematic)
                {
                    tunnel.tunnelGeometryList.ProjectID = project.ProjectId;
                    tunnel.tunnelGeometryList.TunnelID = tunnel.TunnelNumber;

                    tunnel.tunnelGeometryList.First.VederlagHeight = tunnel.LeftWallLength;
                    tunnel.tunnelGeometryList.First.PointsCL.Y = 0;
                    tunnel.tunnelGeometryList.First.PointsCL.X = 0;
                    tunnel.tunnelGeometryList.First.VLLeft.Y = 0;
                    tunnel.tunnelGeometryList.First.VLLeft.X = -tunnel.RoofWidth / 2;
                    tunnel.tunnelGeometryList.First.BLLeft.Y = 0;
                    tunnel.tunnelGeometryList.First.BLLeft.X = tunnel.tunnelGeometryList.First.VLLeft.X - tunnel.LeftWallLength;
                    tunnel.tunnelGeometryList.First.VLRight.Y = 0;
                    tunnel.tunnelGeometryList.First.VLRight.X = tunnel.RoofWidth / 2;
                    tunnel.tunnelGeometryList.First.BLRight.Y = 0;
                    tunnel.tunnelGeometryList.First.BLRight.X = tunnel.tunnelGeometryList.First.VLRight.X + tunnel.LeftWallLength;
                }


                // Runs for every tunnel, schematic or not, and comes after the rebuild above so it
                // works on the rewritten points.
                tunnel.tunnelGeometryList.First.CalculateLocalCoordinates();


                tunnel = tunnel.nextTunnel;
            }

        }



        #endregion

        #region Private functions

        /// <summary>
        /// Gives the project new empty coordinates and tunnel lists. The old lists are replaced,
        /// not cleared in place, so any other reference to them keeps its contents.
        /// </summary>
        private void Reset(Project project)
        {

            
            project.coordinatesList = new CoordinatesList();
            project.tunnelList = new TunnelList();
        }

        #endregion


       /// <summary>
       /// The file version a project is saved under
       /// </summary>
        public int FileVersion
       {
           // Returns the version this class writes, not the one last read from disk, which is kept
           // in innlestfilversjon.
           get{return filversjon;}
       }
    }


}
