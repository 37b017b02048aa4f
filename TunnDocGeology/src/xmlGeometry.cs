/*
 * Loads tunnel reference-line geometry from an XML file in a working directory into per-tunnel
 * geometry lists, or writes the first tunnel's chainage geometry to a fixed XML file. All work
 * happens inside the constructor. The read path opens the file into the shared reader field and
 * hands it to a streaming parser. That parser walks nodes with XmlTextReader.Read and dispatches
 * on element name to small helpers, which pull an attribute or the element text and parse
 * coordinates into the current TunnelGeometry. Parsed lists are attached to matching tunnels and
 * collected in tunnelGeometryListTunnels before local coordinates are computed. The write path
 * emits one Chainage element and three Line elements per cross section, in the left, centre, right
 * order the Line-based parsers expect.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using TunnDoc;

namespace TunnDocGeology
{
    /// <summary>
    /// The private helpers keep no position of their own; each reads from geometryReader wherever
    /// the calling loop has left it and may advance it.
    /// </summary>
    public class XmlGeometry
    {
        //*************************
        private System.Xml.XmlTextReader geometryReader;
        /// <summary>
        /// Opened on workdir/Geometry.xml and closed again within the read branch of the
        /// constructor; geometryReader wraps it.
        /// </summary>
        private System.IO.StreamReader geometryStream;
        /// <summary>
        /// Used only in the write branch, where it is created, filled and closed within the same
        /// constructor call.
        /// </summary>
        private System.Xml.XmlTextWriter geometryWriter;
        /// <summary>
        /// Receives one TunnelGeometryList per ReferenceLine element read, or, when Geometry.xml is
        /// missing, each tunnel's existing list; callers read it after construction.
        /// </summary>
        public TunnelGeometryListForTunnels tunnelGeometryListTunnels = new TunnelGeometryListForTunnels();
        xmlKryptering krypterfil = new xmlKryptering();
        //*************************

        public XmlGeometry()
        {
        }

        /// <summary>
        /// With read true this parses workdir/Geometry.xml. With read false it writes the first
        /// tunnel's geometry and ignores projectID and workdir; writing needs a non-null
        /// tunnelList.firstTunnel and an XML folder under the process's current directory.
        /// </summary>
        public XmlGeometry(bool read, TunnelList tunnelList, String projectID, String workdir)
        {
              if (read){
                  try{
                      // Only FileNotFoundException is handled below; any other failure while
                      // opening or parsing propagates to the caller.
                      geometryStream = new StreamReader(workdir+"/Geometry.xml");
                      geometryReader = new System.Xml.XmlTextReader(geometryStream);
                      // A null resolver stops the reader from resolving external resources such as
                      // a referenced DTD.
                      geometryReader.XmlResolver = null;
                      // The format parsed here has ReferenceLine elements holding CrossSection
                      // elements, each followed by six point elements.
                      readXmlFile4(tunnelList, projectID);
                      geometryReader.Close();
                      geometryStream.Close();
                      // Local coordinates are computed only after the reader is closed and every
                      // list is complete, and only for tunnels whose list has a first entry. A
                      // tunnel not named by any ReferenceLine keeps the list it already had.
                      for(Tunnel t=tunnelList.firstTunnel; t!=null; t=t.nextTunnel)
                          if (t.tunnelGeometryList.First != null)
                              t.tunnelGeometryList.First.CalculateLocalCoordinates();
                  }catch (FileNotFoundException e){
                      // When Geometry.xml does not exist nothing is parsed and the tunnels'
                      // current lists are registered instead, so tunnelGeometryListTunnels still
                      // holds one list per tunnel.
                      for (Tunnel t = tunnelList.firstTunnel; t != null; t = t.nextTunnel)
                      {
                          tunnelGeometryListTunnels.InsertTunnelGeometry(t.tunnelGeometryList);
                      }
                  }
              }else{	// write
                  // The output path is relative to the process's current directory, not to
                  // workdir; a null encoding makes the writer use UTF-8.
                  geometryWriter = new System.Xml.XmlTextWriter("XML/VNGeometry.xml",null);
                  // Opens the document and the root element; root stays open until the second
                  // WriteEndElement below.
                  writeStartTag(geometryWriter, "VNGeometry.xsd"); 
                  geometryWriter.WriteStartElement("VNChainageGeometry");
                  {
                      GeometryPoint point;
                      // Only the first tunnel's list is written. Each TunnelGeometry in its Next
                      // chain yields four sibling elements rather than a nested group.
                      for (TunnelGeometry tunnelGeo = tunnelList.firstTunnel.tunnelGeometryList.First; tunnelGeo != null; tunnelGeo = tunnelGeo.Next)
                          {
                          // Point order is left vault end, centre line, right vault end, matching
                          // Line positions 1, 2 and 3 in readXmlFile2 and readXmlFile3.
                          point = tunnelGeo.VLLeft;
                          geometryWriter.WriteStartElement("Chainage");      geometryWriter.WriteString(tunnelGeo.ChainageNo.ToString());             geometryWriter.WriteEndElement();
                          // Chainage and coordinates use the current culture's ToString with one
                          // space between X and Y. For X 12.5 and Y 30.25 under a comma-decimal
                          // culture this writes "12,5 30,25"; the readers turn that back into 12.5
                          // and 30.25 by replacing commas with dots.
                          geometryWriter.WriteStartElement("Line");          geometryWriter.WriteString(point.X.ToString() + " " + point.Y.ToString());   geometryWriter.WriteEndElement();
                          point = tunnelGeo.PointsCL;
                          geometryWriter.WriteStartElement("Line");          geometryWriter.WriteString(point.X.ToString() + " " + point.Y.ToString());   geometryWriter.WriteEndElement();
                          point = tunnelGeo.VLRight;
                          geometryWriter.WriteStartElement("Line");       geometryWriter.WriteString(point.X.ToString() + " " + point.Y.ToString());   geometryWriter.WriteEndElement();
                      }
                  }
                  // Closes VNChainageGeometry.
                  geometryWriter.WriteEndElement();

                  // Closes the root element opened by writeStartTag.
                  geometryWriter.WriteEndElement();
                  // Close flushes the buffered output to the file.
                  geometryWriter.WriteEndDocument();
                  geometryWriter.Close();
              }
        }
        //************************************************************************************
        private void readXmlFile(TunnelGeometryList tunnelGeometryList)
        {
            // no counts Point elements in the current CrossSection; -1 means none has been seen
            // yet. The first CrossSection therefore fills the list's existing First entry instead
            // of appending, so tunnelGeometryList.First must be non-null.
            int no = -1;

            TunnelGeometry tunnelGeometry = tunnelGeometryList.First;

            geometryReader.MoveToContent(); // Moves to <root> tag
            while (geometryReader.Read())
            {
                // Read CrossSection tags
                if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("CrossSection"))
                {
                    if (no != -1)
                    {
                        // Each later CrossSection appends a fresh TunnelGeometry to the Next chain
                        // and makes it current; the following elements are read into it until the
                        // next CrossSection.
                        tunnelGeometry.Next = new TunnelGeometry();
                        tunnelGeometry = tunnelGeometry.Next;
                    }
                    no = 0;
                    readChainageNo(tunnelGeometry);
                }
                // Read Point tags
                else if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("Point"))
                {
                    // The first Point of a section is skipped, the second fills VLLeft and the
                    // third VLRight; further Points are ignored.
                    no++;
                    if (no == 2)
                        readGeometryPointLeftTag(tunnelGeometry);
                    if (no == 3)
                        readGeometryPointRightTag(tunnelGeometry);
                }
                // Read CenterLinePoint tags
                else if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("CenterLinePoint"))
                {
                    // CenterLinePoint is handled whatever the Point count is, so it may appear
                    // anywhere inside the section.
                    readGeometryCLTag(tunnelGeometry);
                }
            }
        }
        //************************************************************************************
        private void readChainageNo(TunnelGeometry tunnelGeometry)
        {
            // The chainage comes from the element's first attribute, whatever its name, and is
            // parsed with long.Parse. A value such as 120.5 fails, which shows a message box,
            // leaves ChainageNo unchanged and lets parsing continue.
            string no = "";
            try
            {
                geometryReader.MoveToFirstAttribute();
                no = geometryReader.Value;
                tunnelGeometry.ChainageNo = long.Parse(no);
            }
            catch (Exception e)
            {
                MessageBox.Show("feil på readChainageNo", "error");
            }
        }
        //************************************************************************************
        private void readGeometryLineTag(TunnelGeometry tunnelGeometry)
        {
            string id;
            try
            {
                geometryReader.MoveToFirstAttribute();
                id = geometryReader.Value;
            }
            catch (Exception e)
            {
                MessageBox.Show("feil på readGeometryLineTag", "error");
            }
        }
        //************************************************************************************
        private void readGeometryPointLeftTag(TunnelGeometry tunnelGeometry)
        {
            // Reads the first attribute as id, then MoveToElement returns to the element so that
            // ReadString gets its text content. An exception in either step only shows a message
            // box, and parsing goes on with whatever was read.
            int pos = 0;
            string id = "";
            string text = "";
            try
            {
                geometryReader.MoveToFirstAttribute();
                id = geometryReader.Value;
                geometryReader.MoveToElement();
                text = geometryReader.ReadString();
            }
            catch (Exception e)
            {
                MessageBox.Show("feil på readGeometryPointTag", "error");
            }
            // remove filename extension from id
            id = id.Replace(",", ".");
            // id keeps only the text before its first dot, with commas already made dots, so
            // "P7,1" becomes "P7"; an id with neither character makes Substring throw.
            pos = id.IndexOf(".");
            id = id.Substring(0, pos);

            // get coordinates
            text = text.Trim();
            // Commas become dots so that both comma-decimal and dot-decimal text parse under the
            // invariant culture.
            text = text.Replace(",", ".");
            // The text needs at least three space-separated values: X is the first, and Y is cut
            // at the next space. "12,5 30,25 4" gives X 12.5 and Y 30.25, while text with only two
            // values has no second space and Substring throws.
            pos = text.IndexOf(" ");
            tunnelGeometry.VLLeft.X = double.Parse(text.Substring(0, pos), CultureInfo.InvariantCulture);
            text = text.Substring(pos + 1);
            pos = text.IndexOf(" ");
            tunnelGeometry.VLLeft.Y = double.Parse(text.Substring(0, pos), CultureInfo.InvariantCulture);
        }
        //************************************************************************************
        private void readGeometryPointRightTag(TunnelGeometry tunnelGeometry)
        {
            // Same steps as readGeometryPointLeftTag, storing into VLRight.
            int pos = 0;
            string id = "";
            string text = "";
            try
            {
                geometryReader.MoveToFirstAttribute();
                id = geometryReader.Value;
                geometryReader.MoveToElement();
                text = geometryReader.ReadString();
            }
            catch (Exception e)
            {
                MessageBox.Show("feil på readGeometryPointTag", "error");
            }
            // remove filename extension from id
            id = id.Replace(",", ".");
            // Same id trimming as for the left point.
            pos = id.IndexOf(".");
            id = id.Substring(0, pos);

            // get coordinates
            text = text.Trim();
            text = text.Replace(",", ".");
            // Same three-value layout as the left point: the first value goes to VLRight.X and the
            // second to VLRight.Y.
            pos = text.IndexOf(" ");
            tunnelGeometry.VLRight.X = double.Parse(text.Substring(0, pos), CultureInfo.InvariantCulture);
            text = text.Substring(pos + 1);
            pos = text.IndexOf(" ");
            tunnelGeometry.VLRight.Y = double.Parse(text.Substring(0, pos), CultureInfo.InvariantCulture);
        }
        //************************************************************************************
        private void readGeometryCLTag(TunnelGeometry tunnelGeometry)
        {
            // Same steps as the Point readers, storing into PointsCL.
            int pos = 0;
            string id = "";
            string text = "";
            try
            {
                geometryReader.MoveToFirstAttribute();
                id = geometryReader.Value;
                geometryReader.MoveToElement();
                text = geometryReader.ReadString();
            }
            catch (Exception e)
            {
                MessageBox.Show("feil på readGeometryCLTag", "error");
            }
            // remove filename extension from id
            id = id.Replace(",", ".");
            pos = id.IndexOf(".");
            // Same id trimming as for the Point tags.
            id = id.Substring(0, pos);

            // get coordinates >> POINT_CL
            text = text.Trim();
            text = text.Replace(",", ".");
            // Needs at least three space-separated values; only the first two are stored.
            pos = text.IndexOf(" ");
            tunnelGeometry.PointsCL.X = double.Parse(text.Substring(0, pos), CultureInfo.InvariantCulture);
            text = text.Substring(pos + 1);
            pos = text.IndexOf(" ");
            tunnelGeometry.PointsCL.Y = double.Parse(text.Substring(0, pos), CultureInfo.InvariantCulture);
        }
        //************************************************************************************
        private void readXmlFile2(TunnelGeometryList tunnelGeometryList)
        {
            int no = -1;

            TunnelGeometry tunnelGeometry = tunnelGeometryList.First;

            geometryReader.MoveToContent(); // Moves to <root> tag
            while (geometryReader.Read())
            {
                // Read Chainage tags
                if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("Chainage"))
                {
                    if (no != -1)
                    {
                        tunnelGeometry.Next = new TunnelGeometry();
                        tunnelGeometry = tunnelGeometry.Next;
                    }
                    no = 0;
                    readChainageNo2(tunnelGeometry);
                }
                // Read Line tags
                else if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("Line"))
                {
                    no++;
                    if (no == 1)
                        readGeometryPointLeftTag2(tunnelGeometry);
                    if (no == 3)
                        readGeometryPointRightTag2(tunnelGeometry);
                    if (no == 2)
                        readGeometryCLTag2(tunnelGeometry);
                }
            }
        }
        //************************************************************************************
        private void readXmlFile3(TunnelList tunnelList, String projectID)
        {
            // Builds one TunnelGeometryList per ReferenceLine and registers it in
            // tunnelGeometryListTunnels; if tunnelList has a tunnel with that number, its list is
            // replaced. A ReferenceLine must come before the first Chainage, otherwise
            // tunnelGeometryList is still null when inserting.
            int no = -1;
            bool newTG = false;
            string tunnelId;
            Tunnel tunnel;
            TunnelGeometry tunnelGeometry = null;
            TunnelGeometryList tunnelGeometryList = null;

            geometryReader.MoveToContent(); // Moves to <root> tag
            while (geometryReader.Read())
            {
                // Read ReferenceLine tags
                if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("ReferenceLine"))
                {
                    tunnelGeometryList = new TunnelGeometryList();
                    tunnelGeometry = new TunnelGeometry();
                    // The reader stands on the ReferenceLine element, so its first attribute gives
                    // the tunnel number.
                    tunnelId = readTunnelNo();
                    tunnelGeometryList.ProjectID = projectID;
                    tunnelGeometryList.TunnelID = tunnelId;
                    // isChematic is set only on this entry; entries created at later Chainage
                    // elements keep their default value.
                    tunnelGeometry.isChematic = false;
                    tunnelGeometryListTunnels.InsertTunnelGeometry(tunnelGeometryList);
                    tunnel = tunnelList.findTunnelNumber(tunnelId);
                    if (tunnel != null)
                        tunnel.tunnelGeometryList = tunnelGeometryList;

                }
                // Read Chainage tags
                if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("Chainage"))
                {
                    // no is never reset to -1, so only the file's very first Chainage reuses the
                    // entry made at ReferenceLine. For later ReferenceLines, the first Chainage
                    // creates a new entry, and the ReferenceLine-made one is never inserted.
                    if (no != -1)
                    {
                        tunnelGeometry = new TunnelGeometry();
                    }
                    no = 0;
                    newTG = true;
                    readChainageNo2(tunnelGeometry);
                }
                // Read Line tags
                else if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("Line"))
                {
                    no++;
                    if (no == 1)
                        readGeometryPointLeftTag2(tunnelGeometry);
                    if (no == 3)
                        readGeometryPointRightTag2(tunnelGeometry);
                    if (no == 2)
                        readGeometryCLTag2(tunnelGeometry);
                }
                // Insertion happens in the same loop pass as the Chainage, before its Line
                // children are read. tunnelGeometry is a reference (it is set to null above), so
                // the later Line reads still fill the inserted object.
                if (newTG)
                {
                    tunnelGeometryList.InsertTunnelGeometry(tunnelGeometry);
                    newTG = false;
                }
            }
        }
        //************************************************************************************
        private void readXmlFile4(TunnelList tunnelList, String projectID)
        {
            // no counts point elements in the current CrossSection, and a section is inserted only
            // once six have been seen. Example: PointBL, PointAL, PointML, PointCL, PointBR and
            // PointAR raise no to 6, the section is inserted, and no returns to 0.
            int no = 0;
            string tunnelId;
            Tunnel tunnel;
            TunnelGeometry tunnelGeometry = null;
            TunnelGeometryList tunnelGeometryList = null;

            geometryReader.MoveToContent(); // Moves to <root> tag
            while (geometryReader.Read())
            {
                // Read ReferenceLine tags
                if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("ReferenceLine"))
                {
                    tunnelGeometryList = new TunnelGeometryList();
                    // Points are read into the entry made at CrossSection; this one only receives
                    // points that appear before the first CrossSection of the reference line.
                    tunnelGeometry = new TunnelGeometry();
                    tunnelId = readTunnelNo();
                    tunnelGeometryList.ProjectID = projectID;
                    tunnelGeometryList.TunnelID = tunnelId;
                    tunnelGeometryListTunnels.InsertTunnelGeometry(tunnelGeometryList);
                    tunnel = tunnelList.findTunnelNumber(tunnelId);
                    if (tunnel != null)
                        tunnel.tunnelGeometryList = tunnelGeometryList;
                }
                // Read CrossSection tags
                if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("CrossSection"))
                {
                    // Resetting the count here drops a previous section that had fewer than six
                    // points without inserting it.
                    no = 0;
                    tunnelGeometry = new TunnelGeometry();
                    tunnelGeometry.isChematic = false;
                    readChainageNo2(tunnelGeometry);
                }
                else if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("PointBL"))
                {
                    no++;
                    // The BL, AL, BR and AR elements each carry a single number, stored as X with
                    // Y set to 0. PointML and PointCL are only counted, so this format leaves
                    // PointsCL unset.
                    readGeometryPointLeftBL(tunnelGeometry);
                }
                else if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("PointAL"))
                {
                    no++;
                    readGeometryPointLeftVL(tunnelGeometry);
                }
                else if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("PointML"))
                {
                    no++;
                }
                else if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("PointCL")) //Center Line
                {
                    no++;
                }
                else if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("PointBR"))
                {
                    no++;
                    readGeometryPointRightBL(tunnelGeometry);
                }
                else if (geometryReader.NodeType == System.Xml.XmlNodeType.Element && geometryReader.Name.Equals("PointAR"))
                {
                    no++;
                    readGeometryPointRightVL(tunnelGeometry);
                }
                // The check runs after every node, not only after point elements, and inserts into
                // the list of the most recent ReferenceLine.
                if (no == 6)
                {
                    tunnelGeometryList.InsertTunnelGeometry(tunnelGeometry);
                    no = 0;
                }
            }
        }
        //************************************************************************************
        private String readTunnelNo()
        {
            // Returns the current element's first attribute value. If an exception occurs, it
            // shows a message box and returns empty text.
            String no = "";
            try
            {
                geometryReader.MoveToFirstAttribute();
                no = geometryReader.Value;
                return no;
            }
            catch (Exception e)
            {
                MessageBox.Show("feil på readTunnelNo", "error");
            }
            return "";
        }
        //************************************************************************************
        private void readChainageNo2(TunnelGeometry tunnelGeometry)
        {
            // Like readChainageNo, but Double.Parse under the current culture keeps fractional
            // chainages such as 120.5. Unlike the coordinate helpers, commas are not converted
            // first.
            string no = "";
            try
            {
                geometryReader.MoveToFirstAttribute();
                no = geometryReader.Value;
                tunnelGeometry.ChainageNo = Double.Parse(no);
            }
            catch (Exception e)
            {
                MessageBox.Show("feil på readChainageNo", "error");
            }
        }
        //************************************************************************************
        private void readGeometryPointLeftTag2(TunnelGeometry tunnelGeometry) //Left end of Vault
        {
            // Reads the text of the current Line element as exactly two values split at the first
            // space. "12,5 30,25" gives X 12.5 and Y 30.25, and everything after that space must
            // parse as Y.
            int pos = 0;
            String text = "";
            try
            {
                // Read coordinate(s)
                text = geometryReader.ReadString();
            }
            catch (Exception e)
            {
                MessageBox.Show("feil på readGeometryPointTag", "error");
            }

            // get coordinates
            text = text.Trim();
            text = text.Replace(",", ".");
            pos = text.IndexOf(" ");
            tunnelGeometry.VLLeft.X = Double.Parse(text.Substring(0, pos), CultureInfo.InvariantCulture);
            tunnelGeometry.VLLeft.Y = Double.Parse(text.Substring(pos + 1), CultureInfo.InvariantCulture);
        }
        //************************************************************************************
        private void readGeometryPointRightTag2(TunnelGeometry tunnelGeometry) //Right end of Vault
        {
            // Same two-value layout as readGeometryPointLeftTag2, storing into VLRight.
            int pos = 0;
            String text = "";
            try
            {
                // Read coordinate(s)
                text = geometryReader.ReadString();
            }
            catch (Exception e)
            {
                MessageBox.Show("feil på readGeometryPointTag", "error");
            }

            // get coordinates
            text = text.Trim();
            text = text.Replace(",", ".");
            pos = text.IndexOf(" ");
            tunnelGeometry.VLRight.X = Double.Parse(text.Substring(0, pos), CultureInfo.InvariantCulture);
            tunnelGeometry.VLRight.Y = Double.Parse(text.Substring(pos + 1), CultureInfo.InvariantCulture);
        }
        //************************************************************************************
        private void readGeometryCLTag2(TunnelGeometry tunnelGeometry)
        {
            // Same two-value layout as readGeometryPointLeftTag2, storing into PointsCL.
            int pos = 0;
            String text = "";
            try
            {
                // Read coordinate(s)
                text = geometryReader.ReadString();
            }
            catch (Exception e)
            {
                MessageBox.Show("feil på readGeometryCLTag", "error");
            }

            // get coordinates >> POINT_CL
            text = text.Trim();
            text = text.Replace(",", ".");
            pos = text.IndexOf(" ");
            tunnelGeometry.PointsCL.X = Double.Parse(text.Substring(0, pos), CultureInfo.InvariantCulture);
            tunnelGeometry.PointsCL.Y = Double.Parse(text.Substring(pos + 1), CultureInfo.InvariantCulture);
        }
        //************************************************************************************
        private void readGeometryPointLeftVL(TunnelGeometry tunnelGeometry) //Left end of Vault
        {
            // PointAL text is a single number, so "3,75" becomes X 3.75 and Y is set to 0.
            String text = "";
            try
            {
                // Read coordinate(s)
                text = geometryReader.ReadString();
            }
            catch (Exception e)
            {
                MessageBox.Show("feil på readGeometryPointLeftVL", "error");
            }

            // get coordinates
            text = text.Trim();
            text = text.Replace(",", ".");
            tunnelGeometry.VLLeft.X = Double.Parse(text, CultureInfo.InvariantCulture);
            tunnelGeometry.VLLeft.Y = 0;
        }
        //************************************************************************************
        private void readGeometryPointRightVL(TunnelGeometry tunnelGeometry) //Right end of Vault
        {
            // PointAR text is a single number stored as VLRight.X, with Y set to 0.
            String text = "";
            try
            {
                // Read coordinate(s)
                text = geometryReader.ReadString();
            }
            catch (Exception e)
            {
                MessageBox.Show("feil på readGeometryPointRightVL", "error");
            }

            // get coordinates
            text = text.Trim();
            text = text.Replace(",", ".");
            tunnelGeometry.VLRight.X = Double.Parse(text, CultureInfo.InvariantCulture);
            tunnelGeometry.VLRight.Y = 0;
        }
        //************************************************************************************
        private void readGeometryPointLeftBL(TunnelGeometry tunnelGeometry) //Left end of Base line
        {
            // PointBL text is a single number stored as BLLeft.X, with Y set to 0.
            String text = "";
            try
            {
                // Read coordinate(s)
                text = geometryReader.ReadString();
            }
            catch (Exception e)
            {
                MessageBox.Show("feil på readGeometryPointLeftBL", "error");
            }

            // get coordinates
            text = text.Trim();
            text = text.Replace(",", ".");
            tunnelGeometry.BLLeft.X = Double.Parse(text, CultureInfo.InvariantCulture);
            tunnelGeometry.BLLeft.Y = 0;
        }
        //************************************************************************************
        private void readGeometryPointRightBL(TunnelGeometry tunnelGeometry) //Right end of Base Line
        {
            // PointBR text is a single number stored as BLRight.X, with Y set to 0.
            String text = "";
            try
            {
                // Read coordinate(s)
                text = geometryReader.ReadString();
            }
            catch (Exception e)
            {
                MessageBox.Show("feil på readGeometryPointRightBL", "error");
            }

            // get coordinates
            text = text.Trim();
            text = text.Replace(",", ".");
            tunnelGeometry.BLRight.X = Double.Parse(text, CultureInfo.InvariantCulture);
            tunnelGeometry.BLRight.Y = 0;
        }
        //************************************************************************************
        private void moveToNextElement(XmlTextReader xtr)
        {
            // Advances the reader exactly two nodes, whatever their type, and ignores whether each
            // Read succeeded.
            xtr.Read();
            xtr.Read();
        }
        //_____________________________________________________________________________
        //************************************************************************************
        private void writeStartTag(XmlTextWriter xtw, String XSDFilename)
        {
            // Indented output puts each element on its own line. The root element opened here is
            // left open for the caller to close.
            xtw.Formatting = Formatting.Indented;
            xtw.WriteStartDocument();
            xtw.WriteStartElement("root");                                          //skriver inn 'root' som hovedelement
            xtw.WriteAttributeString("xmlns:od", "urn:schemas-microsoft-com:officedata");  //skriver root tag med attributter
            xtw.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2000/10/XMLSchema-instance");
            xtw.WriteAttributeString("xsi:noNamespaceSchemaLocation", XSDFilename);
        }
        //_____________________________________________________________________________
    }
}
